/*
 * Sends the GUIDs of the chosen equipment and gets back the items melting them would give. On an
 * accepted reply the dismantling panel shows those items as a preview if it is open. Nothing in
 * the local data changes.
 */
using Protocol = com.weldanix.corgi.protocol;
using System.Collections.Generic;

namespace GameCore
{
    /// <summary>
    /// Asks what melting the equipment would give; the melting screen previews it.
    /// </summary>
    public class PreviewMeltResultRequest : RequestBase
    {
        /// <summary>
        /// Kept as the caller's own list, not a copy; its contents are read only when the message
        /// is built.
        /// </summary>
        private List<string> equipmentGuids;

        public PreviewMeltResultRequest(List<string> equipmentGuids)
            : base(0)
        {
            this.equipmentGuids = equipmentGuids;
        }

        internal override object CreateMessage()
        {
            Protocol.CG_EquipQueryDismantlingResultReq req = new Protocol.CG_EquipQueryDismantlingResultReq();
            // Copies the GUIDs into the protocol list at build time; an empty list sends an empty
            // query.
            req.equipmentGuids.AddRange(equipmentGuids);
            return req;
        }

        internal override void OnResponse(object message)
        {
            Protocol.GC_EquipQueryDismantlingResultRes res = (Protocol.GC_EquipQueryDismantlingResultRes)message;
            if (Refused(res.result, res.errMsg))
                return;
            if (SysUIEnv.UIManager.IsUIModuleShown(typeof(UIPnlDismantling)))
            {
                // Each returned item is converted with Consumable.From before the preview.
                SysUIEnv.UIManager.GetUIModule<UIPnlDismantling>().ShowConsumableRewardPreview(res.consumables.ConvertAll(WeldaNix.ClientClass.Consumable.From));
            }
        }
    }
}
