/*
 * Shows one skill in the fragment rob list: name, quality, the fragments held against the skill's
 * scroll id count, and how many of each fragment the player owns. SetData wires the operation
 * button to the caller's callback, with the entry as Data, and picks the fade background when the
 * button text equals the localized combine label. UpdateFragmentCounts writes one line per
 * fragment, using GetFragmentCount to search the player's rob-skill fragments. Only the single PVP
 * type is handled; other types leave the labels untouched and count as 0.
 */
using UnityEngine;
using System.Collections.Generic;
using ClientServerCommon;
using System.Text;

public class UIElemIndianaListItem : MonoBehaviour
{
    static private Color CLR_TXT_FRAGMENT_NAME = GameCore.ColorTags.LightOrange;
    static private Color CLR_TXT_NORMAL = GameCore.ColorTags.White;

    [AutoAssign] public AutoSpriteControlBase itemBg;
    [AutoAssign] public UIElemAssetIcon typeIconBtn;
    [AutoAssign] public SpriteText typeNameLabel;
    [AutoAssign] public SpriteText typeQualityLabel;
    [AutoAssign] public SpriteText typeFragments;
    [AutoAssign] public UIButton typeOperationBtn;
    
    private int typeId;
	public int TypeId { get { return typeId; } }

    [HideInInspector]
    public UIListItemContainer uiContainer;
    public List<SpriteText> fragmentCounts;


    public void SetData(UIPnlRobSkill.RobSkillEntry context, GameCore.ClickCallbackInfo data)
    {
        typeId = context.SkillId;
        
        // The background stays enabled only while fewer fragments are held than the skill has
        // scroll ids. For example, 2 of 4 enables it and 4 of 4 disables it.
        itemBg.controlIsEnabled = context.Fragments.Count < ConfigDatabase.DefaultCfg.SkillConfig.GetSkillById(context.SkillId).skillScorllIds.Count;

        typeNameLabel.Text = GameCore.AttributeTextHelper.GetName(context.SkillId);

        typeIconBtn.SetData(context.SkillId);
        typeIconBtn.border.Data = context.SkillId;

        typeQualityLabel.Text = GameCore.LocalText.GetText(
            "UIPnlAvatarBreakThroughTab_Label_Quality",
            GameCore.AttributeTextHelper.GetLocalNumber100(GameCore.AttributeTextHelper.GetSkillQuality(context.SkillId)));

        typeOperationBtn.Text = data.buttonText;
        typeOperationBtn.methodToInvoke = data.methodToInvoke;
        typeOperationBtn.scriptWithMethodToInvoke = data.scriptWithMethodToInvoke;
        typeOperationBtn.Data = context;

        // The style is chosen by comparing display text, so this depends on the button text
        // assigned just above.
        UIElemTemplate.Inst.listItemBgTemplate.SetBackground(itemBg, typeOperationBtn.Text.Equals(GameCore.LocalText.GetText("UIPnlIndiana_CtrlBtn_Combine")));

        typeFragments.Text = GameCore.LocalText.GetText(
            "UIPnlRob_Label_RobCount",
            context.Fragments.Count, ConfigDatabase.DefaultCfg.SkillConfig.GetSkillById(context.SkillId).skillScorllIds.Count);

        UpdateFragmentCounts(context.SkillId, (int)PvpScene.Type.SinglePVP);
    }

    private void UpdateFragmentCounts(int skillId, int pvpType)
    {
        // Rows without fragment labels skip all config lookups.
        if (fragmentCounts == null || fragmentCounts.Count <= 0)
            return;

        // 获取技能碎片
        List<int> fragmentIds = new List<int>();
        switch (pvpType)
        {
            case (int)PvpScene.Type.SinglePVP:
                fragmentIds = ConfigDatabase.DefaultCfg.SkillConfig.GetSkillById(skillId).skillScorllIds;
                break;
            default:
                return;
        }
        
        // Fills up to the smaller of the label and fragment counts. With 5 labels and 3 fragments,
        // labels 0 to 2 are filled, numbered 1 to 3, and the loop below hides labels 3 and 4.
        for (int i = 0; i < Mathf.Min(fragmentCounts.Count, fragmentIds.Count); ++i)
        {

            fragmentCounts[i].Text = CLR_TXT_FRAGMENT_NAME.ToString()
                + GameCore.LocalText.GetText("UIElemFragment", GameCore.AttributeTextHelper.GetLocalNumber100(i + 1))
                + CLR_TXT_NORMAL.ToString() + GetFragmentCount(fragmentIds[i], pvpType);
            fragmentCounts[i].Hide(false);
        }

        for (int i = fragmentIds.Count; i < fragmentCounts.Count; ++i)
            fragmentCounts[i].Hide(true);
        
    }

    /// <summary>
    /// 获取各类pvp碎片数量
    /// </summary>
    private int GetFragmentCount(int fragmentId, int pvpType)
    {
        switch (pvpType)
        {
            case (int)PvpScene.Type.SinglePVP:
                // This is a linear search. The first fragment with a matching id gives the amount,
                // and no match falls through to 0.
                foreach (var fragment in SysLocalDataBase.LocalDataBase.LocalPlayer.RobSkillData.Fragments)
                {
                    if (fragment.Id == fragmentId)
                        return fragment.Amount;
                }
                break;
            default:
                break;
        }
        return 0;
    }
};
