/*
 * Holds one integer and always passes 0 as the request id.
 */
namespace GameCore
{
    internal sealed class SingleValueRequest : RequestBase
    {
        private int value;

        public SingleValueRequest(int value) : base(0)
        {
            this.value = value;
        }
    }
}
