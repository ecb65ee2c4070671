namespace GameCore
{
    public class SaveCommand : RequestBase
    {
        private int index;

        public SaveCommand(int index)
            : base(0)
        {
            this.index = index;
        }
    }
}
