namespace GameCore
{
    /// <summary>
    /// Gives a control the look of a template control.
    /// </summary>
    public static class ButtonGroupUtil
    {
        public static void CopyStyle(AutoSpriteControlBase target, AutoSpriteControlBase source)
        {
            target.SetSize(source.width, source.height);
        }

        // The quality frame's look onto the quality button.
        public static void ApplyQualityFrame(AutoSpriteControlBase frame, AutoSpriteControlBase target)
        {
            CopyStyle(target, frame);
        }
    }
}
