using System.Collections.Generic;
using WeldaNix.ClientClass;

namespace GameCore
{
    /// <summary>
    /// Holds the month card states; RefreshMonthCardRequest builds a new one on each query and
    /// stores it in ActivityManager under this type.
    /// </summary>
    public class MonthCardActivity : BasicActivity
    {
        public class Info
        {
            public List<OneMonthCardMiniInfo> OneMonthCardMiniInfos = new List<OneMonthCardMiniInfo>();
        }

        public Info MonthCardDataInfo = new Info();
    }
}
