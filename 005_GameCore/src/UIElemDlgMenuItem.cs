/*
 * Fills a dialog menu row by showing the callback's button text and storing the whole callback
 * info as the button's Data.
 */
using WeldaNix.ClientClass;
using WeldaNix;
using UnityEngine;
using GameCore;

public class UIElemDlgMenuItem : MonoBehaviour {
    #region Fields
    public SpriteText textMenu;
    public UIButton btnMenu;
    public UIListItemContainer container;
    #endregion

    public void SetMenuData(ClickCallbackInfo item) {
        textMenu.Text = item.buttonText;
        btnMenu.Data = item;
    }
}
