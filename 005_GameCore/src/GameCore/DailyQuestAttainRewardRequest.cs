namespace GameCore
{
    public class DailyQuestAttainRewardRequest : RequestBase
    {
        private int questId;

        public DailyQuestAttainRewardRequest(int questId)
            : base(0)
        {
            this.questId = questId;
        }
    }
}
