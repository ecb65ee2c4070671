/*
 * Wraps one world boss data object. After the failure constructor it is null.
 */
using WeldaNix.ClientClass;

namespace GameCore
{
    internal sealed class WorldBossDataRequest : RequestBase
    {
        private WorldBoss_Data worldBossData;

        public WorldBossDataRequest(int requestId, WorldBoss_Data worldBossData)
            : base(requestId)
        {
            this.worldBossData = worldBossData;
        }

        public WorldBossDataRequest(int requestId, int errorCode, string errorMessage)
            : base(requestId, errorCode, errorMessage)
        {
        }
    }
}
