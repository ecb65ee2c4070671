namespace GameCore
{
    public class FriendSelectRequest : RequestBase
    {
        private int oldFriendId;
        private int newFriendId;

        public FriendSelectRequest(int oldFriendId, int newFriendId)
            : base(0)
        {
            this.oldFriendId = oldFriendId;
            this.newFriendId = newFriendId;
        }
    }
}
