/*
 * Holds the treasure bowl activity's data together with its draw settings from the activity
 * config.
 */
using ClientServerCommon;
using WeldaNix.ClientClass;

namespace GameCore
{
    public class TreasureBowlActivity : BasicActivity
    {
        public ActivityTreasureBowlInfo EntireData;
        public ActivityConfig.TreasureBowlActivity DrawSetting;
    }
}
