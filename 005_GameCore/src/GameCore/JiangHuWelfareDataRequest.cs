/*
 * Sends an empty CG_QueryJiangHuWelfareDataReq. The accepted reply's current and next welfare are
 * converted by ToWelfare and given to the welfare panel when it is shown; nothing is stored on the
 * player.
 */
using WeldaNix.ClientClass;
using Protocol = com.weldanix.corgi.protocol;

namespace GameCore
{
    /// <summary>
    /// Fetches the current and the next welfare reward; the welfare panel shows the one now open.
    /// </summary>
    public class JiangHuWelfareDataRequest : RequestBase
    {
        public JiangHuWelfareDataRequest()
            : base(0)
        {
        }

        internal override object CreateMessage()
        {
            return new Protocol.CG_QueryJiangHuWelfareDataReq();
        }

        internal override void OnResponse(object message)
        {
            Protocol.GC_QueryJiangHuWelfareDataRes res = (Protocol.GC_QueryJiangHuWelfareDataRes)message;
            if (Refused(res.result, res.errMsg))
                return;
            if (SysUIEnv.UIManager.IsUIModuleShown(typeof(UIPnlActivityJiangHuWelfare)))
            {
                SysUIEnv.UIManager.GetUIModule<UIPnlActivityJiangHuWelfare>().SetWelfareData(ToWelfare(res.crtWelfare), ToWelfare(res.nextWelfare));
            }
        }

        // Null where the server sent no welfare.
        private static JiangHuWelfareInfo ToWelfare(Protocol.JiangHuWelfareInfo info)
        {
            // Lets a missing current or next welfare reach the panel as null instead of being
            // converted.
            if (info == null)
                return null;
            // Copies the close time, description and claim goods id, then converts each consumable
            // with Consumable.From in the server's order.
            JiangHuWelfareInfo welfare = new JiangHuWelfareInfo { CloseTime = info.closeTime, Description = info.description, ClaimGoodId = info.claimGoodId };
            welfare.Consumables.AddRange(info.consumables.ConvertAll(Consumable.From));
            return welfare;
        }
    }
}
