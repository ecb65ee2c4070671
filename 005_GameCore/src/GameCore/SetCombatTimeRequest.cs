namespace GameCore
{
    public class SetCombatTimeRequest : RequestBase
    {
        private int hour;
        private int minute;

        public SetCombatTimeRequest(int hour, int minute)
            : base(0)
        {
            this.hour = hour;
            this.minute = minute;
        }
    }
}
