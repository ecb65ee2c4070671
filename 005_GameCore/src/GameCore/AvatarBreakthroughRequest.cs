using System.Collections.Generic;

namespace GameCore
{
    public class AvatarBreakthroughRequest : RequestBase
    {
        private string avatarGuid;
        private List<string> costGuids;
        private bool useItem;

        public AvatarBreakthroughRequest(string avatarGuid, List<string> costGuids, bool useItem)
            : base(0)
        {
            this.avatarGuid = avatarGuid;
            this.costGuids = costGuids;
            this.useItem = useItem;
        }
    }
}
