namespace GameCore
{
    public sealed partial class AnimCurveAction
    {
        private void OnCurveFinished(object userData)
        {
            finish = true;
        }

        /// <summary>
        /// Done once the curve has finished.
        /// </summary>
        public override bool Execute()
        {
            if (!finish)
                return false;
            Complete();
            return true;
        }
    }
}
