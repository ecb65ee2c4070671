/*
 * Copies either the fade or the dark template button's style onto a list item background.
 */
using UnityEngine;

public class UIElemListItemBgTemplate : MonoBehaviour {

    [AutoAssign] public UIButton darkBgBtn;
    [AutoAssign] public UIButton fadeBgBtn;

    public void SetBackground(AutoSpriteControlBase asc, bool isFade)
    {
        GameCore.ButtonGroupUtil.CopyStyle(asc, isFade ? fadeBgBtn : darkBgBtn);
    }
}
