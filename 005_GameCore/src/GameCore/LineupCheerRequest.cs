namespace GameCore
{
    public class LineupCheerRequest : RequestBase
    {
        private int position;
        private string oldAvatarGuid;
        private string newAvatarGuid;

        public LineupCheerRequest(int position, string oldAvatarGuid, string newAvatarGuid)
            : base(0)
        {
            this.position = position;
            this.oldAvatarGuid = oldAvatarGuid;
            this.newAvatarGuid = newAvatarGuid;
        }
    }
}
