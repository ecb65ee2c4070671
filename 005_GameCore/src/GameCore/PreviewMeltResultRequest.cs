using System.Collections.Generic;

namespace GameCore
{
    public class PreviewMeltResultRequest : RequestBase
    {
        private List<string> equipmentGuids;

        public PreviewMeltResultRequest(List<string> equipmentGuids)
            : base(0)
        {
            this.equipmentGuids = equipmentGuids;
        }
    }
}
