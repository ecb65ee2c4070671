/*
 * Shows one skill in a selectable list. Setup fills the quality, worth, name, equipped-by and
 * attribute-bonus rows and wires the row background and the icon to callbacks on the caller's
 * script, then leaves the item deselected. Toggle and SetSelected flip or set the flag and redraw
 * through UpdateSelectionState, which shows a tip panel when an equipped skill is selected. The
 * row button carries this item as its Data while the icon carries the Skill, which GetSkill reads
 * back.
 */
using UnityEngine;

using WeldaNix.ClientClass;
using WeldaNix;
using ClientServerCommon;
using GameCore;

public class UIElemSkillItem : MonoBehaviour
{
    public UIElemAssetIcon iconBtn;
    public SpriteText skillNameLabel;
    public SpriteText skillWorthLabel;
    public SpriteText skillEquipLabel;
    public SpriteText skillQualityLabel;
    public UIBox skillToggleBtn;
    public UIButton listItemBgBtn;
    public UIChildLayoutControl layout;
    public SpriteText atkAdditon;
    public SpriteText defAddition;
    public SpriteText maxHpAddition;
    public Skill skillData;
    [HideInInspector]
    bool isSelected = false;
    public bool IsSelected
    {
        get{
            return this.isSelected;
        }
    }

    public void Setup(Skill skillInfo, 
        MonoBehaviour callScript, 
        string methodToInvoke, 
        bool isSelected,
        string methodIconToInvoke)
    {
        this.skillQualityLabel.Text = LocalText.GetText("UIPnlAvatarBreakThroughTab_Label_Quality",
            new object[] { AttributeTextHelper.GetLocalNumber100(AttributeTextHelper.GetSkillQuality(skillInfo.ResourceId)) });
        this.skillWorthLabel.Text = LocalText.GetText("UIPnlAvatarBreakThroughTab_Label_Score", new object[] { AvatarStats.GetSkillWorth(skillInfo) });
        listItemBgBtn.scriptWithMethodToInvoke = callScript;
        listItemBgBtn.methodToInvoke = methodToInvoke;
        // Row clicks carry this item as Data, while icon clicks below carry the Skill itself.
        listItemBgBtn.Data = this;
        this.skillData = skillInfo;
        iconBtn.Data = skillInfo;
        iconBtn.SetIcon(callScript, methodIconToInvoke);
        iconBtn.SetData(skillInfo);
		this.isSelected = isSelected;
        skillNameLabel.Text = AttributeTextHelper.GetName(skillInfo.ResourceId);
        skillEquipLabel.Text = string.Empty;
        // Scans the local player's avatars in order, and the first whose Guid matches the skill's
        // AvatarGUID names the wearer. With no match the label stays empty, which
        // UpdateSelectionState treats as unequipped.
        foreach (Avatar avtar in SysLocalDataBase.LocalDataBase.LocalPlayer.Avatars)
        {
            if (avtar.Guid == skillInfo.AvatarGUID)
            {
                skillEquipLabel.Text = string.Format(LocalText.GetText("UIElemSkillItem_Label_Equiped"),
                    AttributeTextHelper.GetName(avtar.ResourceId));
                break;
            }
        }
        PropertyModifierSet modifierSet = ConfigDatabase.DefaultCfg.ActionConfig.GetModifierSetByIdAndLevel(skillInfo.ResourceId, skillInfo.LevelAttrib.Level);
        // All three bonus rows start hidden so rows from an earlier Setup don't linger. Each
        // attack, defence or max-HP modifier reveals its row and other attribute types are
        // ignored; if one type appears twice, the later text wins.
        layout.HideChildObject(layout.childLayoutControls[0].gameObject, true);
        layout.HideChildObject(layout.childLayoutControls[1].gameObject, true);
        layout.HideChildObject(layout.childLayoutControls[2].gameObject, true);
        foreach (PropertyModifier modifier in modifierSet.modifiers)
        {
            if (modifier.attributeType == (int)AvatarAttributeEnum.Attack)
            {
                layout.HideChildObject(layout.childLayoutControls[0].gameObject, false);
                this.atkAdditon.Text = AttributeTextHelper.GetAttributeStringByType(modifier);
            }
            else if (modifier.attributeType == (int)AvatarAttributeEnum.Defence)
            {
                layout.HideChildObject(layout.childLayoutControls[1].gameObject, false);
                this.defAddition.Text = AttributeTextHelper.GetAttributeStringByType(modifier);
            }
            else if (modifier.attributeType == (int)AvatarAttributeEnum.HpMax)
            {
                layout.HideChildObject(layout.childLayoutControls[2].gameObject, false);
                this.maxHpAddition.Text = AttributeTextHelper.GetAttributeStringByType(modifier);
            }
        }
        // This overrides the isSelected argument stored above, so each item leaves Setup
        // deselected.
        SetSelected(false);
    }
    public void Toggle()
    {
        this.isSelected = !this.isSelected;
        this.UpdateSelectionState(this.isSelected);
    }
	public void SetSelected(bool isSelected)
	{
		this.isSelected = isSelected;
		this.UpdateSelectionState(isSelected);
	}
	void UpdateSelectionState(bool isSelected)
	{
        skillToggleBtn.Start();
        if (isSelected)
        {
            // Selecting a skill already equipped on an avatar pops a tip naming that avatar. This
            // repeats on every selection, including each Toggle to selected.
            if (!skillEquipLabel.Text.Equals(string.Empty))
            {
                string tipAlreadyEquiped = string.Format(LocalText.GetText("UISkill_Has_EquipOn"),
                    AttributeTextHelper.GetName(SysLocalDataBase.LocalDataBase.LocalPlayer.SearchAvatar(this.skillData.AvatarGUID).ResourceId));
                SysUIEnv.UIManager.ShowUIModule(typeof(UIPnlTipFlow), new object[] { tipAlreadyEquiped });
            }
            // Box state 0 marks selected and 1 unselected, and the background template is given
            // the same flag.
            skillToggleBtn.SetState(0);
        }
        else
        {
            skillToggleBtn.SetState(1);
        }
        UIElemTemplate.Inst.listItemBgTemplate.SetBackground(listItemBgBtn, isSelected);
    }
    public Skill GetSkill()
    {
        // Returns null when the icon's Data is not a Skill, since as does not throw.
        return iconBtn.Data as Skill;
    }
}
