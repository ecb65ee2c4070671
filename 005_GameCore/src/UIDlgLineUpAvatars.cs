/*
 * Drives the formation screen, which has a grid of lineup slots and a row of cheer slots; the
 * cheer page is shown only once the player's level reaches the level that opens function 17.
 * Initialize gives each slot its position and its lineup-or-cheer type and routes every slot's
 * drag events to one handler. Each show fills the slots from the local player's data and, if the
 * cheer page is active, the cheer bonus totals. A drop swaps two slots on screen first, then sends
 * the moved avatar's new position to the server.
 */
using ClientServerCommon;
using WeldaNix.ClientClass;
using WeldaNix.UI;
using WeldaNix.UI.Common;
using WeldaNix.UI.Event;
using GameCore;
using UnityEngine;
using System;
using System.Collections.Generic;

/// <summary>
/// 布阵界面
/// </summary>
public class UIDlgLineUpAvatars : UIModule
{
    /// <summary>
    /// Function id passed to the level config to find the level at which the cheer page opens.
    /// </summary>
    private const int CheerFunctionId = 17;
    /// <summary>
    /// Slot type tags given to each slot in Initialize and compared against LineUpType when
    /// handling drops.
    /// </summary>
    private const int LineUpPosition = 1;
    private const int CheerPosition = 2;
    /// <summary>
    /// Attribute type keys expected in the cheer result dictionary; any other key is ignored there.
    /// </summary>
    private const int AttribHp = 1;
    private const int AttribAP = 5;
    private const int AttribDP = 6;

    public UIChildLayoutControl childLayout;
    // 我的阵型
    public AutoSpriteControlBase lineUpBase; // 阵型页面容器
    // 鼓舞
    public AutoSpriteControlBase cheerBase; // 鼓舞页面容器
    public SpriteText messageLabel; // 消息标签
    // 头像列表
    public List<UIElemLineUpAvatarItem> lineUpAvatars;
    public List<UIElemLineUpAvatarItem> cheerAvatars;
    // 鼓舞效果
    public SpriteText encourageAP; // 攻击
    public SpriteText encourageDP; // 防御
    public SpriteText encourageHP; // 生命
    // 点击关闭按钮
    #region Event handlers
    private void OnClickClose(UIButton btn)
    {
        HideSelf();
    }

    #endregion

    /// <summary>
    /// True when the player's level is at least the level required for function 17.
    /// </summary>
    private bool isFunctionOpen
    {
        get
        {
            return ConfigDatabase.DefaultCfg.LevelConfig.GetPlayerLevelByOpenFunciton(CheerFunctionId) <= SysLocalDataBase.LocalDataBase.LocalPlayer.LevelAttrib.Level;
        }
    }

    public override bool Initialize()
    {
        if (!base.Initialize())
            return false;

        // Lineup slot index is split into row and column using the configured column count; for
        // example, with 3 columns, index 4 gives row 1 and column 1.
        foreach (UIElemLineUpAvatarItem avatar in lineUpAvatars)
        {
            int row = lineUpAvatars.IndexOf(avatar) / ConfigDatabase.DefaultCfg.GameConfig.maxColumnInFormation;
            int col = lineUpAvatars.IndexOf(avatar) % ConfigDatabase.DefaultCfg.GameConfig.maxColumnInFormation;
            avatar.Init(Avatar.ComposeBattlePosition(row, col), LineUpPosition);
            avatar.onDrag = OnEventHandler;
        }

        // Each cheer slot's position is simply its index in the list, which UpdateCheerView
        // compares with the active cheer count.
        foreach (UIElemLineUpAvatarItem avatar in cheerAvatars)
        {
            avatar.Init(cheerAvatars.IndexOf(avatar), CheerPosition);
            avatar.onDrag = OnEventHandler;
        }

        return true;
    }

    public override bool OnShow(_UILayer layer, params object[] param)
    {
        if (!base.OnShow(layer, param))
            return false;

        UpdateDlgView();

        return true;
    }

