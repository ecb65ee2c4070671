namespace GameCore
{
    public class BeginLevelCommand : RequestBase
    {
        private int level;

        public BeginLevelCommand(int level)
            : base(0)
        {
            this.level = level;
        }
    }
}
