/*
 * Lets the player choose a skill for one slot of an avatar. OnShow takes the avatar, the skill now
 * in the slot (may be null) and the slot index, then builds a sorted list of candidates. FillList
 * adds them one page at a time, with a view-more entry kept last while more remain. The handlers
 * keep at most one item selected. OK equips the selected skill, or closes the panel if nothing is
 * selected. The icon handler opens a detail module whose callback reselects the skill through
 * SelectSkill.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using ClientServerCommon;
using WeldaNix.ClientClass;
using GameCore;

public class UIPnlSelectSkillList : UIModule
{
    /// <summary>
    /// Page size for FillList; cActiveSkillType is the only config skill type listed.
    /// </summary>
    private const int cItemCountPerPage = 20;
    private const int cActiveSkillType = 1;

    public UIScrollList skillList;
    public GameObjectPool skillObjectPool;
    public GameObjectPool viewMoreObjPool;
    public UIButton tabBtn;
    public SpriteText emptyTip;

    /// <summary>
    /// Sorted candidates; currentShowIndex counts those already inserted, and viewMoreBtnItem is
    /// the trailing view-more entry or null.
    /// </summary>
    private List<Skill> skillsToBeFilled = new List<Skill>();
    private int currentShowIndex;
    private UIListItemContainer viewMoreBtnItem;

    private WeldaNix.ClientClass.Avatar avatar;
    private Skill offSkill;
    private int skillSlotIndex;

    public override bool OnShow(_UILayer layer, params System.Object[] param)
    {
        if (!base.OnShow(layer, param))
        {
            return false;
        }

        // param needs the avatar, the replaced skill (null for an empty slot) and the slot index
        // as a boxed int; a non-int third entry throws on the cast.
        avatar = param[0] as WeldaNix.ClientClass.Avatar;
        offSkill = param[1] as Skill;
        skillSlotIndex = (int)param[2];
        tabBtn.controlIsEnabled = false;

        // ReFillData needs the avatar set above; Hide then empties the list and stops an earlier
        // FillList before the first page starts.
        ReFillData();
        Hide();
        StartCoroutine("FillList");
        return true;
    }

    public override void OnHide()
    {
        avatar = null;
        offSkill = null;
        skillSlotIndex = 0;
        currentShowIndex = 0;
        skillsToBeFilled.Clear();
        Hide();
        base.OnHide();
    }


    /// <summary>
    /// Lists active skills that are not on this avatar. Resource ids this avatar already holds are
    /// left out, except offSkill's; e.g. if the avatar holds 10 and 12 and offSkill is 12, another
    /// 10 is hidden and another 12 is listed.
    /// </summary>
    void ReFillData()
    {
        List<int> avatarSkillResIds = new List<int>();
        foreach (Skill skill in SysLocalDataBase.LocalDataBase.LocalPlayer.Skills)
        {
            if (skill.AvatarGUID == avatar.Guid)
            {
                if (!avatarSkillResIds.Contains(skill.ResourceId))
                {
                    avatarSkillResIds.Add(skill.ResourceId);
                }
            }
        }

        skillsToBeFilled.Clear();
        foreach (Skill skill in SysLocalDataBase.LocalDataBase.LocalPlayer.Skills)
        {
            SkillConfig.Skill skillCfg = ConfigDatabase.DefaultCfg.SkillConfig.GetSkillById(skill.ResourceId);
            if (skillCfg == null) continue;
            if (skillCfg.type != cActiveSkillType) continue;
            if (skill.AvatarGUID.Equals(avatar.Guid))
            {
                continue;
            }

            if (avatarSkillResIds.Contains(skill.ResourceId))
            {
                if (offSkill == null || offSkill.ResourceId != skill.ResourceId)
                {
                    continue;
                }
            }

            skillsToBeFilled.Add(skill);
        }

        skillsToBeFilled.Sort(new Comparison<Skill>(AvatarComparer.CompareSkill));
    }

    private void Hide()
    {
        StopCoroutine("FillList");
        skillList.ClearList(false);
        skillList.ScrollListTo(0f);
        viewMoreBtnItem = null;
        emptyTip.Text = string.Empty;
    }

    IEnumerator FillList()
    {
        yield return null;

        // Takes at most one page; e.g. 45 candidates give pages of 20, 20 and 5.
        int showNumThisPage = Mathf.Min(cItemCountPerPage, skillsToBeFilled.Count - currentShowIndex);
        List<Skill> showSkillsThisPage = skillsToBeFilled.GetRange(currentShowIndex, showNumThisPage);

        foreach (Skill skill in showSkillsThisPage)
        {
            UIListItemContainer container = skillObjectPool.AllocateItem().GetComponent<UIListItemContainer>();
            UIElemSkillItem item = container.gameObject.GetComponent<UIElemSkillItem>();
            container.Data = item;
            item.Setup(skill, this, "OnSkillItemSelected", offSkill == skill, "OnSkillIconClick");

            // With a view-more entry present, items go in before it so it stays last.
            if (viewMoreBtnItem == null)
            {
                skillList.InsertItem(container);
            }
            else
            {
                skillList.InsertItem(container, skillList.Count - 1);
            }
        }
        currentShowIndex += showNumThisPage;

        // Adds the view-more entry once while candidates remain and removes it after the last
        // page.
        if (skillsToBeFilled.Count > currentShowIndex)
        {
            if (viewMoreBtnItem == null)
            {
                UIListItemContainer temp = viewMoreObjPool.AllocateItem().GetComponent<UIListItemContainer>();
                viewMoreBtnItem = temp;
                skillList.InsertItem(temp);
            }
        }
        else
        {
            if (viewMoreBtnItem != null)
            {
                skillList.RemoveItem(viewMoreBtnItem, false, true, false);
                viewMoreBtnItem = null;
            }
        }

        // The empty tip shows only when the list holds nothing, and the text is written only when
        // it changes.
        if (skillList.Count <= 0)
        {
            if (!emptyTip.Text.Equals(LocalText.GetText("UIEmptyList_Skill")))
            {
                emptyTip.Text = LocalText.GetText("UIEmptyList_Skill");
            }
        }
        else if (skillList.Count > 0)
        {
            if (!emptyTip.Text.Equals(string.Empty))
            {
                emptyTip.Text = string.Empty;
            }
        }
    }

    /// <summary>
    /// Returns the first selected item and skips entries whose Data is not a UIElemSkillItem.
    /// </summary>
    private UIElemSkillItem GetCurSelSkillItem()
    {
        for (int i = 0; i < skillList.Count; i++)
        {
            UIElemSkillItem item = skillList.GetItem(i).Data as UIElemSkillItem;
            if (item == null) continue;

            if (item.IsSelected == true)
            {
                return item;
            }
        }
        return null;
    }

    /// <summary>
    /// Clears the current selection, then selects each item whose skillData is this same Skill
    /// object.
    /// </summary>
    public void SelectSkill(Skill skill)
    {
        UIElemSkillItem item = GetCurSelSkillItem();
        if (item != null)
        {
            item.SetSelected(false);
        }
        for (int i = 0; i < skillList.Count; i++)
        {
            UIElemSkillItem skillItem = skillList.GetItem(i).Data as UIElemSkillItem;
            if (skillItem == null) continue;
            if (skillItem.skillData == skill)
            {
                skillItem.SetSelected(true);
            }
        }
    }

    #region 按钮回调
    private void OnOKClick(UIButton btn)
    {
        UIElemSkillItem itemData = GetCurSelSkillItem();
        if (itemData != null)
        {
            // Sends the replaced skill's Guid, or an empty string for an empty slot, and the
            // chosen skill's config type.
            GameContext.RequestSender.Send(new EquipAvatarSkillRequest(avatar.Guid, itemData.skillData.Guid, offSkill == null ? string.Empty : offSkill.Guid, ConfigDatabase.DefaultCfg.SkillConfig.GetSkillById(itemData.skillData.ResourceId).type));
        }
        else
        {
            HideSelf();
        }
    }

    private void OnSkillIconClick(UIButton btn)
    {
        UIElemAssetIcon icon = btn.Data as UIElemAssetIcon;
        Skill skill = icon.Data as Skill;

        UIPnlSkillInfo.OnSetSelectItemCallBack callBack = new UIPnlSkillInfo.OnSetSelectItemCallBack(SelectSkill);

        SysUIEnv.UIManager.ShowUIModule(51, new object[] { skill, false, true, false, false, callBack, 0 });
    }

    private void OnSkillItemSelected(UIButton btn)
    {
        UIElemSkillItem itemSelected = btn.Data as UIElemSkillItem;

        UIElemSkillItem validItem = GetCurSelSkillItem();
        // Toggles first and clears the old selection only if this click selected; clicking the
        // selected item just deselects it.
        itemSelected.Toggle();
        if (itemSelected.IsSelected)
        {
            if (validItem != null)
            {
                validItem.SetSelected(false);
            }
        }
    }

    private void OnViewMoreClick(UIButton btn)
    {
        // Each click appends the next page.
        StartCoroutine("FillList");
    }
    #endregion
}
