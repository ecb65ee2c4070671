namespace GameCore
{
    public class LastAdditionAction : RequestBase
    {
        private int index;

        public LastAdditionAction(int index)
            : base(0)
        {
            this.index = index;
        }
    }
}
