/*
 * Six doors activity holding one nested info record, whose times object keeps a start time as a
 * long.
 */
namespace GameCore
{
    /// <summary>
    /// The six doors activity.
    /// </summary>
    public class SixDoorsActivity : BasicActivity
    {
        public class Info
        {
            public Times SixDoorsTimes = new Times();
        }

        public class Times
        {
            public long DoingStartTime;
        }

        public Info mActivityInfo = new Info();
    }
}
