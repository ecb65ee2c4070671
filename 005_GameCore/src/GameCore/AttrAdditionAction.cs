namespace GameCore
{
    public class AttrAdditionAction : RequestBase
    {
        private int index;

        public AttrAdditionAction(int index)
            : base(0)
        {
            this.index = index;
        }
    }
}
