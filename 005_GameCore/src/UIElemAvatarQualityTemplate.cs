/*
 * Applies a given quality frame to this avatar's quality button through ButtonGroupUtil.
 */
using GameCore;
using UnityEngine;

public class UIElemAvatarQualityTemplate : MonoBehaviour
{
    public UIButton avatarQualityBtn;

    public void SetQualityFrame(AutoSpriteControlBase frame, int quality)
    {
        ButtonGroupUtil.ApplyQualityFrame(frame, this.avatarQualityBtn);
    }
}
