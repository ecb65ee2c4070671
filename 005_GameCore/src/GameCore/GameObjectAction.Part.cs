namespace GameCore
{
    public sealed partial class GameObjectAction
    {
        /// <summary>
        /// Done once the target object is gone or inactive.
        /// </summary>
        public override bool Execute()
        {
            if (targetObject != null && targetObject.activeSelf)
                return false;
            Complete();
            return true;
        }
    }
}
