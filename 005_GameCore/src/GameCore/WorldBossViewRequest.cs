/*
 * Wraps a world boss view result. The success constructor takes no request id and passes 0 to the
 * base.
 */
using WeldaNix.ClientClass;

namespace GameCore
{
    internal sealed class WorldBossViewRequest : RequestBase
    {
        private WorldBoss_ActiveState_ViewResult viewResult;

        public WorldBossViewRequest(WorldBoss_ActiveState_ViewResult viewResult) : base(0)
        {
            this.viewResult = viewResult;
        }

        public WorldBossViewRequest(int requestId, int errorCode, string errorMessage) : base(requestId, errorCode, errorMessage)
        {
        }
    }
}
