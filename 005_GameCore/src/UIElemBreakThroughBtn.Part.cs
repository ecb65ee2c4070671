public partial class UIElemBreakThroughBtn
{
    /// <summary>
    /// Hides the button (true) or shows it again.
    /// </summary>
    public void Hide(bool hide)
    {
        breakThroughBtn.Hide(hide);
    }
}
