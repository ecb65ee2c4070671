/*
 * Sets up the guild screen's bottom menu and its red-dot tip. On show, each menu slot is given a
 * module id from MenuItem, and the tip is refreshed. A menu button click opens the module whose id
 * is stored in the button's Data. The index button closes several overlay panels if they are open,
 * marks the entry with LinkedUi 0 as selected, and then shows a fixed module.
 */
using UnityEngine;
using WeldaNix;
using ClientServerCommon;

public class UIPnlGuildMenuBot : UIModule
{
    public UIButton menuBotBgBtn;
    public UIScrollList menuList;
    public UIBox memberTip;

    //21 拜师入门
    //57 快速战斗
    //521忍者
    int[] MenuItem = { 21,57,521};
    
    /// <summary>
    /// Returns false only when the base refuses. When the list has no slots, it returns true
    /// without ever refreshing the tip.
    /// </summary>
    public override bool OnShow(_UILayer layer, params object[] userDatas)
    {
        if (!base.OnShow(layer, userDatas))
            return false;

        if (menuList.sceneItems.Length <= 0)
            return true;

        // Slots pair with MenuItem by index; extra slots keep their own LinkedUi and extra ids get no
        // slot.
        for (int i = 0; i < menuList.sceneItems.Length && i < MenuItem.Length; i++)
        {
            menuList.sceneItems[i].GetComponent<UIElemMainMenuBotItem>().LinkedUi = MenuItem[i];
        }
        
        UpdateMemberTip();
        return true;
    }

    public override void OnHide()
    {
        base.OnHide();
    }

    public void RefreshMemberTip()
    {
        UpdateMemberTip();
    }

    public void EnableBgButton()
    {
        menuBotBgBtn.controlIsEnabled = true;
    }

    public void DisableBgButton()
    {
        menuBotBgBtn.controlIsEnabled = false;
    }
    
    //设置红点
    public void UpdateMemberTip()
    {
        // The role is resolved from the local player's guild role id. An id with no matching role
        // leaves currentRole null.
        GuildConfig.Role currentRole = ConfigDatabase.DefaultCfg.GuildConfig.guildRoleConfig.GetGuildRoleById(SysLocalDataBase.LocalDataBase.LocalPlayer.GuildData.MiniInfo.RoleId);
        if (currentRole == null)
        {
            memberTip.Hide(true);
            return;
        }

        // The tip shows only when the role holds the member-application right and ApplicantCount
        // is above zero. A count of 0 hides it and a count of 3 shows it.
        if(currentRole.HasRight((int)GuildRightID.Member_Application))
            memberTip.Hide(SysLocalDataBase.LocalDataBase.LocalPlayer.GuildData.GuildInfo.ApplicantCount <= 0);
        else
            memberTip.Hide(true);
    }

    void OnIndexMenuClick(UIButton btn)
    {
        OpenIndexPanel();
    }

    public void OpenIndexPanel()
    {
        // Each overlay is hidden only if it is currently shown, and this happens before the index
        // module opens.
        if (SysUIEnv.UIManager.IsUIModuleShown(typeof(UIPnlChatTab)))
            SysUIEnv.UIManager.HideUIModule(typeof(UIPnlChatTab));

        if (SysUIEnv.UIManager.IsUIModuleShown(typeof(UIPnlViewAvatar)))
            SysUIEnv.UIManager.HideUIModule(typeof(UIPnlViewAvatar));

        if (SysUIEnv.UIManager.IsUIModuleShown(typeof(UIPnlStartServerReward)))
            SysUIEnv.UIManager.HideUIModule(typeof(UIPnlStartServerReward));

        if (SysUIEnv.UIManager.IsUIModuleShown(294))
            SysUIEnv.UIManager.HideUIModule(294);

        if (SysUIEnv.UIManager.IsUIModuleShown(296))
            SysUIEnv.UIManager.HideUIModule(296);

        // Marks the item whose LinkedUi is 0, so the index entry must carry LinkedUi 0 to appear
        // selected.
        SelectMenuItem(0);


        SysUIEnv.UIManager.ShowUIModule(518);
    }

    void OnMenuButtonClick(UIButton btn)
    {
        // btn.Data must box an int, because unboxing any other type throws InvalidCastException.
        SysUIEnv.UIManager.ShowUIModule((int)btn.Data);
    }

    public void SelectMenuItem(int funId)
    {
        if (menuList.Count <= 0)
            return;

        // Exactly one item is selected when one LinkedUi matches, none when no LinkedUi matches.
        for (int i = 0; i < menuList.Count; i++)
        {
            // The component is read from each item's Template, and items without it are skipped
            // instead of failing.
            UIElemMainMenuBotItem temp = menuList.GetItem(i).Template.GetComponent<UIElemMainMenuBotItem>();
            if (temp == null)
                continue;

            temp.SetSelected(temp.LinkedUi == funId);
        }
    }
}
