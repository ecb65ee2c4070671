using WeldaNix.ClientClass;

namespace GameCore
{
    /// <summary>
    /// Holds a periodic activity's cycle info, which starts null, and a mini record whose count of
    /// free times left starts at 0.
    /// </summary>
    public class PeriodicActivity : BasicActivity
    {
        public class Info
        {
            public CycleInfo CycleInfo;
            public Mini MiniInfo = new Mini();
        }

        public class Mini
        {
            public int LeftFreeTimes;
        }

        public Info mActivityInfo = new Info();
    }
}
