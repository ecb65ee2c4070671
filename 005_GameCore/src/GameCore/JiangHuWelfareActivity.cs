using WeldaNix.ClientClass;

namespace GameCore
{
    public class JiangHuWelfareActivity : BasicActivity
    {
        public JiangHuWelfareMiniInfo mActivityInfo;
        // Whether today's welfare is already taken.
        public bool mGet;
        // Today's welfare is there to get until it is taken.
        public bool hasAnyReward
        {
            get { return !mGet; }
        }
        public bool hasNotice;
    }
}
