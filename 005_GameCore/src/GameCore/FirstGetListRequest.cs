using Protocol = com.weldanix.corgi.protocol;

namespace GameCore
{
    /// <summary>
    /// Fetches the first-get rewards; the first-get tab lists them.
    /// </summary>
    public class FirstGetListRequest : RequestBase
    {
        public FirstGetListRequest()
            : base(0)
        {
        }

        internal override object CreateMessage()
        {
            return new Protocol.CG_QueryFirstGetListReq();
        }

        internal override void OnResponse(object message)
        {
            Protocol.GC_QueryFirstGetListRes res = (Protocol.GC_QueryFirstGetListRes)message;
            if (res.result != 0)
            {
                SysUIEnv.UIManager.ShowUIModule(typeof(UIPnlTipFlow), res.errMsg);
                return;
            }
            FirstGetActivity activity = new FirstGetActivity();
            activity.mActivityInfo.FirstGets.AddRange(res.firstGets.ConvertAll(ActivityManager.ToFirstGet));
            ActivityManager.Instance.Activities[typeof(FirstGetActivity)] = activity;
            if (SysUIEnv.UIManager.IsUIModuleShown(typeof(UIPnlActivityFirstGetTab)))
            {
                SysUIEnv.UIManager.GetUIModule<UIPnlActivityFirstGetTab>().StartFillList();
            }
        }
    }
}