    /// <summary>
    /// Passing false to HideChildObject shows the object, so the lineup page and message are always
    /// shown and the cheer page follows isFunctionOpen.
    /// </summary>
    private void UpdateDlgView()
    {
        // == 更新视图按钮显示 == //
        childLayout.HideChildObject(lineUpBase.gameObject, false);

        // 鼓舞页面是否显示
        childLayout.HideChildObject(cheerBase.gameObject, !isFunctionOpen);

        // 消息
        childLayout.HideChildObject(messageLabel.gameObject, false);

        // 头像
        UpdateLineUpView();

        // 鼓舞
        if (cheerBase.gameObject.activeInHierarchy)
        {
            UpdateCheerView();
            UpdateResultView();
        }
    }

    /// <summary>
    /// 更新阵型
    /// </summary>
    private void UpdateLineUpView()
    {
        // Each lineup slot searches the avatar list for the one whose BattlePosition equals its
        // own position and passes null when none matches; lineup slots are never grayed.
        List<Avatar> avatars = AttributeSource.GetLineUpAvatarsList(SysLocalDataBase.LocalDataBase.LocalPlayer);
        foreach (UIElemLineUpAvatarItem avatarCtrl in lineUpAvatars)
        {
            avatarCtrl.IsGray = false;

            Avatar avatar = null;
            foreach (Avatar v in avatars)
            {
                if (v.BattlePosition == avatarCtrl.Position)
                {
                    avatar = v;
                    break;
                }
            }
            avatarCtrl.SetElem(avatar);
        }
    }

    /// <summary>
    /// 更新鼓舞
    /// </summary>
    private void UpdateCheerView()
    {
        Dictionary<int, Avatar> avatars = AttributeSource.GetCheerAvatarList(SysLocalDataBase.LocalDataBase.LocalPlayer);
        foreach (UIElemLineUpAvatarItem avatarCtrl in cheerAvatars)
        {
            // Slots up to and including ActiveCheerPosition are usable and the rest are grayed;
            // with ActiveCheerPosition 2, slots 0 to 2 are active and 3 onward are gray.
            if (avatarCtrl.Position <= SysLocalDataBase.LocalDataBase.LocalPlayer.ActiveCheerPosition)
                avatarCtrl.IsGray = false;
            else
                avatarCtrl.IsGray = true;

            Avatar avatar = null;
            // TryGetValue leaves avatar null when no avatar is cheering at this position.
            avatars.TryGetValue(avatarCtrl.Position, out avatar);
            avatarCtrl.SetElem(avatar);
        }
    }

    /// <summary>
    /// 更新鼓舞效果
    /// </summary>
    private void UpdateResultView()
    {
        // 默认值
        encourageHP.Text = "0";
        encourageAP.Text = "0";
        encourageDP.Text = "0";

        Dictionary<int, double> result = AttributeSource.GetCheeredAttribute(SysLocalDataBase.LocalDataBase.LocalPlayer);
        foreach (KeyValuePair<int, double> v in result)
        {
            string val = AttributeTextHelper.GetAttributeStringByType(v.Key, v.Value);
            switch (v.Key)
            {
                case AttribHp:
                    encourageHP.Text = val;
                    break;
                case AttribAP:
                    encourageAP.Text = val;
                    break;
                case AttribDP:
                    encourageDP.Text = val;
                    break;
            }
        }
    }




    #region Event handler

