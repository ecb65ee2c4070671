/*
 * Holds the first-get activity's list of FirstGet entries in mActivityInfo, which starts empty.
 */
using System.Collections.Generic;
using WeldaNix.ClientClass;

namespace GameCore
{
    public class FirstGetActivity : BasicActivity
    {
        public class Info
        {
            public List<FirstGet> FirstGets = new List<FirstGet>();
        }

        public Info mActivityInfo = new Info();
    }
}
