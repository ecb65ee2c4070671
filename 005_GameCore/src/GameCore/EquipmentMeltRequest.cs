/*
 * Sends the given equipment guids in a CG_EquipDismantlingReq. An accepted reply removes those
 * equipments from the local player and adds each returned consumable to the player's stock. The
 * returned consumables also become a Reward for the melting panel, which clears its equipment
 * slots and runs its OnMeltParticleOver coroutine with that reward. The gift preview dialog is
 * hidden first.
 */
using WeldaNix.ClientClass;
using Protocol = com.weldanix.corgi.protocol;
using System.Collections.Generic;

namespace GameCore
{
    /// <summary>
    /// Melts the equipment into items; the melting screen empties its slots and shows what was gained.
    /// </summary>
    public class EquipmentMeltRequest : RequestBase
    {
        /// <summary>
        /// Read both when the message is built and when the reply arrives; the reply removes
        /// whatever guids the list holds at that time.
        /// </summary>
        private List<string> equipmentGuids;

        public EquipmentMeltRequest(List<string> equipmentGuids)
            : base(0)
        {
            this.equipmentGuids = equipmentGuids;
        }

        internal override object CreateMessage()
        {
            Protocol.CG_EquipDismantlingReq req = new Protocol.CG_EquipDismantlingReq();
            req.equipmentGuids.AddRange(equipmentGuids);
            return req;
        }

        internal override void OnResponse(object message)
        {
            Protocol.GC_EquipDismantlingRes res = (Protocol.GC_EquipDismantlingRes)message;
            if (Refused(res.result, res.errMsg))
                return;
            Player player = SysLocalDataBase.LocalDataBase.LocalPlayer;
            player.Equipments.RemoveAll(e => equipmentGuids.Contains(e.Guid));
            foreach (Protocol.Consumable c in res.consumables)
            {
                Consumable held = player.SearchConsumable(c.id);
                if (held == null)
                {
                    // A new entry starts at amount 0, so the line below adds the same way for new
                    // and held ids; for example, 0 + 4 gives 4 and 6 + 4 gives 10.
                    player.Consumables.Add(held = new Consumable { Id = c.id });
                }
                held.Amount += c.amount;
            }
            Reward reward = ToReward(res.consumables);
            SysUIEnv.UIManager.HideUIModule(typeof(UIDlgShopGiftPreview));
            if (SysUIEnv.UIManager.IsUIModuleShown(typeof(UIPnlDismantling)))
            {
                UIPnlDismantling dismantling = SysUIEnv.UIManager.GetUIModule<UIPnlDismantling>();
                // An empty guid list empties the panel's slots.
                dismantling.UpdateEquipItem(new System.Collections.Generic.List<string>());
                dismantling.StartCoroutine("OnMeltParticleOver", reward);
            }
        }
    }
}
