using System.Collections.Generic;

namespace GameCore
{
    public class SaveBadgeRequest : RequestBase
    {
        private List<int> textureIds;

        public SaveBadgeRequest(List<int> textureIds)
            : base(0)
        {
            this.textureIds = textureIds;
        }
    }
}
