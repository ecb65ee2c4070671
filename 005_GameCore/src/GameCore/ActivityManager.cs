using System;
using System.Collections.Generic;

namespace GameCore
{
    /// <summary>
    /// The activities the server has sent, one per activity class, filled by the requests that bring them.
    /// </summary>
    public class ActivityManager
    {
        private static readonly ActivityManager instance = new ActivityManager();

        public static ActivityManager Instance
        {
            get { return instance; }
        }

        public readonly Dictionary<Type, BasicActivity> Activities = new Dictionary<Type, BasicActivity>();

        // Ids of the activities now in operation.
        public readonly List<int> operetionActivities = new List<int>();

        // Null while the server has sent no activity of this class.
        public T GetActivity<T>() where T : BasicActivity
        {
            BasicActivity activity;
            return Activities.TryGetValue(typeof(T), out activity) ? (T)activity : null;
        }
    }
}
