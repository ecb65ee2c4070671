using WeldaNix.ClientClass;

namespace GameCore
{
    public class JiangHuWelfareActivity : BasicActivity
    {
        public JiangHuWelfareMiniInfo mActivityInfo;
        // Whether today's welfare is already taken.
        public bool mGet;
        public bool hasAnyReward;
        public bool hasNotice;
    }
}
