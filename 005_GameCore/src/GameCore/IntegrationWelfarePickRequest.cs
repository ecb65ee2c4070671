/*
 * Sends the welfare id and the chosen resource id in a CG_IntegrationWelfarePickReq. An accepted
 * reply replaces the player's stored entry for that welfare with a new one built from the server's
 * id and isPicked. It then hides the card choice panel and refreshes the score welfare shop panel,
 * each only when shown.
 */
using WeldaNix.ClientClass;
using Protocol = com.weldanix.corgi.protocol;

namespace GameCore
{
    /// <summary>
    /// Picks a card of a score welfare level; the welfare is marked got and the score welfare screen shows it.
    /// </summary>
    public class IntegrationWelfarePickRequest : RequestBase
    {
        private int welfareId;
        private int resourceId;

        public IntegrationWelfarePickRequest(int welfareId, int resourceId)
            : base(0)
        {
            this.welfareId = welfareId;
            this.resourceId = resourceId;
        }

        internal override object CreateMessage()
        {
            return new Protocol.CG_IntegrationWelfarePickReq { id = welfareId, resourceId = resourceId };
        }

        internal override void OnResponse(object message)
        {
            Protocol.GC_IntegrationWelfarePickRes res = (Protocol.GC_IntegrationWelfarePickRes)message;
            if (Refused(res.result, res.errMsg))
                return;
            IntegrationWelfareInfoList list = SysLocalDataBase.LocalDataBase.LocalPlayer.IntegrationWelfareInfoList;
            // Removing by id before adding leaves one entry for this id, and also adds the entry
            // when none was stored; the id comes from the reply, not from the request.
            list.IntegrationWelfareInfos.RemoveAll(i => i.Id == res.integrationWelfareInfo.id);
            list.IntegrationWelfareInfos.Add(new IntegrationWelfareInfo { Id = res.integrationWelfareInfo.id, IsPicked = res.integrationWelfareInfo.isPicked });
            // The choice panel is closed before the shop panel refreshes.
            if (SysUIEnv.UIManager.IsUIModuleShown(typeof(UIPnlScoreWelfareChooseCard)))
                SysUIEnv.UIManager.GetUIModule<UIPnlScoreWelfareChooseCard>().HideSelf();
            if (SysUIEnv.UIManager.IsUIModuleShown(typeof(UIPnlShopScoreWelfare)))
                SysUIEnv.UIManager.GetUIModule<UIPnlShopScoreWelfare>().RefreshWelfare();
        }
    }
}
