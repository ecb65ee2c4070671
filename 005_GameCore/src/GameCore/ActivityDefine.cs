using ClientServerCommon;

namespace GameCore
{
    /// <summary>
    /// Activity time kinds, with the values of the activity config.
    /// </summary>
    public static class ActivityDefine
    {
        public enum TimeDurationType
        {
            Week = _TimeDurationType.Week,
            Month = _TimeDurationType.Month,
            Year = _TimeDurationType.Year,
        }
    }
}
