namespace GameCore
{
    public sealed partial class RoleAction
    {
        /// <summary>
        /// The role's command has no running part of its own, so it is done at once.
        /// </summary>
        public override bool Execute()
        {
            Complete();
            return true;
        }
    }
}
