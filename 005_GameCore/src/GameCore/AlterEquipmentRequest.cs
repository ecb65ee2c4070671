namespace GameCore
{
    public class AlterEquipmentRequest : RequestBase
    {
        private string avatarGuid;
        private string equipmentGuid;
        private string oldEquipmentGuid;

        public AlterEquipmentRequest(string avatarGuid, string equipmentGuid, string oldEquipmentGuid)
            : base(0)
        {
            this.avatarGuid = avatarGuid;
            this.equipmentGuid = equipmentGuid;
            this.oldEquipmentGuid = oldEquipmentGuid;
        }
    }
}
