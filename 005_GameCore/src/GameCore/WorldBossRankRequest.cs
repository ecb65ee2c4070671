/*
 * Wraps one world boss rank-and-reward object. On failure only the error fields are set, and the
 * object stays null.
 */
using WeldaNix.ClientClass;

namespace GameCore
{
    internal sealed class WorldBossRankRequest : RequestBase
    {
        private WorldBoss_RankAndReward rankAndReward;

        public WorldBossRankRequest(int requestId, WorldBoss_RankAndReward rankAndReward)
            : base(requestId)
        {
            this.rankAndReward = rankAndReward;
        }

        public WorldBossRankRequest(int requestId, int errorCode, string errorMessage)
            : base(requestId, errorCode, errorMessage)
        {
        }
    }
}
