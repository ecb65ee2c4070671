/*
 * Drives a break-through button: a level of zero or less enables it, and a positive level disables
 * it and shows that level's text.
 */
using GameCore;
using UnityEngine;

public partial class UIElemBreakThroughBtn : MonoBehaviour
{
    public AutoSpriteControlBase breakThroughBtn;

    public void SetBreakThroughLevel(int level)
    {
        this.SetButtonEnabled(level <= 0);
        if (level > 0)
        {
            this.breakThroughBtn.Text = AttributeTextHelper.GetBreakThroughText(level);
        }
    }

    public void SetButtonEnabled(bool enabled)
    {
        this.breakThroughBtn.SetControlEnabled(enabled);
    }
}
