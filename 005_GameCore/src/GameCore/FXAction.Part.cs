using UnityEngine;

namespace GameCore
{
    public sealed partial class FXAction
    {
        private bool finished;

        private void OnFXFinished(object userData)
        {
            finished = true;
        }

        /// <summary>
        /// Done once the effect has finished; an effect the script created is destroyed then.
        /// </summary>
        public override bool Execute()
        {
            if (!finished)
                return false;
            if (mIsScriptCreate)
                Object.Destroy(fx.gameObject);
            Complete();
            return true;
        }
    }
}
