/*
 * Shows the player's avatars as a horizontal list of lineup slots and, beside it, the details of
 * one selected avatar: quality, level and experience, health, attack and defence, equipment,
 * skills, total worth, battle-position mark and assemble list. A second cheer mode hides the
 * lineup part and shows the cheer positions and their summed attributes in its place;
 * EnableCheerAvatar is the switch between the two modes, and SetState rebinds the six equipment
 * and skill buttons to match. The selection is kept in selectedAvatarData and written by
 * SetSelectedAvatar. While isPlayingAnim is true, a requested selection waits in
 * delaySelectedAvatarData until the parameterless OnShow applies it. Click handlers are passed by
 * name as strings through ClickCallbackInfo and SetIcon, so those strings must match the handler
 * method names in this class.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using ClientServerCommon;
using WeldaNix.ClientClass;
using UnityEngine;
using Protocols;
using GameCore;
using Avatar = WeldaNix.ClientClass.Avatar;

/// <summary>
/// 第一层的阵型界面, 主要用于显示背包里的所有武将信息以及相应的操作
/// </summary>
public partial class UIPnlAvatar : UIModule
{
    /// <summary>
    /// Holds one item per formation cell, built in InitLineUpData, plus one trailing cheer entry
    /// when the cheer function is open. Each lineup item's Data is its own UIElemLineUpAvatar, and
    /// most methods here read the item through that Data.
    /// </summary>
    public UIScrollList avatarIconList;

    /// <summary>
    /// Source of the lineup slot items that InitLineUpData inserts into avatarIconList.
    /// </summary>
    public GameObjectPool avatarIconObjectPool;

    /// <summary>
    /// Supplies the single cheer entry that InitLineUpData appends after the lineup slots when
    /// isEncourageActived is true.
    /// </summary>
    public GameObjectPool encourageAvatarObjPool;

    /// <summary>
    /// Shown in lineup mode and hidden in cheer mode by EnableCheerAvatar, which also checks its
    /// activeInHierarchy before switching.
    /// </summary>
    public GameObject lineUpAvatarUIRoot;

    /// <summary>
    /// The counterpart of lineUpAvatarUIRoot. It is active only while cheer mode is on.
    /// </summary>
    public GameObject encourageAvatarUIRoot;

    /// <summary>
    /// Made visible only in cheer mode.
    /// </summary>
    public UIListButton avatarDetailListBtn;

    public UIElemBreakThroughBtn breakThroughBtn;

    public SpriteText avatarNameLabel;

    public UIElemQualityBtn qualityBtn;

    public SpriteText levelLabel;

    public UIProgressBar expPersentPrgrsBar;

    public SpriteText healthLabel;

    public SpriteText attackLabel;

    public SpriteText defenceLabel;

    public UIButton avatarDetailBtn;

    public UIBtnCamera avatar3d;

    public UIElemAssetIcon giftKongFuBtn;

    public UIElemAssetIcon passiveSkillBtnTop;

    public UIElemAssetIcon passiveSkillBtnMid;

    public UIElemAssetIcon passiveSkillBtnBot;

    public UIElemAssetIcon weaponBtn;

    public UIElemAssetIcon armorBtn;

    public UIElemAssetIcon ornamentBtn;

    /// <summary>
    /// Rebuilt from the avatar's configured assemble settings each time SetSelectedAvatar runs.
    /// </summary>
    public UIScrollList avatarAssembelList;

    public GameObjectPool avatarAssembleObjPool;

    /// <summary>
    /// 武将总价值 = 装备总价值 + 天赋总价值 + 武将进阶花费的铜钱 + 技能升级花费铜钱
    /// </summary>
    public SpriteText avatarTotalWorth;

    public SpriteText avatarWorthLabel;

    /// <summary>
    /// Moves the 3D camera between avatars. It also exposes the scroller state that Update reads
    /// each frame.
    /// </summary>
    public UICameraTranslate cameraTranslate;

    /// <summary>
    /// 战位主根结点
    /// </summary>
    public GameObject battlePosRoot;

    /// <summary>
    /// 战位数组
    /// </summary>    
    public GameObject[] battlePosArray;

    /// <summary>
    /// 战位标记
    /// </summary>    
    public GameObject battlePosMark;

#region 激励武将
    /// <summary>
    /// Indexed by cheer position. ShowCheerAvatarList and EnableCheerAvatar use the same index i in
    /// encourageClosePosList, encourageOpenPosList and cheerActivedEffect, so each of those lists
    /// must be at least as long as this one.
    /// </summary>
    public List<UIElemAssetIcon> encourageAvatarList;

    /// <summary>
    /// Shown for cheer positions that hold no avatar. Each button's Data is set to its own index in
    /// ShowCheerAvatarList.
    /// </summary>
    public List<UIButton> encourageClosePosList;

    /// <summary>
    /// Shown for cheer positions that hold an avatar. PlayCheerPosOpenEffect also uses these
    /// buttons as parents for the open effect.
    /// </summary>
    public List<UIButton> encourageOpenPosList;

    /// <summary>
    /// Turned on for a position exactly when that position holds a cheered avatar.
    /// </summary>
    public List<GameObject> cheerActivedEffect;

    /// <summary>
    /// Update turns the renderers of these particle systems off and on while the camera scroller
    /// moves.
    /// </summary>
    public List<ParticleSystem> particleEffects;

    /// <summary>
    /// Effects are taken from this pool in PlayCheerPosOpenEffect and parented under the
    /// open-position button.
    /// </summary>
    public GameObjectPool avatarCheeredEffectPool;

    /// <summary>
    /// Together with encourageAP and encourageDP, shows the summed cheer attributes of types 1, 5
    /// and 6. All three are reset to "0" before they are filled.
    /// </summary>
    public AutoSpriteControlBase encourageHP;

    public AutoSpriteControlBase encourageAP;

    public AutoSpriteControlBase encourageDP;
#endregion

    /// <summary>
    /// Avatar shown in the detail area. RefreshLineUpIcons finds its slot again by reference after
    /// rebinding the slots.
    /// </summary>
    private Avatar selectedAvatarData = null;

    /// <summary>
    /// Selection requested while isPlayingAnim was true. The parameterless OnShow applies it and
    /// then clears it.
    /// </summary>
    private Avatar delaySelectedAvatarData = null;

    /// <summary>
    /// Lineup slot remembered when its "+" was clicked. UpdateAvatarSelectedInfo fills this slot
    /// and then resets the field to null.
    /// </summary>
    private UIElemLineUpAvatar avatarItemToAdd = null;

    /// <summary>
    /// 激励武将是否显示
    /// </summary>
    private bool isCheerAvatarShow = false;

#region 新手引导

    /// <summary>
    /// 战斗失败打开战位界面数据
    /// </summary>
    private TutorialConfig.CombatFailGuid combatFailGuidData = null;

    public delegate void SkillHandler(Skill skill);
#endregion // 新手引导

    #region 回调
    /// <summary>
    /// Type of hideDelegate, which both OnHide and OnLeave invoke when it is set.
    /// </summary>
    public delegate void HideHandler();
    /// <summary>
    /// 界面隐藏回调事件
    /// </summary>
    private HideHandler hideDelegate = null;
    #endregion

    /// <summary>
    /// Returns false and changes nothing if the base class refuses to show. Otherwise the first
    /// argument is read as guide data; an argument of any other type gives null.
    /// </summary>
    public override bool OnShow(_UILayer layer, params object[] args)
    {
        if(base.OnShow(layer, args) == false)
        {
            return false;
        }

        if(args != null && args.Length > 0)
        {
            //新手引导的时候，打开战位界面会传过来数据
            combatFailGuidData = args[0] as TutorialConfig.CombatFailGuid;
        }

        InitPanel();
        return true;
    }

    /// <summary>
    /// The hide callback runs before the lists are cleared and the camera is sent home.
    /// </summary>
    public override void OnHide()
    {
        //新手引导引导结束的回调
        if(hideDelegate != null)
        {
            hideDelegate(); 
        }

        //这些方法可能照成滑动列表问题警告
        ClearLineUpAvatarInfo();
        
        ClearAssembleInfo();
        // Returns the camera to its home position, so the next showing starts there.
        cameraTranslate.TranslateToHome();

        // Guide data lasts for one showing only. OnShow sets it again when arguments are
        // passed.
        combatFailGuidData = null;

        base.OnHide();
    }

    /// <summary>
    /// Leaving also runs the hide callback, before the base class handles the leave.
    /// </summary>
    public override void OnLeave()
    {
        if (hideDelegate != null)
        {
            hideDelegate();
        }

        base.OnLeave();
    }

#region 阵法相关

    /// <summary>
    /// 清除合击列表中的内容
    /// </summary>
    private void ClearAssembleInfo()
    {
        // Empties the assemble list and scrolls it back to the start, ready for the next avatar's
        // settings.
        avatarAssembelList.ClearList(false);
        avatarAssembelList.ScrollListTo(0.0f);
    }

    /// <summary>
    /// 清除武将显示的内容(不回收缓存对象)
    /// </summary>
    private void ClearLineUpAvatarInfo()
    {
        // Sets the scroll position directly instead of calling ScrollListTo.
        avatarIconList.ClearList(false);
        avatarIconList.ScrollPosition = 0.0f;
    }

    /// <summary>
    /// Marks or unmarks the last list item without highlighting any avatar (isSelect false, resId
    /// 0).
    /// </summary>
    private void IsOpenTipShow(bool isShow, bool isChangeLevel)
    {
        IsOpenTipShow(isShow, isChangeLevel, false, 0);
    }

    /// <summary>
    /// Same as the overload above, but the given resource id is then highlighted in the lineup.
    /// </summary>
    private void IsOpenTipShow(bool isShow, bool isChangeLevel, int resId)
    {
        IsOpenTipShow(isShow, isChangeLevel, true, resId);
    }

    /// <summary>
    /// 点击最后一个开放等级显示的界面处理
    /// </summary>
    private void IsOpenTipShow(bool isShow, bool isChangeLevel, bool isSelect, int resId)
    {
        // The last item is the cheer entry when InitLineUpData appended one; otherwise it is the
        // last formation slot. If that item has no UIElemLineUpAvatar, nothing happens.
        UIListItemContainer userAvatarItem = avatarIconList.GetItem(avatarIconList.Count - 1) as UIListItemContainer;

        UIElemLineUpAvatar userElement = userAvatarItem.gameObject.GetComponent<UIElemLineUpAvatar>();

        if (userElement == null)
        {
            return;
        }

        // The last item's selected state always follows isShow before any early return.
        userElement.SetSelected(isShow);

        int avatarTotalCount = AttributeSource.GetPlayerAvatarCount(SysLocalDataBase.LocalDataBase.LocalPlayer);

        // After a level change, or when the player has no avatars, only that mark is updated.
        if (isChangeLevel || avatarTotalCount <= 0)
        {
            return;
        }

        if (isShow)
        {
            // Brings the last item into view with a 0.3 second scroll when its button is clipped
            // or inactive.
            if (userElement.avatarIcon.GetComponent<UIButton>().Clipped || !userElement.gameObject.activeInHierarchy)
            {
                avatarIconList.ScrollToItem(avatarIconList.Count - 1, 0.3f, UIAlignment.AnchorType.Left);
            }
        }

        // With a resource id given, HighlightAvatarIcon selects the matching slot and deselects
        // the other filled slots, so no further work is needed.
        if (isSelect)
        {
            HighlightAvatarIcon(resId);
            return;
        }

        if (isShow)
        {
            // The sorted avatars fill the slots from index 0, so the first avatarTotalCount items
            // are the filled slots that get deselected here.
            for (int i = 0; i < avatarTotalCount; ++i)
            {
                UIListItemContainer avatarItem = avatarIconList.GetItem(i) as UIListItemContainer;
                if (avatarItem == null)
                {
                    continue;
                }

                UIElemLineUpAvatar avatar = (UIElemLineUpAvatar)avatarItem.Data;
                if (avatar != null)
                {
                    avatar.SetSelected(false);
                }
            }
        }
        else
        {
            // 获取有武将的最后一位武将
            UIListItemContainer avatarItem = avatarIconList.GetItem(avatarTotalCount - 1) as UIListItemContainer;
            // With the last item unmarked, the selection moves to the last filled slot. For
            // example, with 3 avatars this is item 2.
            UIElemLineUpAvatar avatar = (UIElemLineUpAvatar)avatarItem.Data;
            if (avatar.avatarIcon.GetComponent<UIButton>().Clipped || !avatar.gameObject.activeInHierarchy)
            {
                avatarIconList.ScrollToItem(avatarTotalCount - 1, 0.3f, UIAlignment.AnchorType.Left);
            }
            
            if (avatar != null)
            {
                avatar.SetSelected(true);
            }
        }
    }
#endregion

#region 刷新界面

    #region 武将头像相关
    /// <summary>
    /// 刷新选择到的武将的信息
    /// </summary>
    /// <param name="select"></param>
    /// <param name="guid"></param>
    public void UpdateLineUpAvatarByGuid(Avatar select, string guid)
    {
        // Puts select into the slot whose current avatar has the given guid. targetAvatar keeps
        // the replaced avatar's resource id, or -1 when no slot matched, and the camera animation
        // gets both ids.
        if (!IsLoaded)
        {
            return;
        }

        int targetAvatar = -1;
        for(int i = 0; i < avatarIconList.Count; i++)
        {
            // The `as` cast gives null for items that are not UIElemLineUpAvatar, such as the
            // support entry, and GetAvatar is then called on null. Only lineup items are
            // expected to come before a matching guid.
            UIElemLineUpAvatar avatarElement = avatarIconList.GetItem(i).Data as UIElemLineUpAvatar;
            Avatar element = avatarElement.GetAvatar();
            if(element == null)
            {
                continue;
            }
            if (element.Guid == guid)
            {
                targetAvatar = element.ResourceId;
                // The slot keeps its existing click handler, because null is passed as the
                // handler.
                avatarElement.SetAvatar(select, false, i, true, null);
                break;
            }
        }
            
        // The camera animation is started right away, even when the panel selection below is
        // deferred.
        cameraTranslate.CameraTranslateToAnim(select.ResourceId, targetAvatar, isEncourageActived);
        // While a camera animation is playing, the selection is deferred to
        // delaySelectedAvatarData. OnShow applies it afterwards.
        if (!isPlayingAnim && IsLoaded)
        {
            SetSelectedAvatar(select);
            if (!isCheerAvatarShow)
            {
                // Slot highlighting is skipped while cheer mode is on.
                HighlightAvatarIcon(select.ResourceId);
            }
        }
        else
        {
            delaySelectedAvatarData = select;
        }
    }

    /// <summary>
    /// 刷新添加的武将头像
    /// </summary>
    /// <param name="select"></param>
    public void UpdateAvatarSelectedInfo(Avatar select)
    {
        // Fills the slot remembered by OnAddLineupAvatarClick. That slot gets OnAvatarIconClick in
        // place of the add handler, so it now behaves like any filled slot.
        if (!IsLoaded)
        {
            return;
        }

        ClickCallbackInfo handle = new ClickCallbackInfo();
        handle.scriptWithMethodToInvoke = this;
        handle.methodToInvoke = "OnAvatarIconClick";
        for (int i = 0; i < avatarIconList.Count; ++i )
        {
            UIElemLineUpAvatar element = avatarIconList.GetItem(i).Data as UIElemLineUpAvatar;
            if (element == null)
            {
                continue;
            }
            
            // Matching is by reference to the remembered element. When nothing is remembered, no
            // slot changes.
            if (element == avatarItemToAdd)
            {
                avatarItemToAdd.SetAvatar(select, false, i, true, handle);
                avatarItemToAdd = null;
                break;
            }
        }

        // Both camera calls are made. The first passes -1 for the replaced avatar, the same value
        // UpdateLineUpAvatarByGuid uses when no slot matched.
        cameraTranslate.CameraTranslateToAnim(select.ResourceId, -1, isEncourageActived);
        cameraTranslate.CameraTranslateToAnim(select.ResourceId);
        if (!isPlayingAnim)
        {
            SetSelectedAvatar(select);
            if (!isCheerAvatarShow)
            {
                HighlightAvatarIcon(select.ResourceId);
            }
        }
        else
        {
            delaySelectedAvatarData = select;
        }
    }

    /// <summary>
    /// 刷新武将列表中的数据
    /// </summary>
    public void RefreshLineUpIcons()
    {
        // Rebinds the existing slots from a freshly sorted avatar list without reallocating items.
        // For example, if the level opens 4 slots, the player owns 2 avatars and there are 6
        // slots: slots 0-1 show avatars, 2-3 get the add handler, and 4-5 are locked.
        List<Avatar> userAvatarLst = AttributeSource.GetPlayerAvatarList(SysLocalDataBase.LocalDataBase.LocalPlayer);
        userAvatarLst.Sort(AvatarComparer.CompareAvatar);

        UIElemLineUpAvatar selectAvatar = null;

        // The number of open slots depends on the player's current level, so slots unlock here
        // after a level-up.
        int lineUpMaxCount = ConfigDatabase.DefaultCfg.AvatarConfig.GetAvatarSlotCountByLevel(SysLocalDataBase.LocalDataBase.LocalPlayer.LevelAttrib.Level);
        for (int i = 0; i < avatarIconList.Count; ++i)
        {
            UIElemLineUpAvatar element = avatarIconList.GetItem(i).Data as UIElemLineUpAvatar;

            if (element == null)
            {
                continue;
            }

            // A new callback object is made for each slot, so slots never share a handler.
            ClickCallbackInfo handle = new ClickCallbackInfo();
            handle.scriptWithMethodToInvoke = this;

            if (i < lineUpMaxCount)
            {
                if (i < userAvatarLst.Count)
                {
                    handle.methodToInvoke = "OnAvatarIconClick";
                    element.SetAvatar(userAvatarLst[i], false, i, true, handle);
                }
                else
                {
                    handle.methodToInvoke = "OnAddLineupAvatarClick";
                    element.SetAvatar(null, false, i, true, handle);
                }
            }
            else
            {
                //结点不可用的时候，传递过去的数据直接为true
                element.SetAvatar(null, true, i, true, null);
            }

            // Matches by reference against selectedAvatarData after the slot is rebound, so the
            // re-highlight afterwards follows the selection even if sorting moved it.
            if (element.GetAvatar() == selectedAvatarData)
            {
                selectAvatar = element;
            }
        }

        // If the selected avatar is no longer in any slot, the detail area is left as it was.
        if (selectAvatar != null)
        {
            SetSelectedAvatar(selectAvatar.GetAvatar());

            if (!isCheerAvatarShow)
            {
                HighlightAvatarIcon(selectAvatar.GetAvatar().ResourceId);
            }
        }

        // Called with no arguments after the slots are rebound.
        cameraTranslate.CameraTranslateToAnim();

        if (isCheerAvatarShow)
        {
            // The cheer view is rebuilt only once the panel is loaded.
            if (IsLoaded)
            {
                ShowCheerAvatarList();
            }
        }
    }

    /// <summary>
    /// 刷新选中武将的显示
    /// </summary>
    public override void OnShow()
    {
        // A selection that was deferred during a camera animation takes priority. Otherwise the
        // current selection is applied again so the detail widgets show current data.
        base.OnShow();
        if(delaySelectedAvatarData != null)
        {
            SetSelectedAvatar(delaySelectedAvatarData);
            delaySelectedAvatarData = null;
        }
        else
        {
            SetSelectedAvatar(selectedAvatarData);
        }

        if (isCheerAvatarShow)
        {
            ShowCheerAvatarList();
        }
        else if (selectedAvatarData != null)
        {
            // After SetSelectedAvatar, selectedAvatarData already holds any deferred avatar, so
            // the camera goes to the avatar that is now shown.
            cameraTranslate.CameraTranslateToAnim(selectedAvatarData.ResourceId);
        }

        cameraTranslate.FocusOnCenterAvatar();
    }

    /// <summary>
    /// 显示武将信息列表
    /// </summary>
    private void InitLineUpData()
    {
        // Builds the lineup list once from the pool. The slot count is the full formation size,
        // and the player's level decides how many of those slots are open.
        List<Avatar> userAvatarLst = AttributeSource.GetPlayerAvatarList(SysLocalDataBase.LocalDataBase.LocalPlayer);
        userAvatarLst.Sort(AvatarComparer.CompareAvatar);

        // For example, 3 columns times 3 usable rows gives 9 slot items, whatever the player's
        // level.
        int lineUpMaxCount = ConfigDatabase.DefaultCfg.GameConfig.maxColumnInFormation * ConfigDatabase.DefaultCfg.GameConfig.maxRowInFormationCanUse;
        int avatarSlotCount = ConfigDatabase.DefaultCfg.AvatarConfig.GetAvatarSlotCountByLevel(SysLocalDataBase.LocalDataBase.LocalPlayer.LevelAttrib.Level);

        for (int i = 0; i < lineUpMaxCount; ++i)
        {
            UIListItemContainer avatarItem = avatarIconObjectPool.AllocateItem().GetComponent<UIListItemContainer>();

            UIElemLineUpAvatar avatar = avatarItem.gameObject.GetComponent<UIElemLineUpAvatar>();

            // Stores the element as the item's Data. Every later lookup through GetItem(i).Data
            // depends on this.
            avatarItem.Data = avatar;
            ClickCallbackInfo handle = new ClickCallbackInfo();
            handle.scriptWithMethodToInvoke = this;

            if (i < avatarSlotCount)
            {
                if (i < userAvatarLst.Count)
                {
                    handle.methodToInvoke = "OnAvatarIconClick";
                    avatar.SetAvatar(userAvatarLst[i], false, i, true, handle);
                }
                else
                {
                    handle.methodToInvoke = "OnAddLineupAvatarClick";
                    avatar.SetAvatar(null, false, i, true, handle);
                }
            }
            else
            {
                // Slots not yet open get OnOpenLvTipShow, which shows the level that opens them.
                handle.methodToInvoke = "OnOpenLvTipShow";
                avatar.SetAvatar(null, true, i, true, handle);
            }

            avatarIconList.InsertItem(avatarItem);
        }
        if (isEncourageActived)
        {
            // The cheer entry is appended after all formation slots, so it is the last item that
            // IsOpenTipShow reads.
            avatarIconList.InsertItem(encourageAvatarObjPool.AllocateItem().GetComponent<UIListItemContainer>());
        }

        // The first avatar in sorted order becomes the selection. With no avatars, the selection
        // is left unchanged.
        if (userAvatarLst.Count > 0)
        {
            SetSelectedAvatar(userAvatarLst[0]);
            HighlightAvatarIcon(userAvatarLst[0].ResourceId);
            cameraTranslate.CameraTranslateToAnim(userAvatarLst[0].ResourceId);
        }
    }

    /// <summary>
    /// 显示选中武将的详细信息
    /// </summary>
    /// <param name="avatar"></param>
    private void SetSelectedAvatar(Avatar avatar)
    {
        // The field is stored even when avatar is null. A null avatar then leaves the previous
        // detail widgets on screen.
        selectedAvatarData = avatar;
        if (avatar == null)
        {
            return;
        }

        qualityBtn.SetQuality(avatar.ResourceId);
        avatar3d.data = avatar;
        avatarNameLabel.Text = LocalText.SplitWithSeparator(AttributeTextHelper.GetName(avatar.ResourceId), 1, "\n");
        breakThroughBtn.SetBreakThroughLevel(avatar.BreakthoughtLevel);
        // The detail button carries the avatar, and OnAvatarDetailClick reads it from the button's
        // Data.
        avatarDetailBtn.Data = avatar;
        UpdateAvatarAttributes(avatar);

        levelLabel.Text = string.Format(LocalText.GetText("UIPnlAvatar_Label_SkillLevel"), avatar.LevelAttrib.Level);
        expPersentPrgrsBar.Text = string.Format("{0}/{1}", avatar.LevelAttrib.Experience, AvatarStats.GetAvatarMaxExp(avatar));
        // At the configured maximum level the bar is shown full, whatever the experience value.
        if (avatar.LevelAttrib.Level == ConfigDatabase.DefaultCfg.LevelConfig.avatarMaxLevel)
        {
            expPersentPrgrsBar.Value = 1f;
        }
        else
        {
            // The float cast keeps the division from truncating. For example, 150 / 600 gives 0.25
            // rather than 0.
            expPersentPrgrsBar.Value = avatar.LevelAttrib.Experience / (float)AvatarStats.GetAvatarMaxExp(avatar);
        }

        Player player = SysLocalDataBase.LocalDataBase.LocalPlayer;
        // Border shown in empty equipment and passive-skill slots. The gift slot uses the golden
        // border instead.
        AutoSpriteControlBase emptyIcon = UIElemTemplate.Inst.iconBorderTemplate.iconBgBtn;

        // 装备
        SetEquipmentIcon(weaponBtn, AttributeSource.GetAvatarEquipment(player, avatar, 1), emptyIcon, 1);
        SetEquipmentIcon(armorBtn, AttributeSource.GetAvatarEquipment(player, avatar, 2), emptyIcon, 2);
        SetEquipmentIcon(ornamentBtn, AttributeSource.GetAvatarEquipment(player, avatar, 3), emptyIcon, 3);

        // 技能
        List<Skill> giftSkills = AttributeSource.GetAvatarSkills(player, avatar, 2);
        // Only the first skill of type 2 is shown.
        SetSkillIcon(giftKongFuBtn, giftSkills.Count > 0 ? giftSkills[0] : null, UIElemTemplate.Inst.iconBorderTemplate.iconGoldenBtn);

        List<Skill> passiveSkills = AttributeSource.GetAvatarSkills(player, avatar, 1);
        // Up to three type-1 skills fill the top, middle and bottom buttons. Any further skills
        // are not shown.
        SetSkillIcon(passiveSkillBtnTop, passiveSkills.Count > 0 ? passiveSkills[0] : null, emptyIcon);
        SetSkillIcon(passiveSkillBtnMid, passiveSkills.Count > 1 ? passiveSkills[1] : null, emptyIcon);
        SetSkillIcon(passiveSkillBtnBot, passiveSkills.Count > 2 ? passiveSkills[2] : null, emptyIcon);

        avatarTotalWorth.Text = AvatarStats.GetTotalWorth(avatar).ToString();

        // 战位标记
        int battlePosIndex = GetChosenBattlePosition(avatar.BattlePosition);
        if (battlePosIndex != -1)
        {
            battlePosRoot.SetActive(true);
            // The mark's z is saved before reparenting and restored afterwards. The x and y it has
            // under the new parent are kept.
            float markZ = battlePosMark.transform.localPosition.z;
            ObjectUtility.SetParent(battlePosArray[battlePosIndex], battlePosMark);
            Vector3 markPosition = battlePosMark.transform.localPosition;
            battlePosMark.transform.localPosition = new Vector3(markPosition.x, markPosition.y, markZ);
        }
        else
        {
            // Positions outside the usable grid, for example negative ones, hide the whole mark
            // root.
            battlePosRoot.SetActive(false);
        }

        UpdateAvatarAssembleInfo(avatar);
    }

    /// <summary>
    /// The icon's Data is always set, to null for an empty slot. The click handlers later read it
    /// through the button's UIElemAssetIcon.
    /// </summary>
    private void SetEquipmentIcon(UIElemAssetIcon icon, Equipment equipment, AutoSpriteControlBase emptyIcon, int type)
    {
        if (equipment == null)
        {
            icon.SetIcon(emptyIcon, null);
        }
        else
        {
            icon.SetData(equipment);
        }

        icon.Data = equipment;
    }

    /// <summary>
    /// Like SetEquipmentIcon, this sets Data even when the skill is null, so clicks can tell an
    /// empty slot from a filled one.
    /// </summary>
    private void SetSkillIcon(UIElemAssetIcon icon, Skill skill, AutoSpriteControlBase emptyIcon)
    {
        if (skill == null)
        {
            icon.SetIcon(emptyIcon, null);
        }
        else
        {
            icon.SetData(skill);
        }

        icon.Data = skill;
    }

    /// <summary>
    /// 刷新武将的属性和总价值
    /// </summary>
    /// <param name="avatar"></param>
    private void UpdateAvatarAttributes(Avatar avatar)
    {
        // Only attribute types 1, 5 and 6 are shown, on the health, attack and defence labels. If
        // a type is missing from the result, its label keeps its old text.
        foreach (AttributeCalculator.Attribute attribute in AttributeSource.CalculateAvatarAttributeValue(avatar, SysLocalDataBase.LocalDataBase.LocalPlayer))
        {
            switch (attribute.type)
            {
                case 1:
                    healthLabel.Text = AttributeTextHelper.GetAttributeStringByType(attribute.type, attribute.value);
                    break;

                case 5:
                    attackLabel.Text = AttributeTextHelper.GetAttributeStringByType(attribute.type, attribute.value);
                    break;

                case 6:
                    defenceLabel.Text = AttributeTextHelper.GetAttributeStringByType(attribute.type, attribute.value);
                    break;
            }
        }

        avatarTotalWorth.Text = AvatarStats.GetTotalWorth(avatar).ToString();
    }

    /// <summary>
    /// Highlights with easing, so the list scrolls only if the matching icon is clipped.
    /// </summary>
    public void HighlightAvatarIcon(int resId)
    {
        HighlightAvatarIconWithAnim(resId, true);
    }

    /// <summary>
    /// 让特定的列表项可见，并且选中
    /// </summary>
    /// <param name="resId"></param>
    /// <param name="EaseInOut"></param>
    public void HighlightAvatarIconWithAnim(int resId, bool EaseInOut)
    {
        // Every slot holding an avatar is selected or deselected by resource id. Empty and locked
        // slots keep their current state.
        for (int i = 0; i < avatarIconList.Count; ++i)
        {
            UIListItemContainer avatarItem = avatarIconList.GetItem(i) as UIListItemContainer;
            UIElemLineUpAvatar element = (UIElemLineUpAvatar)avatarItem.Data;
            if (element == null)
            {
                continue;
            }

            Avatar avatarInConfig = element.avatarIcon.Data as Avatar;
            if (avatarInConfig == null)
            {
                continue;
            }

            if (avatarInConfig.ResourceId == resId)
            {
                element.SetSelected(true);

                if (EaseInOut)
                {
                    if (element.avatarIcon.GetComponent<UIButton>().Clipped)
                    {
                        avatarIconList.ScrollToItem(i, 0.3f, UIAlignment.AnchorType.Left);
                    }
                }
                else
                {
                    // Without easing, the list jumps at once (0 seconds) to the matching slot,
                    // even if it was already visible.
                    avatarIconList.ScrollToItem(i, 0.0f, UIAlignment.AnchorType.Left);
                }
            }
            else
            {
                element.SetSelected(false);
            }
        }
    }

    /// <summary>
    /// 武将头像点击事件
    /// </summary>
    /// <param name="btn"></param>
    private void OnAvatarIconClick(UIButton btn)
    {
        // The button's Data is the UIElemAssetIcon, and its Data is the Avatar. The panel leaves
        // cheer mode first, so the lineup view is shown before the selection changes.
        EnableCheerAvatar(false);
        UIElemAssetIcon assetIcon = btn.Data as UIElemAssetIcon;
        Avatar selectAvatar = assetIcon.Data as Avatar;
        IsOpenTipShow(false, false, selectAvatar.ResourceId);

        SetSelectedAvatar(selectAvatar);
        cameraTranslate.CameraTranslateToAnim(selectAvatar.ResourceId);
    }

    private void OnAppearanceClick(UIButton btn)
    {
        // This handler reads the Avatar straight from the button's Data and not through a
        // UIElemAssetIcon.
        Avatar avatarInfo = btn.Data as Avatar;

        SysUIEnv.UIManager.ShowUIModule(
            _UIType.UIDlgAvatarBreakthroughAppearance,
            avatarInfo,
            true,
            false,
            false,
            true,
            null,
            false,
            true);
    }

    private void OnLineUpBtnClick(UIButton btn)
    {
        //弹出我是武将的排兵布阵界面
        SysUIEnv.UIManager.ShowUIModule(typeof(UIDlgLineUpAvatars));
    }

    /// <summary>
    /// 切换武将装备
    /// </summary>
    /// <param name="btn"></param>
    private void OnChangeWeaponEquipmentClick(UIButton btn)
    {
        OnChangeEquipment(btn, 1);
    }

    private void OnChangeArmorEquipmentClick(UIButton btn)
    {
        OnChangeEquipment(btn, 2);
    }

    private void OnChangeOrnamentEquipmentClick(UIButton btn)
    {
        OnChangeEquipment(btn, 3);
    }

    /// <summary>
    /// A filled slot opens the equipment info dialog. An empty slot opens storage for the selected
    /// avatar's guid and this slot type, so that branch needs selectedAvatarData to be set.
    /// </summary>
    private void OnChangeEquipment(UIButton btn, int type)
    {
        UIElemAssetIcon assetIcon = btn.Data as UIElemAssetIcon; 
        Equipment equipment = assetIcon.Data as Equipment;
        if (equipment != null)
        {
            SysUIEnv.UIManager.ShowUIModule(
                _UIType.UIDlgEquipmentInfo,
                equipment,
                true,
                false,
                false,
                true,
                null,
                true,
                true);
        }
        else
        {
            //显示仓库界面
            SysUIEnv.UIManager.ShowUIModule(_UIType.UIDlgAvatarEquipmentStorage, null, selectedAvatarData.Guid, type);
        }
    }

    /// <summary>
    /// An empty gift slot does nothing when clicked.
    /// </summary>
    private void OnChangeActiveSkillClick(UIButton btn)
    {
        UIElemAssetIcon assetIcon = btn.Data as UIElemAssetIcon;
        Skill skill = assetIcon.Data as Skill;
        if (skill != null)
        {
            SysUIEnv.UIManager.ShowUIModule(
                _UIType.UIDlgSkillInfo,
                skill,
                false,
                true,
                false,
                false,
                null,
                0);
        }
    }

    private void OnChangePassiveTopSkillClick(UIButton btn)
    {
        OnChangeAvatarSkill(btn, 0);
    }

    private void OnChangePassiveMidSkillClick(UIButton btn)
    {
        OnChangeAvatarSkill(btn, 1);
    }

    private void OnChangePassiveBotSkillClick(UIButton btn)
    {
        OnChangeAvatarSkill(btn, 2);
    }

    /// <summary>
    /// skillSlotIndex is 0, 1 or 2 for the top, middle and bottom buttons. It is passed to the
    /// dialog so the chosen skill can return to the same slot.
    /// </summary>
    private void OnChangeAvatarSkill(UIButton btn, int skillSlotIndex)
    {
        if (selectedAvatarData == null)
        {
            return;
        }
        UIElemAssetIcon assetIcon = btn.Data as UIElemAssetIcon;
        Skill skill = assetIcon.Data as Skill;
        if (skill != null)
        {
            SysUIEnv.UIManager.ShowUIModule(
                _UIType.UIDlgSkillInfo,
                skill,
                true,
                false,
                false,
                true,
                null,
                skillSlotIndex);
        }
        else
        {
            // Reached only when skill is null, so the storage dialog receives a null skill
            // together with the slot index.
            SysUIEnv.UIManager.ShowUIModule(_UIType.UIDlgAvatarSkillStorage, selectedAvatarData, skill, skillSlotIndex);   
        }
    }

    /// <summary>
    /// 武将属性按钮回调函数
    /// </summary>
    /// <param name="btn"></param>
    private void OnAvatarDetailClick(UIButton btn)
    {
        // The attribute list is computed here and passed to the tip, not read from the labels.
        Avatar avatarInfo = btn.Data as Avatar;
        SysUIEnv.UIManager.ShowUIModule(typeof(UIDlgAttributeDetailTip), AttributeSource.CalculateAvatarAttributeValue(avatarInfo, SysLocalDataBase.LocalDataBase.LocalPlayer));
    }

    /// <summary>
    /// 点击未开放的位置，显示开放等级
    /// </summary>
    /// <param name="btn"></param>
    private void OnOpenLvTipShow(UIButton btn)
    {
        UIElemAssetIcon assetIcon = btn.Data as UIElemAssetIcon;
        // For locked slots the icon's Data must be a boxed int slot index. That index picks the
        // required level from positionOpenRequireLevels.
        int index = (int)assetIcon.Data;
        int requireLevel = ConfigDatabase.DefaultCfg.AvatarConfig.positionOpenRequireLevels[index].requirePlayerLevel;
        SysUIEnv.UIManager.ShowUIModule(typeof(UIPnlTipFlow), LocalText.GetText("UIPnlSlotCantOpen_Text", requireLevel));
    }

    /// <summary>
    /// 设置指定位置的被动技能
    /// </summary>
    public void SetPassiveSkill(Skill skill, int index)
    {
        UIElemAssetIcon skillIcon = null;
        switch (index)
        {
            case 0:
                skillIcon = passiveSkillBtnTop;
                break;

            case 1:
                skillIcon = passiveSkillBtnMid;
                break;

            case 2:
                skillIcon = passiveSkillBtnBot;
                break;
        }

        if (skillIcon != null)
        {
            SetSkillIcon(skillIcon, skill, UIElemTemplate.Inst.iconBorderTemplate.iconBgBtn);
        }

        UpdateAvatarAttributes(selectedAvatarData);
    }

    /// <summary>
    /// 设置装备到对应的装备位
    /// </summary>
    public void SetEquipmentSlot(Equipment equipment)
    {
        // The slot is chosen from the configured equipment type. A type outside 1 to 3 changes no
        // icon, but the attributes are still recomputed.
        switch (ConfigDatabase.DefaultCfg.EquipmentConfig.GetEquipmentById(equipment.ResourceId).type)
        {
            case 1:
                SetEquipmentIcon(weaponBtn, equipment, UIElemTemplate.Inst.iconBorderTemplate.iconBgBtn, 1);
                break;

            case 2:
                SetEquipmentIcon(armorBtn, equipment, UIElemTemplate.Inst.iconBorderTemplate.iconBgBtn, 2);
                break;

            case 3:
                SetEquipmentIcon(ornamentBtn, equipment, UIElemTemplate.Inst.iconBorderTemplate.iconBgBtn, 3);
                break;
        }

        UpdateAvatarAttributes(selectedAvatarData);
    }

    /// <summary>
    /// 点击武将+号武将显示武将列表
    /// </summary>
    /// <param name="btn"></param>
    private void OnAddLineupAvatarClick(UIButton btn)
    {
        // Leaves cheer mode, then remembers the clicked slot so UpdateAvatarSelectedInfo can fill
        // it after the avatar is chosen.
        EnableCheerAvatar(false);

        UIElemAssetIcon assetIcon = btn.Data as UIElemAssetIcon;
        int index = (int)assetIcon.Data;
        // An index past the end of the list leaves avatarItemToAdd as it was.
        if (index < avatarIconList.Count)
        {
            avatarItemToAdd = avatarIconList.GetItem(index).Data as UIElemLineUpAvatar;
        }
        SysUIEnv.UIManager.ShowUIModule(_UIType.UIDlgGetNewAvatar, GetAvatarMaxLimit());
    }

    /// <summary>
    /// 打开布阵界面是的武将上限
    /// </summary>
    private int GetAvatarMaxLimit()
    {
        // Returns the first battle position that no owned avatar occupies, scanning row by row; it
        // is not a count. For example, if cells (0,0) and (0,1) are taken in a grid with 3
        // columns, it returns ComposeBattlePosition(0, 2). It returns -1 when every cell is taken.
        List<int> positionList = new List<int>();

        List<Avatar> avatarList = AttributeSource.GetPlayerAvatarList(SysLocalDataBase.LocalDataBase.LocalPlayer);
        foreach (Avatar avatar in avatarList)
        {
            positionList.Add(avatar.BattlePosition);
        }
        
        for (int row = 0; row < ConfigDatabase.DefaultCfg.GameConfig.maxRowInFormationCanUse; row++)
        {
            for (int column = 0; column < ConfigDatabase.DefaultCfg.GameConfig.maxColumnInFormation; column++)
            {
                int battlePosition = Avatar.ComposeBattlePosition(row, column);
                if (positionList.Contains(battlePosition) == false)
                {
                    return battlePosition;
                }
            }
        }

        return -1;
    }

    /// <summary>
    /// 根据战位的数据获取需要隐藏精英武将的坐标
    /// </summary>
    /// <param name="battlepos"></param>
    /// <returns></returns>
    private int GetChosenBattlePosition(int battlepos)
    {
        // The counter runs in the same row-major order as the grid, so the result is row times the
        // column count plus column. For example, with 3 columns, row 1 column 2 gives 5.
        int battlePosIndex = 0;
        for (int row = 0; row < ConfigDatabase.DefaultCfg.GameConfig.maxRowInFormationCanUse; row++)
        {
            for (int column = 0; column < ConfigDatabase.DefaultCfg.GameConfig.maxColumnInFormation; column++)
            {
                if (battlepos == Avatar.ComposeBattlePosition(row, column))
                {
                    return battlePosIndex;
                }
                ++battlePosIndex;
            }
        }

        return -1;
    }

    /// <summary>
    /// 显示武将合击
    /// </summary>
    /// <param name="avatar"></param>
    private void UpdateAvatarAssembleInfo(Avatar avatar)
    {
        // The old items are cleared first so that items from the previous avatar do not stay in
        // the list.
        ClearAssembleInfo();

        List<AvatarConfig.AssembleSetting> assembleSettingLst = ConfigDatabase.DefaultCfg.AvatarConfig.GetAvatarById(avatar.ResourceId).assembleSettings;
        foreach (AvatarConfig.AssembleSetting assembleSetting in assembleSettingLst)
        {
            // Allocates one list item for each assemble setting of the avatar's configuration.
            UIListItemContainer assembleItem = avatarAssembleObjPool.AllocateItem().GetComponent<UIListItemContainer>();

            UIElemAvatarAssemble element = assembleItem.gameObject.GetComponent<UIElemAvatarAssemble>();
            element.ShowAssemble(assembleSetting, avatar, SysLocalDataBase.LocalDataBase.LocalPlayer);

            assembleItem.Data = element;
            avatarAssembelList.InsertItem(assembleItem);
        }
    }
#endregion
#endregion

    #region 激励武将，武将武将商店入口
    /// <summary>
    /// 点击添加激励武将
    /// </summary>
    /// <param name="btn"></param>
    private void OnAddCheerAvatarClick(UIButton btn)
    {
        UIElemAssetIcon assetIcon = btn.Data as UIElemAssetIcon;
        // For an empty cheer position, ShowCheerAvatarList stores the position index in the icon's
        // Data.
        int index = (int)assetIcon.Data;
        SysUIEnv.UIManager.ShowUIModule(typeof(UIPnlSelectAvatarList), index, true);
    }

    /// <summary>
    /// 点击激励武将
    /// </summary>
    /// <param name="btn"></param>
    private void OnChangeCheerAvatarClick(UIButton btn)
    {
        UIElemAssetIcon assetIcon = btn.Data as UIElemAssetIcon;
        // Filled cheer positions carry the Avatar in Data. Any other Data gives null, and the
        // click is ignored.
        Avatar avatar = assetIcon.Data as Avatar;
        if (avatar == null)
        {
            return;
        }

        SysUIEnv.UIManager.ShowUIModule(
            typeof(UIPnlAvatarInfo),
            avatar,
            true,
            false,
            false,
            true,
            null,
            true,
            true);
    }
    #endregion

    #region 激励武将相关
    private bool isEncourageActived
    {
        get
        {
            // Compared on every read, so the value changes as soon as the player reaches the level
            // required by open function 17.
            return ConfigDatabase.DefaultCfg.LevelConfig.GetPlayerLevelByOpenFunciton(17) <= SysLocalDataBase.LocalDataBase.LocalPlayer.LevelAttrib.Level;
        }
    }

    /// <summary>
    /// 播放激励位置开启特效
    /// </summary>
    public void PlayCheerPosOpenEffect(bool isActive, int index)
    {
        if (isActive)
        {
            // The open effect plays only when isActive is true. The cheer view is rebuilt in
            // either case.
            GameObject effectObj = avatarCheeredEffectPool.AllocateItem();
            ObjectUtility.SetParent(encourageOpenPosList[index].gameObject, effectObj);
            FXController fxController = effectObj.GetComponent<FXController>();
            if (fxController != null)
            {
                fxController.Start();
            }
        }

        ShowCheerAvatarList();
    }

    /// <summary>
    /// 设置激活激励位置完成
    /// </summary>
    public void ShowCheerActivateSuccess(bool isActive, int index)
    {
        // The success tip is shown before the effect and the view refresh.
        SysUIEnv.UIManager.ShowUIModule(typeof(UIPnlTipFlow), LocalText.GetText("UIPnlAvatar_Cheer_Pos_Activate_Success"));

        PlayCheerPosOpenEffect(isActive, index);
    }

    /// <summary>
    /// 更新激励武将
    /// </summary>
    private void ShowCheerAvatarList()
    {
        // Switches the six detail buttons to their cheer-mode handlers and labels before the
        // positions are filled.
        SetState(true);

        foreach (UIButton btn in encourageClosePosList)
        {
            // IndexOf returns the first match, so each button must appear in its list only once to
            // get its own index.
            btn.Data = encourageClosePosList.IndexOf(btn);
        }
        foreach (UIButton btn in encourageOpenPosList)
        {
            btn.Data = encourageOpenPosList.IndexOf(btn);
        }

        Dictionary<int, Avatar> cheerAvatarDict = AttributeSource.GetCheerAvatarList(SysLocalDataBase.LocalDataBase.LocalPlayer);

        // 设置已激活位置的武将显示
        for (int i = 0; i < encourageAvatarList.Count; ++i)
        {
            Avatar avatar = null;
            if (cheerAvatarDict.TryGetValue(i, out avatar))
            {
                encourageAvatarList[i].SetData(avatar);
                encourageAvatarList[i].Data = avatar;
                encourageAvatarList[i].SetIcon(this, "OnChangeCheerAvatarClick");
                encourageClosePosList[i].gameObject.SetActive(false);
                encourageOpenPosList[i].gameObject.SetActive(true);
            }
            else
            {
                encourageClosePosList[i].gameObject.SetActive(true);
                encourageOpenPosList[i].gameObject.SetActive(false);
                encourageAvatarList[i].SetIcon(UIElemTemplate.Inst.iconBorderTemplate.iconBgBtn, null);
            }
        }

        // 设置未激活武将显示
        int cheerActiveMaxNum = ConfigDatabase.DefaultCfg.AvatarConfig.GetCheerMaxNum(
            SysLocalDataBase.LocalDataBase.LocalPlayer.LevelAttrib.Level,
            SysLocalDataBase.LocalDataBase.LocalPlayer.VipLevel);

        // Empty positions store their index in Data. Positions up to ActiveCheerPosition inclusive
        // can take an avatar, those below the level- and VIP-based maximum can be activated, and
        // the rest are locked. For example, with ActiveCheerPosition 1, a maximum of 4 and 6
        // positions: 0-1 add, 2-3 activate, 4-5 locked.
        for (int i = 0; i < encourageAvatarList.Count; i++)
        {
            Avatar avatar = null;
            if (cheerAvatarDict.TryGetValue(i, out avatar))
            {
                cheerActivedEffect[i].SetActive(true);
                continue;
            }

            cheerActivedEffect[i].SetActive(false);
            encourageAvatarList[i].Data = i;

            if (i < SysLocalDataBase.LocalDataBase.LocalPlayer.ActiveCheerPosition + 1)
            {
                encourageAvatarList[i].SetIcon(this, "OnAddCheerAvatarClick");
            }
            else if (i < cheerActiveMaxNum)
            {
                encourageAvatarList[i].SetIcon(this, "OnActiveCheerPosClick");
            }
            else
            {
                encourageAvatarList[i].SetIcon(this, "OnCanNotActiveCheerPosClick");
            }
        }

        // 设置激励武将的属性
        UIElemTemplate.Inst.UpdateCenterTitleLabelText(encourageHP, 1, "0");
        UIElemTemplate.Inst.UpdateCenterTitleLabelText(encourageAP, 5, "0");
        UIElemTemplate.Inst.UpdateCenterTitleLabelText(encourageDP, 6, "0");
        foreach (var kv in AttributeSource.GetCheeredAttribute(SysLocalDataBase.LocalDataBase.LocalPlayer))
        {
            string text = AttributeTextHelper.GetAttributeStringByType(kv.Key, kv.Value);
            switch (kv.Key)
            {
                case 1:
                    encourageHP.Text = text;
                    break;

                case 5:
                    encourageAP.Text = text;
                    break;

                case 6:
                    encourageDP.Text = text;
                    break;
            }
        }
    }

    /// <summary>
    /// 进入激励武将界面
    /// </summary>
    /// <param name="btn"></param>
    private void OnEncourageAvatarIconClick(UIButton btn)
    {
        // Enters cheer mode and marks the last list item, which is the cheer entry, as selected.
        EnableCheerAvatar(true);
        IsOpenTipShow(true, false);
    }

    /// <summary>
    /// 不可激活激励位置
    /// </summary>
    /// <param name="btn"></param>
    private void OnCanNotActiveCheerPosClick(UIButton btn)
    {
        UIElemAssetIcon assetIcon = btn.Data as UIElemAssetIcon;
        int index = (int)assetIcon.Data;
        
        string text = string.Empty;
        // For a position that can open, the tip gives its required player and VIP levels.
        // Otherwise the tip says the position is closed and shows its localized index.
        if (ConfigDatabase.DefaultCfg.AvatarConfig.GetCheerPosition(index).isOpen)
        {            
            text = LocalText.GetText("UIPnlAvatar_Cheer_ActiveCondition", ConfigDatabase.DefaultCfg.AvatarConfig.GetCheerPosition(index).requirePlayerLevel, ConfigDatabase.DefaultCfg.AvatarConfig.GetCheerPosition(index).requireVipLevel);
        }
        else
        {            
            text = LocalText.GetText("UIDlgMessage_Title_CheerPosClosed", AttributeTextHelper.GetLocalNumber100(index));
        }

        SysUIEnv.UIManager.ShowUIModule(typeof(UIPnlTipFlow), text);
    }

    /// <summary>
    /// 进入激励武将详细显示界面
    /// </summary>
    private void OnEncourageDetailClick(UIButton btn)
    {
        // With no cheered avatars, only a tip is shown and the detail dialog does not open.
        if (AttributeSource.GetCheerAvatarList(SysLocalDataBase.LocalDataBase.LocalPlayer).Count == 0)
        {
            SysUIEnv.UIManager.ShowUIModule(typeof(UIPnlTipFlow), LocalText.GetText("UIPnlTipFlow_Tip_NoAvatarCheered"));
            return;
        }

        //显示最终属性对话框
        SysUIEnv.UIManager.ShowUIModule(typeof(UIDlgAvatarCheerDetail));
    }

    /// <summary>
    /// 是否显示激励武将，状态的统一出口
    /// </summary>
    private void EnableCheerAvatar(bool isEncourage)
    {
        EnableCheerAvatar(isEncourage, true);
    }

    private void EnableCheerAvatar(bool isEncourage, bool isUpdateTrans)
    {
        //没有激活激励功能的时候统一显示武将信息       
        isEncourage = isEncourage && isEncourageActived;

        isCheerAvatarShow = isEncourage;

        if (isUpdateTrans )
        {
            // This check runs before lineUpAvatarUIRoot is switched below, so activeInHierarchy
            // still shows the previous mode. The camera returns to the selected avatar only when
            // leaving cheer mode.
            if ( !this.lineUpAvatarUIRoot.activeInHierarchy && !isEncourage && selectedAvatarData != null )
            {
                cameraTranslate.CameraTranslateToAnim( selectedAvatarData.ResourceId );
            }
        }

        lineUpAvatarUIRoot.SetActive(!isEncourage);
        encourageAvatarUIRoot.SetActive(isEncourage);
        avatarDetailListBtn.SetVisible(isEncourage);

        if (!isEncourage)
        {
            // Puts the six buttons back on their equipment and skill handlers. It also sets the
            // open or closed marker of each cheer position to match its current occupant.
            SetState(false);
            Dictionary<int, Avatar> cheerAvatar = AttributeSource.GetCheerAvatarList(SysLocalDataBase.LocalDataBase.LocalPlayer);
            for (int i = 0; i < encourageAvatarList.Count; ++i)
            {
                Avatar avatar = null;
                if (cheerAvatar.TryGetValue(i, out avatar))
                {
                    encourageClosePosList[i].gameObject.SetActive(false);
                    encourageOpenPosList[i].gameObject.SetActive(true);
                }
                else
                {
                    encourageClosePosList[i].gameObject.SetActive(true);
                    encourageOpenPosList[i].gameObject.SetActive(false);
                }
            }

            cameraTranslate.FocusOnCenterAvatar();
        }
        else
        {
            ShowCheerAvatarList();

            //如果连线界面不显示，则链接的镜头要需要变化
            if (isUpdateTrans)
            {
                // MoveToLinkRange runs only when the camera is allowed to change.
                cameraTranslate.MoveToLinkRange();
            }
        }
    }

    /// <summary>
    /// 恢复或者哦改变按钮为功能切换的按钮
    /// </summary>
    /// <param name="state"></param>
    private void SetState(bool state)
    {
        // In cheer mode all six buttons share one handler. Their labels run First to Sixth in the
        // order top, weapon, middle, armor, bottom, ornament.
        passiveSkillBtnTop.SetIcon(this, state ? "OnEncourageAvatarClick" : "OnChangePassiveTopSkillClick");
        passiveSkillBtnMid.SetIcon(this, state ? "OnEncourageAvatarClick" : "OnChangePassiveMidSkillClick");
        passiveSkillBtnBot.SetIcon(this, state ? "OnEncourageAvatarClick" : "OnChangePassiveBotSkillClick");
        weaponBtn.SetIcon(this, state ? "OnEncourageAvatarClick" : "OnChangeWeaponEquipmentClick");
        armorBtn.SetIcon(this, state ? "OnEncourageAvatarClick" : "OnChangeArmorEquipmentClick");
        ornamentBtn.SetIcon(this, state ? "OnEncourageAvatarClick" : "OnChangeOrnamentEquipmentClick");

        passiveSkillBtnTop.emptyLabel.Text = LocalText.GetText(state ? "UIPnlAvatar_Label_First" : "EmptyIcon_PassiveSkill");
        passiveSkillBtnMid.emptyLabel.Text = LocalText.GetText(state ? "UIPnlAvatar_Label_Third" : "EmptyIcon_PassiveSkill");
        passiveSkillBtnBot.emptyLabel.Text = LocalText.GetText(state ? "UIPnlAvatar_Label_Fifth" : "EmptyIcon_PassiveSkill");
        weaponBtn.emptyLabel.Text = LocalText.GetText(state ? "UIPnlAvatar_Label_Second" : "EmptyIcon_Weapon");
        armorBtn.emptyLabel.Text = LocalText.GetText(state ? "UIPnlAvatar_Label_Fourth" : "EmptyIcon_Armor");
        ornamentBtn.emptyLabel.Text = LocalText.GetText(state ? "UIPnlAvatar_Label_Sixth" : "EmptyIcon_Ornament");

        Player player = SysLocalDataBase.LocalDataBase.LocalPlayer;

        // Every cheer name is reset to the default color before any matching ones are highlighted
        // again below.
        foreach (UIElemAssetIcon item in encourageAvatarList)
        {
            encourageAvatarList[encourageAvatarList.IndexOf(item)].assetNameLabel.ChangeFontColor(ColorTags.ColorFont);
        }

        // 跳走出来的条件判断
        if (!state)
        {
            return;
        }

        //检查最新的激励武将 
        List<Avatar> cheerAvatar = AttributeSource.GetCheerAvatars(player);

        // For each owned avatar's assemble setting that passes its check, the code collects the
        // values of the passing type-1 requirements. Cheered avatars whose resource id is among
        // those values get the working font color.
        List<int> avatarConditions = AttributeSource.GetGlobalAvatarCondition(player);

        foreach (Avatar avatar in AttributeSource.GetPlayerAvatarList(player))
        {
            var avatarAttributes = AttributeSource.GetAvatarAttribute(avatar, player);
            foreach (AvatarConfig.AssembleSetting assemble in ConfigDatabase.DefaultCfg.AvatarConfig.GetAvatarById(avatar.ResourceId).assembleSettings)
            {
                if (!ConfigDatabase.DefaultCfg.AttributeCalculator.CheckAvatarAssemble(assemble, avatarAttributes, avatarConditions))
                {
                    continue;
                }

                List<int> agreeableIncomingAvatarId = new List<int>();
                foreach (AvatarConfig.AssembleSetting.Requirement requirement in assemble.requirements)
                {
                    if (requirement.type != 1)
                    {
                        //根据名将列表判断，过滤其他条件
                        continue;
                    }
                    if (!ConfigDatabase.DefaultCfg.AttributeCalculator.CheckAvatarAssemble(requirement, avatarAttributes, avatarConditions))
                    {
                        continue;
                    }
                    if (!agreeableIncomingAvatarId.Contains(requirement.value))
                    {
                        agreeableIncomingAvatarId.Add(requirement.value);
                    }
                }
                
                foreach (Avatar need in cheerAvatar)
                {
                    if (agreeableIncomingAvatarId.Contains(need.ResourceId))
                    {
                        // CheerPosition must be a valid index into encourageAvatarList.
                        encourageAvatarList[need.CheerPosition].assetNameLabel.ChangeFontColor(ColorTags.ColorFontWork);
                    }
                }
            }
        }
    }
#endregion

#region 滚动条

    /// <summary>
    /// 特效控制
    /// </summary>
    void Update()
    {
        // Runs every frame. It returns early if the camera helper or its scroller is missing.
        if (cameraTranslate == null || cameraTranslate.scroller == null)
        {
            return;
        }

        Vector2 now = cameraTranslate.scroller.scrollValue;

        // When the horizontal scroll has not changed, renderers are turned back on if the scroller
        // is touched. oldScrollValue is not updated here.
        if (Mathf.Approximately(now.x, cameraTranslate.oldScrollValue.x))
        {
            if (cameraTranslate.scroller.isTouched)
            {
                for (int i = 0; i < particleEffects.Count; ++i)
                {
                    particleEffects[i].renderer.enabled = true;
                }
            }
            return;
        }

        // While the scroller changes row or is touched during movement, the particle renderers are
        // hidden. Once movement stops they are shown again.
        if (cameraTranslate.scroller.changedSomeRow || cameraTranslate.scroller.isTouched)
        {
            for (int i = 0; i < particleEffects.Count; ++i)
            {
                particleEffects[i].renderer.enabled = false;
            }
        }
        else
        {
            for (int i = 0; i < particleEffects.Count; ++i)
            {
                particleEffects[i].renderer.enabled = true;
            }
        }
    }

#endregion

#region 新手引导
    /// <summary>
    /// 设置新手引导用到的显示方式
    /// </summary>
    /// <returns></returns>
    public IEnumerator SetCombatFailGuidUI()
    {
        // Needs combatFailGuidData, which OnShow sets from its first argument. The position values
        // come from the tutorial's open-module action.
        TutorialConfig.Action guideAction = ConfigDatabase.DefaultCfg.TutorialConfig.OpenModuleAction;
        
        GameObject guideMask = SysUIEnv.UIManager.GetGuideManager().GetGuideMask();
        
        //获取要触发的武将数-1的坐标
        List<Avatar> avatarList = AttributeSource.GetPlayerAvatarList(SysLocalDataBase.LocalDataBase.LocalPlayer);
        UIListItemContainer avatarListItem = null;
        Avatar avatar = null;
        int i = 0;
        // Looks for the avatar at the guide's battle position. It takes the list item at the same
        // index i in GetPlayerAvatarList's order, or falls back to item 0 when none matches.
        while (i < avatarList.Count)
        {
            avatar = avatarList[i];
            if (avatar != null)
            {
                //判断战位坐标
                if (avatar.BattlePosition == combatFailGuidData.guideAvatarPosition)
                {
                    avatarListItem = avatarIconList.GetItem(i) as UIListItemContainer;
                    break;
                }
            }

            i++;
        }

        if (avatarListItem !=  null)
        {
            guideMask.transform.parent = avatarListItem.transform;
        }
        else
        {
            guideMask.transform.parent = (avatarIconList.GetItem(0) as UIListItemContainer).transform;
        }

        guideMask.transform.localPosition = new Vector3(guideAction.value, guideAction.value1, guideAction.value2);
        GameObject targetObj = guideMask.transform.GetChild(1).gameObject;
        Vector2 textureSize = targetObj.GetComponent<UITextureFitSize>().textureSize;
        // Scales the mask's second child to one list cell. For example, a 100-pixel cell with a
        // 200-pixel texture gives a scale of 0.5.
        targetObj.transform.localScale = new Vector3(avatarIconList.cellWidth / textureSize.x, avatarIconList.cellHeight / textureSize.y);

        //剧情引导，点击武将自动点击阵法
        SysUIEnv.UIManager.GetGuideManager().IsInGuidingProcess(TutorialStage.FightInStoryAvatarPosition);

        // Yields once, so the method runs as a coroutine step.
        yield return null;
    }
#endregion

#region footPrint
    /// <summary>
    /// 打开阵法界面时，自动显示最后随机武者界面显示的武将
    /// </summary>
    private void ShowLastRandAvatarIcon()
    {
        // Does nothing when the dynamic value is absent or 0.
        if (SysLocalDataBase.LocalDataBase.LocalPlayer.ClientDynamicValue.ContainerValue(TypeNameContainer<_ClientDynamicValueType>.GetNameByType(3)) == false)
        {
            return;
        }

        int lastRandAvatarResId = SysLocalDataBase.LocalDataBase.LocalPlayer.ClientDynamicValue.GetValue(TypeNameContainer<_ClientDynamicValueType>.GetNameByType(3));
        if (lastRandAvatarResId == 0)
        {
            return;
        }

        UIListItemContainer avatarItem = SearchItemContainerByResId(lastRandAvatarResId);
        if (avatarItem != null)
        {
            FocusOnAvatar((avatarItem.Data as UIElemLineUpAvatar).avatarIcon.Data as Avatar);
        }
    }

    /// <summary>
    /// 更新武将阵型信息
    /// </summary>
    /// <param name="avatar"></param>
    private void FocusOnAvatar(Avatar avatar)
    {
        // Same steps as a slot click, but the list jumps to the avatar without easing.
        EnableCheerAvatar(false);
        IsOpenTipShow(false, false, avatar.ResourceId);
        SetSelectedAvatar(avatar);
        HighlightAvatarIconWithAnim(avatar.ResourceId, false);
        cameraTranslate.CameraTranslateToAnim(avatar.ResourceId);
    }

    /// <summary>
    /// foot功能找到指定的列表项容器
    /// </summary>
    /// <param name="guid"></param>
    /// <returns></returns>
    private UIListItemContainer SearchItemContainer(string guid)
    {
        // Returns the first slot whose avatar has the given guid, or null.
        for (int i = 0; i < avatarIconList.Count; ++i)
        {
            UIListItemContainer userAvatarItem = avatarIconList.GetItem(i) as UIListItemContainer;

            UIElemLineUpAvatar userElement = (UIElemLineUpAvatar)userAvatarItem.Data;
            if (userElement == null)
            {
                continue;
            }

            Avatar avatar = userElement.avatarIcon.Data as Avatar;
            if (avatar == null)
            {
                continue;
            }

            if (avatar.Guid.Equals(guid))
            {
                return userAvatarItem;
            }
        }
        return null;
    }

    /// <summary>
    /// foot功能找到指定的列表项容器
    /// </summary>
    /// <param name="id"></param>
    private UIListItemContainer SearchItemContainerByResId(int id)
    {
        // Returns the first slot whose avatar has the given resource id, or null.
        for (int i = 0; i < avatarIconList.Count; ++i)
        {
            UIListItemContainer userAvatarItem = avatarIconList.GetItem(i) as UIListItemContainer;
            
            UIElemLineUpAvatar userElement = (UIElemLineUpAvatar)userAvatarItem.Data;
            if (userElement == null)
            {
                continue;
            }

            Avatar avatar = userElement.avatarIcon.Data as Avatar;
            if (avatar == null)
            {
                continue;
            }

            if (avatar.ResourceId == id)
            {
                return userAvatarItem;
            }
        }
        return null;
    }

    /// <summary>
    /// 布阵的时候给tip使用让，武将按照新的位置重新排序
    /// </summary>
    public void ResortLineUp()
    {
        // Avatars in slots are split by battle position: negative ones give atBlockguids, others
        // give usedguids. Owned avatars not in usedguids are then paired by index with
        // atBlockguids, and each one replaces the slot of its pair through
        // UpdateLineUpAvatarByGuid.
        List<Avatar> avatarList = AttributeSource.GetPlayerAvatarList(SysLocalDataBase.LocalDataBase.LocalPlayer);
        List<string> atBlockguids = new List<string>();

        List<string> usedguids = new List<string>();
        List<Avatar> list2 = new List<Avatar>();

        for (int i = 0; i < avatarIconList.Count; ++i)
        {
            UIListItemContainer item = avatarIconList.GetItem(i) as UIListItemContainer;
            UIElemLineUpAvatar element = (UIElemLineUpAvatar)item.Data;
            if (element == null)
            {
                continue;
            }
            Avatar avatar = element.avatarIcon.Data as Avatar;
            if (avatar == null)
            {
                continue;
            }
            if (avatar.BattlePosition < 0)
            {
                atBlockguids.Add(avatar.Guid);
            }
            else
            {
                usedguids.Add(avatar.Guid);
            }
        }

        foreach (Avatar a in avatarList)
        {
            if (usedguids.Contains(a.Guid) == false)
            {
                list2.Add(a);
            }
        }

        for (int i = 0; i < list2.Count; ++i)
        {
            UpdateLineUpAvatarByGuid(list2[i], atBlockguids[i]);
        }

        // After the swaps, the panel leaves cheer mode and selects the first avatar in sorted
        // order, so the list must not be empty. RefreshLineUpIcons then rebinds every slot.
        avatarList.Sort(AvatarComparer.CompareAvatar);
        EnableCheerAvatar(false);

        IsOpenTipShow(false, false, avatarList[0].ResourceId);
        SetSelectedAvatar(avatarList[0]);
        cameraTranslate.CameraTranslateToAnim(avatarList[0].ResourceId);

        RefreshLineUpIcons();
    }
#endregion
}
