/*
 * Drives the avatar breakthrough tab for the avatar held in avatarLocalData. It shows the avatar's
 * header data, the ingot and same-avatar costs of the next breakthrough, and a selectable list of
 * duplicate avatars; the list is built by a named coroutine so it can be stopped and cleared on
 * every refresh or hide. The checked rows in avatarList are the only record of the selection:
 * GetSelectedAvatars reads them back to update labels, enforce the limit and build the
 * AvatarBreakthroughRequest GUID list. After a breakthrough, ShowBreakThroughResult swaps to a
 * before/after comparison panel, and OnOk rebuilds the normal view through ShowWindowByType.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using ClientServerCommon;
using GameCore;
using WeldaNix.ClientClass;
using AttributeCalculator = ClientServerCommon.AttributeCalculator;


public partial class UIPnlAvatarBreakThroughTab : UIModule
{
    /// <summary>
    /// Attribute type ids matched against the entries from
    /// AttributeSource.CalculateAvatarAttributeValue in FillAfterBreakThroughData; the switch there
    /// handles only these three, so any other attribute type is not shown in the result panel.
    /// </summary>
    private const int HealthTotalType = 1;
    private const int AttackTotalType = 5;
    private const int DefenseTotalType = 6;

    //通用致灵信息
    public SpriteText maxLevelLabel; //提示英雄到达最大突破等级
    public UIElemAssetIcon avatarIconBtn;
    public SpriteText avatarNameLabel;
    public SpriteText avatarQualityLabel;
    public SpriteText avatarWorthLabel;
    public SpriteText avatarBreakLvLabel;
    public SpriteText benefitLabel; //属性成长加成

    //突破界面
    public UnityEngine.GameObject breakThroughRoot;
    public SpriteText ingotCostLabel;   // 突破消耗仙晶
    public SpriteText ingotHaveLabel;    // 仙晶拥有数量
    public SpriteText cardCostLable; // 突破消耗致灵卡数量
    public SpriteText cardSelectabel;  // 已选择致灵数量
    public UIScrollList avatarList; // 卡牌显示列表
    public GameObjectPool avatarObjectPool;
    public SpriteText emptyTip; // 列表为空时显示的提示文字

    //突破结果界面
    public UnityEngine.GameObject breakThroughResultRoot;
    public SpriteText originalAvatarHealth;
    public SpriteText originalAvatarAttack;
    public SpriteText originalAvatarDefence;
    public SpriteText originalBreakLevel;
    public SpriteText originalAttributePoint; //属性点
    public SpriteText originalSkillLabel; //技能等级

    public SpriteText powerUpAvatarHealth;
    public SpriteText powerUpAvatarAttack;
    public SpriteText powerUpAvatarDefence;
    public SpriteText powerUpBreakLevel;
    public SpriteText powerUpAttributePoint;
    public SpriteText powerUpSkillLabel;

    /// <summary>
    /// The avatar every method here works on; it is dereferenced without null checks, so it must be
    /// assigned before ShowWindowByType, the click handlers or the label updates run.
    /// </summary>
    private Avatar avatarLocalData;

    public override void OnHide()
    {
        // Stops a fill that may still be running and empties the list, so rows and their checked
        // state are not kept while the tab is hidden.
        StopFillAvatarListCoroutine();

        base.OnHide();
    }

    private void UpdateCommonBreakThroughData()
    {
        avatarIconBtn.SetData(avatarLocalData);
        avatarNameLabel.Text = AttributeTextHelper.GetName(avatarLocalData.ResourceId);
        avatarQualityLabel.Text = LocalText.GetText("UIPnlAvatarBreakThroughTab_Label_Quality", AttributeTextHelper.GetLocalNumber100(AttributeTextHelper.GetAvatarQualityLevel(avatarLocalData.ResourceId)));
        avatarWorthLabel.Text = LocalText.GetText("UIPnlAvatarBreakThroughTab_Label_Score", AvatarStats.GetTotalWorth(avatarLocalData));
        avatarBreakLvLabel.Text = LocalText.GetText("UIPnlAvatarBreakThroughTab_Label_BreakLevel", AttributeTextHelper.GetLocalNumber100(avatarLocalData.BreakthoughtLevel));

        // At or above the configured maximum there is no next level to describe, so the benefit
        // text is blanked instead of being looked up.
        if (avatarLocalData.BreakthoughtLevel >= ConfigDatabase.DefaultCfg.AvatarConfig.GetAvatarById(avatarLocalData.ResourceId).maxBreakthroughCount)
        {
            benefitLabel.Text = string.Empty;
        }
        else
        {
            // The benefit shown is for the level that would be reached, e.g. at breakthrough level
            // 2 the factor comes from GetBreakthoughtByTimes(3).GetAttributeFactor(3); a missing
            // setting for the quality level leaves the label empty.
            int nextBreakLevel = avatarLocalData.BreakthoughtLevel + 1;
            BreakthroughSetting breakthroughSetting = ConfigDatabase.DefaultCfg.AvatarConfig.GetBreakThroughSettingByQualityLevel(AttributeTextHelper.GetAvatarQualityLevel(avatarLocalData.ResourceId));
            benefitLabel.Text = breakthroughSetting == null ? string.Empty : LocalText.GetText("Benifit_Attribute", LocalText.FloatToString(breakthroughSetting.GetBreakthoughtByTimes(nextBreakLevel).GetAttributeFactor(nextBreakLevel)));
        }
    }

    private void ShowWindowByType()
    {
        UpdateCommonBreakThroughData();
        // The result panel is always hidden here, so this method also returns the tab from the
        // result view to the normal view.
        breakThroughResultRoot.SetActive(false);

        // Stops and clears any earlier fill before a new one can start, so rows from two fills
        // never mix in the list.
        StopFillAvatarListCoroutine();

        if (avatarLocalData.BreakthoughtLevel >= ConfigDatabase.DefaultCfg.AvatarConfig.GetAvatarById(avatarLocalData.ResourceId).maxBreakthroughCount)
        {
            maxLevelLabel.Hide(false);

            // Reaching this branch with level 0 means the configured maximum is 0 or below, so the
            // avatar can never break through; any higher level means the cap has been reached.
            if (avatarLocalData.BreakthoughtLevel == 0)
            {
                maxLevelLabel.Text = LocalText.GetText("UIPnlAvatarBreakThroughTab_Label_CantBreakThrough");
            }
            else
            {
                maxLevelLabel.Text = LocalText.GetText("UIPnlAvatarBreakThroughTab_Label_MaxBreakThrough");
            }
            breakThroughRoot.SetActive(false);
        }
        else
        {
            maxLevelLabel.Hide(true);
            breakThroughRoot.SetActive(true);

            // Ingot cost and stock only depend on the avatar and the player's consumables, not on
            // the selection, so they are set once per refresh.
            UpdateCoseAndHaveData();

            // The coroutine is started by name because StopCoroutine("FillAvatarList") only stops
            // coroutines started with that string. FillAvatarList yields one frame before
            // inserting rows, and the list was just cleared, so the card label updated next shows
            // a selected count of 0.
            StartCoroutine("FillAvatarList", FillterAvatarPieces(avatarLocalData));

            //根据当前选择的材料数量更新消耗资源显示
            UpdateCardCostAndHaveCountLabel();
        }
    }

    /// <summary>
    /// Cost is looked up with the current level, e.g. at level 2
    /// GetBreakthoughtByTimes(2).GetItemCostCountByTimes(2), while the benefit label uses level 3;
    /// with no setting for the quality level the cost shown is 0.
    /// </summary>
    private void UpdateCoseAndHaveData()
    {

        //1、更新消耗数据
        BreakthroughSetting breakthroughSetting = ConfigDatabase.DefaultCfg.AvatarConfig.GetBreakThroughSettingByQualityLevel(AttributeTextHelper.GetAvatarQualityLevel(avatarLocalData.ResourceId));
        int ingotCost = breakthroughSetting == null ? 0 : breakthroughSetting.GetBreakthoughtByTimes(avatarLocalData.BreakthoughtLevel).GetItemCostCountByTimes(avatarLocalData.BreakthoughtLevel);
        ingotCostLabel.Text = LocalText.GetText("UIPnlAvatarBreakThroughTab_Label_IngotCost", ingotCost);


        //2、更新玩家拥有的资源数据.
        Consumable ingotPack = AttributeTextHelper.FindConsumable(SysLocalDataBase.LocalDataBase.LocalPlayer.Consumables,
                                            ConfigDatabase.DefaultCfg.ItemConfig.avatarBreakThroughItemId);
        // With no matching consumable the player is treated as owning 0 ingots.
        int ingotAmount = ingotPack == null ? 0 : ingotPack.Amount;
        // The insufficient colour is used only when cost exceeds the amount owned; equal amounts
        // count as enough, e.g. cost 50 with 50 owned is shown in the enough colour.
        ingotHaveLabel.Text = LocalText.GetText("UIPnlAvatarBreakThroughTab_Label_IngotHave", ingotCost > ingotAmount ? ColorTags.INSUFFICIENT_MATERIAL_COLOR : ColorTags.ItemEnoughColor, ingotAmount);
    }

    private void UpdateCardCostAndHaveCountLabel()
    {
        BreakthroughSetting breakthroughSetting = ConfigDatabase.DefaultCfg.AvatarConfig.GetBreakThroughSettingByQualityLevel(AttributeTextHelper.GetAvatarQualityLevel(avatarLocalData.ResourceId));
        // Same-avatar cost uses the current breakthrough level, like the ingot cost; a missing
        // setting gives 0.
        int pieceCost = breakthroughSetting == null ? 0 : breakthroughSetting.GetBreakthoughtByTimes(avatarLocalData.BreakthoughtLevel).GetSameCostCountByTimes(avatarLocalData.BreakthoughtLevel);
        // The selected count comes from the checked rows, so it is only meaningful after
        // FillAvatarList has inserted them.
        int pieceAmount = GetSelectedAvatars().Count;
        cardCostLable.Text = LocalText.GetText("UIPnlAvatarBreakThroughTab_Label_CardCost", pieceCost);
        // Shown as insufficient while fewer are selected than required, e.g. 1 selected of 2
        // needed; OnAvatarItemClick keeps the count from going above the requirement.
        cardSelectabel.Text = LocalText.GetText("UIPnlAvatarBreakThroughTab_Label_CardHave", pieceAmount < pieceCost ? ColorTags.INSUFFICIENT_MATERIAL_COLOR : ColorTags.ItemEnoughColor, pieceAmount);
    }

    //获取已拥有的同名致灵，此处过滤掉当前致灵、已经上阵的致灵和订婚戒指激活的致灵
    private List<Avatar> FillterAvatarPieces(Avatar currentAvatar)
    {
        // The current avatar is excluded by reference equality, and only avatars with the same
        // ResourceId are kept, so other avatars never appear as material.
        List<Avatar> avatarPieceIdList = new List<Avatar>();

        foreach (Avatar ownerAvatarPiece in SysLocalDataBase.LocalDataBase.LocalPlayer.Avatars)
        {
            if (currentAvatar == ownerAvatarPiece ||
               AttributeTextHelper.IsEquiped(ownerAvatarPiece) ||
               AttributeTextHelper.IsEncourage(ownerAvatarPiece))
                continue;

            if (ownerAvatarPiece.ResourceId == currentAvatar.ResourceId)
            {
                avatarPieceIdList.Add(ownerAvatarPiece);
            }
        }
        // Ascending order puts the lowest breakthrough level and then the lowest level at the top;
        // List.Sort is not stable, so avatars equal on both keys may appear in any order.
        avatarPieceIdList.Sort(sortByLevelAndBreakthough);

        return avatarPieceIdList;
    }

    /// <summary>
    /// Orders by breakthrough level first and level second, e.g. (breakthrough 0, level 30) comes
    /// before (breakthrough 1, level 1); a 0 result means both keys match.
    /// </summary>
    private static int sortByLevelAndBreakthough(Avatar avatarPieceIdA, Avatar avatarPieceIdB)
    {
        if (avatarPieceIdA.BreakthoughtLevel != avatarPieceIdB.BreakthoughtLevel)
        {
            return avatarPieceIdA.BreakthoughtLevel.CompareTo(avatarPieceIdB.BreakthoughtLevel);
        }
        else if (avatarPieceIdA.LevelAttrib.Level != avatarPieceIdB.LevelAttrib.Level)
        {
            return avatarPieceIdA.LevelAttrib.Level.CompareTo(avatarPieceIdB.LevelAttrib.Level);
        }
        return 0;
    }

    private void StopFillAvatarListCoroutine()
    {
        // Only stops a coroutine that was started by the string name, which is how
        // ShowWindowByType starts it.
        StopCoroutine("FillAvatarList");
        avatarList.ClearList(false);
        // The scroll position is reset together with the rows, so a refilled list starts at its
        // top.
        avatarList.ScrollListTo(0.0f);
        // The empty tip is blanked here and set again by FillAvatarList once it knows whether any
        // rows were added.
        emptyTip.Text = string.Empty;
    }

    private IEnumerator FillAvatarList(List<Avatar> avatars)
    {
        // Waits one frame before building rows, so the caller's label updates run before any row
        // exists.
        yield return null;

        foreach (Avatar avatarData in avatars)
        {
            // Rows come from the object pool and must carry both a UIListItemContainer and a
            // UIElemAvatarSelectToggleItem on the same object.
            UIListItemContainer avatarItemBtn = avatarObjectPool.AllocateItem().GetComponent<UIListItemContainer>();
            UIElemAvatarSelectToggleItem avatarItemObject = avatarItemBtn.gameObject.GetComponent<UIElemAvatarSelectToggleItem>();
            // Storing the toggle item as the container's Data is what lets GetSelectedAvatars read
            // each row's checked state and avatar back through GetItem(i).Data.
            avatarItemBtn.Data = avatarItemObject;
            // Pooled rows can be reused, so the gray state is reset before the avatar is assigned.
            avatarItemObject.SetGray(false);
            avatarItemObject.SetAvatar(avatarData);

            avatarList.InsertItem(avatarItemBtn);
        }

        // With no candidates the empty-list text is set, and it is only assigned when it differs
        // from the current text; a non-empty list clears any leftover tip.
        if (avatarList.Count <= 0 && !emptyTip.Text.Equals(LocalText.GetText("UIEmptyList_Avatar")))
        {
            emptyTip.Text = LocalText.GetText("UIEmptyList_Avatar"); //显示列表无可用数据时的说明
        }
        else if (avatarList.Count > 0)
        {
            if (!emptyTip.Text.Equals(String.Empty))
            {
                emptyTip.Text = String.Empty;
            }
        }
    }

    void OnIngotBreakThroughClick(UIButton btn)
    {
        // Sends the checked avatars' GUIDs with the flag set to false, without checking here
        // whether enough ingots or avatars were selected; with nothing checked the GUID list is
        // empty.
        GameContext.RequestSender.Send(new AvatarBreakthroughRequest(avatarLocalData.Guid, new List<string>(GetSelectedAvatars().ConvertAll(element => { return element.Guid; })), false));
    }

    /// <summary>
    /// Sends the request with the flag set to true only when the given avatars meet the same-avatar
    /// cost for the current level, e.g. with 2 required, passing 1 avatar only shows the not-enough
    /// tip; a missing setting returns without doing anything.
    /// </summary>
    private void ShowPiecesEnoughTip(List<Avatar> avatars)
    {
        BreakthroughSetting breakthroughSetting = ConfigDatabase.DefaultCfg.AvatarConfig.GetBreakThroughSettingByQualityLevel(AttributeTextHelper.GetAvatarQualityLevel(avatarLocalData.ResourceId));
        if (breakthroughSetting == null)
            return;

        if (avatars.Count < breakthroughSetting.GetBreakthoughtByTimes(avatarLocalData.BreakthoughtLevel).GetSameCostCountByTimes(avatarLocalData.BreakthoughtLevel))
        {
            SysUIEnv.UIManager.ShowUIModule(typeof(UIPnlTipFlow),
            LocalText.GetText("UIPnlAvatarBreakThroughTab_Label_NOT_ENOUGH_AVATAR"));
        }
        else
        {
            List<string> avatarGUID = new List<string>();
            foreach (Avatar avatar in avatars)
            {
                avatarGUID.Add(avatar.Guid);
            }

            GameContext.RequestSender.Send(new AvatarBreakthroughRequest(avatarLocalData.Guid, avatarGUID, true));
        }
    }

    private void OnAvatarItemClick(UIButton btn)
    {
        BreakthroughSetting breakthroughSetting = ConfigDatabase.DefaultCfg.AvatarConfig.GetBreakThroughSettingByQualityLevel(AttributeTextHelper.GetAvatarQualityLevel(avatarLocalData.ResourceId));
        // With no setting the allowed count is 0, so any row that gets checked is immediately
        // unchecked again.
        int currentBreakNeedPieceQua = breakthroughSetting == null ? 0 : breakthroughSetting.GetBreakthoughtByTimes(avatarLocalData.BreakthoughtLevel).GetSameCostCountByTimes(avatarLocalData.BreakthoughtLevel);

        // The button's Data must lead to a UIElemAssetIcon whose Data is the row's toggle item;
        // the casts use as, so any other chain gives null at OnStateChange.
        UIElemAssetIcon avatarIcon = btn.Data as UIElemAssetIcon;
        UIElemAvatarSelectToggleItem avatarSelectToggleItem = avatarIcon.Data as UIElemAvatarSelectToggleItem;

        // The toggle is applied first and the selection counted afterwards, so the count already
        // includes this click.
        avatarSelectToggleItem.OnStateChange();

        List<Avatar> selectedAvatars = GetSelectedAvatars();
        // Only going over the requirement is rejected, e.g. with 2 required and 2 checked,
        // checking a third gives 3 > 2, which shows the tip.
        if (selectedAvatars.Count > currentBreakNeedPieceQua)
        {
            SysUIEnv.UIManager.ShowUIModule(typeof(UIPnlTipFlow),
            LocalText.GetText("UIPnlAvatarBreakThroughTab_Tip_SelectMore"));
            // Toggling a second time returns the row to its previous state, so a rejected click
            // leaves the selection unchanged and the labels need no update.
            avatarSelectToggleItem.OnStateChange();
            return;
        }

        UpdateCardCostAndHaveCountLabel();
    }

    private List<Avatar> GetSelectedAvatars()
    {
        //获取选择的数量
        List<Avatar> selectedAvatars = new List<Avatar>();
        // Walks every row in list order, so the result follows the sorted candidate order, not the
        // order of the clicks.
        for (int i = 0; i < avatarList.Count; i++)
        {
            var elem = avatarList.GetItem(i).Data as UIElemAvatarSelectToggleItem;

            // Rows that are not checked, or that have no avatar assigned, add nothing, so the
            // result can be shorter than the number of checked rows.
            if (!elem.isChecked)
                continue;

            if (elem.avatarData == null)
                continue;

            selectedAvatars.Add(elem.avatarData);
        }

        return selectedAvatars;
    }

    private bool checkAvatarBreakThrough(List<Avatar> selectedAvatars)
    {
        // Returns true as soon as any selected avatar has a breakthrough level above 0; an empty
        // list gives false.
        foreach (var a in selectedAvatars)
        {
            if (a.BreakthoughtLevel > 0)
                return true;
        }
        return false;
    }

    #region AfterBreakthrough
    private void ShowBreakThroughResult(Avatar preAvatar, Avatar avatar, Skill oriSkill, Skill skill, int oriAttrPoint)
    {
        // Hides the selection panel before filling the comparison, so only the result view stays
        // visible until OnOk.
        breakThroughRoot.SetActive(false);
        breakThroughResultRoot.SetActive(true);

        FillAfterBreakThroughData(preAvatar, avatar, oriSkill, skill, oriAttrPoint);
    }

    /// <summary>
    /// The after* locals first hold the pre-breakthrough totals from the first loop; the second
    /// loop replaces each with new minus old, e.g. health 1000 before and 1150 after leaves
    /// afterHealthAttr at 150. If a type is missing from the first list, its local stays 0 and the
    /// difference equals the full new value.
    /// </summary>
    private void FillAfterBreakThroughData(Avatar preAvatar, Avatar avatar, Skill oriSkill, Skill skill, int oriAttrPoint)
    {
        //突破前
        double afterAttackAttr = 0f;
        double afterHealthAttr = 0f;
        double afterDefendAttr = 0f;

        originalBreakLevel.Text = LocalText.GetText("UIPnlAvatarBreakThroughTab_Label_BreakLevelBefore", AttributeTextHelper.GetLocalNumber100(preAvatar.BreakthoughtLevel));
        originalSkillLabel.Text = LocalText.GetText("UIPnlBreakThroughResultTab_Label_SkillName",
                                                 AttributeTextHelper.GetName(oriSkill.ResourceId),
                                                 ColorTags.ItemEnoughColorFalse,
                                                 oriSkill.LevelAttrib.Level);
        foreach (var attribute in AttributeSource.CalculateAvatarAttributeValue(preAvatar, SysLocalDataBase.LocalDataBase.LocalPlayer))
        {
            switch (attribute.type)
            {
                case HealthTotalType:
                    afterHealthAttr = attribute.value;
                    originalAvatarHealth.Text = LocalText.GetText("UIPnlAvatarBreakThroughTab_Label_HealthBefore", AttributeTextHelper.GetAttributeStringByType(attribute.type, attribute.value));
                    break;
                case AttackTotalType:
                    afterAttackAttr = attribute.value;
                    originalAvatarAttack.Text = LocalText.GetText("UIPnlAvatarBreakThroughTab_Label_AttackBefore", AttributeTextHelper.GetAttributeStringByType(attribute.type, attribute.value));
                    break;
                case DefenseTotalType:
                    afterDefendAttr = attribute.value;
                    originalAvatarDefence.Text = LocalText.GetText("UIPnlAvatarBreakThroughTab_Label_DefenseBefore", AttributeTextHelper.GetAttributeStringByType(attribute.type, attribute.value));
                    break;
            }
        }
        // The before line shows preAvatar.AttributePoint, while the after line below is given the
        // separate oriAttrPoint argument.
        originalAttributePoint.Text = LocalText.GetText("UIPnlAvatarBreakThroughTab_Label_AttrPointBefore", preAvatar.AttributePoint);

        //突破后
        powerUpBreakLevel.Text = LocalText.GetText("UIPnlAvatarBreakThroughTab_Label_BreakLevelAfter", ColorTags.ItemEnoughColor,  AttributeTextHelper.GetLocalNumber100(avatar.BreakthoughtLevel));
        powerUpSkillLabel.Text = string.Format(LocalText.GetText("UIPnlBreakThroughResultTab_Label_SkillName"), AttributeTextHelper.GetName(skill.ResourceId), ColorTags.ItemEnoughColor, skill.LevelAttrib.Level);
        foreach (var attribute in AttributeSource.CalculateAvatarAttributeValue(avatar, SysLocalDataBase.LocalDataBase.LocalPlayer))
        {
            switch (attribute.type)
            {
                case HealthTotalType:
                    afterHealthAttr = attribute.value - afterHealthAttr;
                    // A gain that rounds to 0 uses the Zero template, which shows only the new
                    // value; otherwise the new value and the gain are shown, each with its colour
                    // tag.
                    if (AngleMath.RoundToInt(afterHealthAttr) == 0L)
                    {
                        powerUpAvatarHealth.Text = LocalText.GetText("UIPnlAvatarBreakThroughTab_Label_HealthAfterZero", AttributeTextHelper.GetAttributeStringByType(attribute.type, attribute.value));
                    }
                    else
                    {
                        powerUpAvatarHealth.Text = LocalText.GetText("UIPnlAvatarBreakThroughTab_Label_HealthAfter",
                                                                 AttributeTextHelper.GetAttributeStringByType(attribute.type, attribute.value),
                                                                 ColorTags.ItemEnoughColor,
                                                                 AttributeTextHelper.GetAttributeStringByType(attribute.type, afterHealthAttr),
                                                                 ColorTags.ItemEnoughColorFalse);
                    }
                    break;
                case AttackTotalType:
                    afterAttackAttr = attribute.value - afterAttackAttr;
                    if (AngleMath.RoundToInt(afterAttackAttr) == 0L)
                    {
                        powerUpAvatarAttack.Text = LocalText.GetText("UIPnlAvatarBreakThroughTab_Label_AttackAfterZero", AttributeTextHelper.GetAttributeStringByType(attribute.type, attribute.value));
                    }
                    else
                    {
                        powerUpAvatarAttack.Text = LocalText.GetText("UIPnlAvatarBreakThroughTab_Label_AttackAfter",
                                                               AttributeTextHelper.GetAttributeStringByType(attribute.type, attribute.value),
                                                                 ColorTags.ItemEnoughColor,
                                                                 AttributeTextHelper.GetAttributeStringByType(attribute.type, afterAttackAttr),
                                                                 ColorTags.ItemEnoughColorFalse);
                    }

                    break;
                case DefenseTotalType:
                    afterDefendAttr = attribute.value - afterDefendAttr;
                    if (AngleMath.RoundToInt(afterDefendAttr) == 0L)
                    {
                        powerUpAvatarDefence.Text = LocalText.GetText("UIPnlAvatarBreakThroughTab_Label_DefenseAfterZero", AttributeTextHelper.GetAttributeStringByType(attribute.type, attribute.value));
                    }
                    else
                    {
                        powerUpAvatarDefence.Text = LocalText.GetText("UIPnlAvatarBreakThroughTab_Label_DefenseAfter",
                                                                AttributeTextHelper.GetAttributeStringByType(attribute.type, attribute.value),
                                                                 ColorTags.ItemEnoughColor,
                                                                 AttributeTextHelper.GetAttributeStringByType(attribute.type, afterDefendAttr),
                                                                 ColorTags.ItemEnoughColorFalse);
                    }
                    break;
            }

        }
        // Both values are ints, so CeilToInt returns the difference unchanged, e.g. 12 - 12 gives
        // 0 and selects the Zero template.
        int increasedAttrPoint = avatar.AttributePoint - preAvatar.AttributePoint;
        if (UnityEngine.Mathf.CeilToInt(increasedAttrPoint) == 0)
        {
            powerUpAttributePoint.Text = LocalText.GetText("UIPnlAvatarBreakThroughTab_Label_AttrPointAfterZero",
                                                       avatar.AttributePoint,
                                                       ColorTags.ItemEnoughColor,
                                                       ColorTags.ItemEnoughColor,
                                                       oriAttrPoint,
                                                       ColorTags.ItemEnoughColorFalse);
        }
        else
        {
            powerUpAttributePoint.Text = LocalText.GetText("UIPnlAvatarBreakThroughTab_Label_AttrPointAfter",
                                                        avatar.AttributePoint,
                                                        ColorTags.ItemEnoughColor,
                                                        ColorTags.ItemEnoughColor,
                                                        oriAttrPoint,
                                                        ColorTags.ItemEnoughColorFalse);
        }
    }

    /// <summary>
    /// Returns from the result view to the normal view: ShowWindowByType hides the result panel,
    /// refreshes the labels and refills the list for avatarLocalData.
    /// </summary>
    void OnOk(UIButton btn)
    {
        ShowWindowByType();
    }
    #endregion
}
