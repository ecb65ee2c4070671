public partial class UIElemBreakThroughBtn
{
    /// <summary>
    /// Hides the button (true) or shows it again.
    /// </summary>
    public void gfd(bool hide)
    {
        breakThroughBtn.Hide(hide);
    }
}
