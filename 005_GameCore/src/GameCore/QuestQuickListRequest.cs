/*
 * Holds a quest list and a quest-quick object. The success constructor has no request id parameter
 * and passes 0 to the base.
 */
using WeldaNix.ClientClass;
using System.Collections.Generic;

namespace GameCore
{
    internal sealed class QuestQuickListRequest : RequestBase
    {
        private List<Quest> quests;

        private QuestQuick questQuick;

        public QuestQuickListRequest(List<Quest> quests, QuestQuick questQuick) : base(0)
        {
            this.quests = quests;
            this.questQuick = questQuick;
        }

        public QuestQuickListRequest(int requestId, int errorCode, string errorMessage) : base(requestId, errorCode, errorMessage)
        {
        }
    }
}
