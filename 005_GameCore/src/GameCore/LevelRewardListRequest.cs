using WeldaNix.ClientClass;
using System.Collections.Generic;

namespace GameCore
{
    /// <summary>
    /// Response carrying a list of level rewards.
    /// </summary>
    internal sealed class LevelRewardListRequest : RequestBase
    {
        private List<LevelReward> levelRewards;

        public LevelRewardListRequest(int requestId, List<LevelReward> levelRewards)
            : base(requestId)
        {
            this.levelRewards = levelRewards;
        }

        /// <summary>
        /// On error, the list stays null rather than empty.
        /// </summary>
        public LevelRewardListRequest(int requestId, int errorCode, string errorMessage)
            : base(requestId, errorCode, errorMessage)
        {
        }
    }
}
