/*
 * Stores a tavern info list and a welfare info list, taken from the constructor arguments.
 */
using WeldaNix.ClientClass;

namespace GameCore
{
    internal sealed class TavernWelfareRequest : RequestBase
    {
        private TavernInfoList tavernInfoList;

        private IntegrationWelfareInfoList welfareInfoList;

        public TavernWelfareRequest(int requestId, int tavernId, TavernInfo tavernInfo, TavernInfoList tavernInfoList, IntegrationWelfareInfoList welfareInfoList)
            : base(requestId)
        {
            this.welfareInfoList = welfareInfoList;
            this.tavernInfoList = tavernInfoList;
        }

        /// <summary>
        /// On failure both lists are null, because only the error fields are passed to the base.
        /// </summary>
        public TavernWelfareRequest(int requestId, int errorCode, string errorMessage)
            : base(requestId, errorCode, errorMessage)
        {
        }
    }
}
