using UnityEngine;

namespace GameCore
{
    public sealed partial class DelayTimeAction
    {
        /// <summary>
        /// Counts the frame time; done once the delay has passed.
        /// </summary>
        public override bool Execute()
        {
            delayTimeCurrent += Time.deltaTime;
            if (delayTimeCurrent < delayTime)
                return false;
            Complete();
            return true;
        }
    }
}
