/*
 * Generic menu dialog. ShowMenu opens it through the UI manager with a MenuArgs, and OnShow sets
 * the title, tip and close button, then builds one pooled button per item in a coroutine. Clicking
 * an item runs its callback, and the dialog closes unless that callback returns false.
 */
using System.Collections;
using System.Collections.Generic;
using WeldaNix.UI;
using WeldaNix.UI.Common;
using ClientServerCommon;
using GameCore;

/// <summary>
/// 菜单列表对话框的内容 
/// </summary>
public class UIDlgMenu : UIModule
{
    // 菜单列表
    public UIScrollList btnMenuList;
    public GameObjectPool btnMenuPool;

    // 菜单标题
    public SpriteText textTitle;

    // 提示信息
    public SpriteText tipLabel;

    // 关闭按钮
    public UIButton btnClose;


    /// <summary>
    /// Arguments for ShowMenu; HideClose hides the close button, and Items supplies one button
    /// each.
    /// </summary>
    public sealed class MenuArgs
    {
        public string Title;
        public string Tip;
        public bool HideClose;

        public ClickCallbackInfo[] Items;
    }

    #region Public functions

    /// <summary>
    /// The MenuArgs object becomes param[0] for OnShow.
    /// </summary>
    public bool ShowMenu(MenuArgs menuData)
    {
        return SysUIEnv.UIManager.ShowUIModule(GetType(), menuData);
    }

    #endregion

    public override bool OnShow(_UILayer layer, params object[] param)
    {
        if (!base.OnShow(layer, param))
            return false;

        // param[0] is expected to be a MenuArgs.
        MenuArgs menuData = param[0] as MenuArgs;
        textTitle.Text = menuData.Title;
        tipLabel.Text = menuData.Tip;
        // 是否需要隐藏关闭按钮
        btnClose.SetVisible(!menuData.HideClose);

        ResetListView();

        // 加载列表
        StartCoroutine("FillList", menuData.Items);

        return true;
    }

    /// <summary>
    /// 重置
    /// </summary>
    private void ResetListView()
    {
        // Any earlier fill is stopped before the list is cleared, so it cannot add old items to
        // the new list.
        StopCoroutine("FillList");
        btnMenuList.ClearList(false);
        btnMenuList.ScrollPosition = 0;
    }

    /// <summary>
    /// 填充数据列表
    /// </summary>
    IEnumerator FillList(ClickCallbackInfo[] menuItems)
    {
        // Waits one frame before inserting items.
        yield return null;

        for (int i = 0; i < menuItems.Length; ++i)
        {
            UIElemDlgMenuItem item = btnMenuPool.AllocateItem().GetComponent<UIElemDlgMenuItem>();
            item.SetMenuData(menuItems[i]);

            btnMenuList.InsertItem(item.container);
        }
    }

    #region Event Wrapper

    public void OnMenuBtn(UIButton btn)
    {
        ClickCallbackInfo mItem = (ClickCallbackInfo)btn.Data;
        if (null != mItem)
        {
            // The dialog stays open only when the item has a callback and that callback returns
            // false; an item with no data or no callback simply closes it.
            if ((null != mItem.onClick) && (!mItem.onClick(mItem.param)))
            {
                return;
            }
        }

        // 关闭界面
        HideSelf();
    }


    public void OnCloseBtn(UIButton btn)
    {
        HideSelf();
    }

    #endregion
}
