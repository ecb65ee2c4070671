using System.Collections.Generic;
using ClientServerCommon;
using GameCore;
using WeldaNix.ClientClass;
using Avatar = WeldaNix.ClientClass.Avatar;

public partial class UIPnlAvatar
{
    /// <summary>
    /// Starts on the line-up view and fills the line-up slots.
    /// </summary>
    private void InitPanel()
    {
        isCheerAvatarShow = false;
        InitLineUpData();
    }

    /// <summary>
    /// A closed cheer position that the player's level or VIP level allows: asks the server to open it.
    /// </summary>
    private void OnActiveCheerPosClick(UIButton btn)
    {
        UIElemAssetIcon assetIcon = btn.Data as UIElemAssetIcon;
        GameContext.RequestSender.Send(new ActiveCheerPositionRequest((int)assetIcon.Data));
    }

    /// <summary>
    /// In the cheer view the six skill and equipment buttons stand for the cheer positions in their
    /// labels' order (1st to 6th): a tap does what a tap on that position's icon does.
    /// </summary>
    private void OnEncourageAvatarClick(UIButton btn)
    {
        int index = new List<UIElemAssetIcon> { passiveSkillBtnTop, weaponBtn, passiveSkillBtnMid, armorBtn, passiveSkillBtnBot, ornamentBtn }.IndexOf(btn.Data as UIElemAssetIcon);
        if (index >= encourageAvatarList.Count)
        {
            return;
        }
        UIButton position = encourageAvatarList[index].border;
        Player player = SysLocalDataBase.LocalDataBase.LocalPlayer;
        if (encourageAvatarList[index].Data is Avatar)
            OnChangeCheerAvatarClick(position);
        else if (index <= player.ActiveCheerPosition)
            OnAddCheerAvatarClick(position);
        else if (index < ConfigDatabase.DefaultCfg.AvatarConfig.GetCheerMaxNum(player.LevelAttrib.Level, player.VipLevel))
            OnActiveCheerPosClick(position);
        else
            OnCanNotActiveCheerPosClick(position);
    }
}
