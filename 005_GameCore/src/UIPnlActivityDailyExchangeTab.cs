/*
 * Exchange tab whose data comes from the manager's IExcitingActivity instance.
 */
using UnityEngine;
using WeldaNix.ClientClass;
using GameCore;
public class UIPnlActivityDailyExchangeTab : UIPnlActivityExchangeTab
{
    public override BasicActivity GetExchangeData()
    {
        return ActivityManager.Instance.GetActivity<IExcitingActivity>();
    }
}
