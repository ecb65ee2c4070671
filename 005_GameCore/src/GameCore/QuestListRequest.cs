/*
 * Keeps a list of quests by reference. After the failure constructor the field is null.
 */
using WeldaNix.ClientClass;
using System.Collections.Generic;

namespace GameCore
{
    internal sealed class QuestListRequest : RequestBase
    {
        private List<Quest> quests;

        public QuestListRequest(int requestId, List<Quest> quests, QuestQuick questQuick) : base(requestId)
        {
            this.quests = quests;
        }

        public QuestListRequest(int requestId, int errorCode, string errorMessage) : base(requestId, errorCode, errorMessage)
        {
        }
    }
}
