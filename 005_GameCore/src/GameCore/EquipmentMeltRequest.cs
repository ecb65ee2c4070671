using System.Collections.Generic;

namespace GameCore
{
    public class EquipmentMeltRequest : RequestBase
    {
        private List<string> equipmentGuids;

        public EquipmentMeltRequest(List<string> equipmentGuids)
            : base(0)
        {
            this.equipmentGuids = equipmentGuids;
        }
    }
}
