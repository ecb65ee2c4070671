public partial class UIPnlAvatar
{
    /// <summary>
    /// Starts on the line-up view and fills the line-up slots.
    /// </summary>
    private void InitPanel()
    {
        isCheerAvatarShow = false;
        InitLineUpData();
    }
}
