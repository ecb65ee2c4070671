/*
 * Asks the server to move a piece of equipment onto an avatar. On acceptance, it mirrors the swap
 * in the local player's equipment list: the piece that was worn is unlinked and the new piece
 * takes the avatar's guid. The selection list then closes, and the avatar screen, if shown,
 * refreshes that slot.
 */
using WeldaNix.ClientClass;
using Protocol = com.weldanix.corgi.protocol;

namespace GameCore
{
    /// <summary>
    /// Puts a piece of equipment on an avatar in place of the one it wore; the line-up screen shows it.
    /// </summary>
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

        internal override object CreateMessage()
        {
            return new Protocol.CG_EquipChangeReq { avatarGuid = avatarGuid, equipmentGuid = equipmentGuid, oldEquipmentGuid = oldEquipmentGuid };
        }

        internal override void OnResponse(object message)
        {
            Protocol.GC_EquipChangeRes res = (Protocol.GC_EquipChangeRes)message;
            if (Refused(res.result, res.errMsg))
                return;
            Player player = SysLocalDataBase.LocalDataBase.LocalPlayer;
            Equipment oldEquipment = player.SearchEquipment(oldEquipmentGuid);
            // When the old guid matches no equipment, only the new piece is updated.
            if (oldEquipment != null)
            {
                // Unlinking comes before linking, so when the old and new guid name the same
                // piece, it ends up worn by the avatar.
                oldEquipment.AvatarGUID = string.Empty;
            }
            Equipment equipment = player.SearchEquipment(equipmentGuid);
            equipment.AvatarGUID = avatarGuid;
            SysUIEnv.UIManager.HideUIModule(typeof(UIPnlSelectEquipmentList));
            if (SysUIEnv.UIManager.IsUIModuleShown(typeof(UIPnlAvatar)))
            {
                SysUIEnv.UIManager.GetUIModule<UIPnlAvatar>().SetEquipmentSlot(equipment);
            }
        }
    }
}
