/*
 * A bottom menu button that carries a linked UI id in its Data and shows a highlight while
 * selected.
 */
using UnityEngine;

public class UIElemMainMenuBotItem : MonoBehaviour {
    [AutoAssign]
    public UIBox selectedLight;
    [AutoAssign]
    public UIButton menuButton;

    /// <summary>
    /// This is -1 until assigned, and the setter mirrors each value into menuButton.Data.
    /// </summary>
    private int _lnkUI = -1;
    public int LinkedUi
    {
        get
        {
            return _lnkUI;
        }
        set
        {
            _lnkUI = value;
            menuButton.Data = _lnkUI;
        }
    }

    private void Start()
    {
        selectedLight.Hide(true);
    }

    public void SetSelected(bool isLight)
    {
        selectedLight.Hide(!isLight);
    }
}