    /// <summary>
    /// The dragged slot is found by matching the event source against each slot's icon border.
    /// </summary>
    private void OnEventHandler(DragEventArgs e)
    {
        UIElemLineUpAvatarItem item = GetLineUpAvatar(e.Source);

        switch (e.Action)
        {
            case DragAction.DragBegin:
                item.IsDrag = true;
                break;
            case DragAction.DragMove:
                break;
            case DragAction.DragQuit:
                break;
            case DragAction.DragEnd:
                break;
            case DragAction.Drop:
                {
                    item = GetLineUpAvatar(e.Source);
                    UIElemLineUpAvatarItem target = GetLineUpAvatar(e.Source.DropTarget);

                    //无目标 | 目标一样
                    if (target == null || item == target)
                    {
                        e.Source.DropHandled = false;
                        item.IsDrag = false;
                        break;
                    }

                    //成功
                    e.Source.DropHandled = false;


                    #region 弹出框

                    // Tips1 appears when a lineup avatar is dropped onto a usable, occupied cheer
                    // slot, and Tips2 in the reverse case; the tip is shown, but the checks below
                    // still decide whether anything moves.
                    if (item.LineUpType == LineUpPosition)
                    {
                        if (item.LineUpType != target.LineUpType && !target.IsGray && !target.IsEmpty)
                        {
                            SysUIEnv.UIManager.ShowUIModule(typeof(UIPnlTipFlow), new object[] { LocalText.GetText("UIDlgLineUpAvatars_Tips1") });
                        }
                    }
                    if (item.LineUpType == CheerPosition)
                    {
                        if (item.LineUpType != target.LineUpType && !target.IsGray && !target.IsEmpty)
                        {
                            SysUIEnv.UIManager.ShowUIModule(typeof(UIPnlTipFlow), new object[] { LocalText.GetText("UIDlgLineUpAvatars_Tips2") });
                        }
                    }
                    #endregion

                    //无法拖动
                    if (item.LineUpType != target.LineUpType
                          && (!item.IsEmpty || !target.IsEmpty) || target.IsGray)
                        break;

                    //交换
                    Avatar sourceAvatar = item.GetElem();
                    // An empty source slot has nothing to move, so no swap or request happens.
                    if (sourceAvatar == null)
                        break;
                    Avatar targetAvatar = target.GetElem();
                    // The two slots swap their avatars on screen before the server is told.
                    item.SetElem(targetAvatar);
                    target.SetElem(sourceAvatar);
                    //向服务器发消息 坐标
                    AvatarPosInfo avatarPosInfo = new AvatarPosInfo();
                    avatarPosInfo.Guid = sourceAvatar.Guid;
                    avatarPosInfo.Pos = target.Position;
                    avatarPosInfo.PosType = target.LineUpType;
                    //ps:各版本竟然动态增加了鼓吹按钮，所以要加个if判断以防万一。。。
                    if (cheerBase.gameObject.activeInHierarchy)
                    {
                        GameContext.RequestSender.Send(new AvatarPosRequest(avatarPosInfo, UpdateResultView));
                    }
                    else
                    {
                        GameContext.RequestSender.Send(new AvatarPosRequest(avatarPosInfo, null));
                    }
                }
                break;
            case DragAction.SingleTap:
                item.IsDrag = false;
                break;
            case DragAction.DoubleTap:
                item.IsDrag = false;
                break;
            default:
                break;
        }
    }


    /// <summary>
    /// Matches a slot whose own object or icon button object is the given object, searching lineup
    /// slots before cheer slots, and returns null when nothing matches.
    /// </summary>
    private UIElemLineUpAvatarItem GetLineUpAvatar(GameObject btn)
    {
        foreach (UIElemLineUpAvatarItem lineUpAvatar in lineUpAvatars)
        {
            if (lineUpAvatar.gameObject == btn || lineUpAvatar.avatarIconBtn.gameObject == btn)
                return lineUpAvatar;
        }
        foreach (UIElemLineUpAvatarItem lineUpAvatar in cheerAvatars)
        {
            if (lineUpAvatar.gameObject == btn || lineUpAvatar.avatarIconBtn.gameObject == btn)
                return lineUpAvatar;
        }
        return null;
    }

    /// <summary>
    /// Looks a slot up by comparing its icon border with the given UI object using Equals; lineup
    /// slots are checked first, and the result is null when no slot matches.
    /// </summary>
    private UIElemLineUpAvatarItem GetLineUpAvatar(IUIObject button)
    {
        UIElemLineUpAvatarItem item = null;
        //不能替换固定的，替换鼓舞的
        foreach (UIElemLineUpAvatarItem lineUpAvatar in lineUpAvatars)
        {
            if (lineUpAvatar.avatarIconBtn.border.Equals(button))
            {
                item = lineUpAvatar;
                break;
            }
        }
        if (item != null)
            return item;

        foreach (UIElemLineUpAvatarItem lineUpAvatar in cheerAvatars)
        {
            if (lineUpAvatar.avatarIconBtn.border.Equals(button))
            {
                item = lineUpAvatar;
                break;
            }
        }

        return item;
    }

    #endregion
}
