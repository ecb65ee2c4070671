/*
 * Fills one reward slot with an icon and the reward's name. Heroes, skills and equipment get a
 * temporary client object so the icon can show their level, plus breakthrough for heroes and
 * equipment; every other asset type is drawn from the id and count alone.
 */
using UnityEngine;
using WeldaNix;
using WeldaNix.ClientClass;
using ClientServerCommon;
using GameCore;

public class UIElemFirstRechargeItem : MonoBehaviour
{
    public UIElemAssetIcon rewardIcon;
    public SpriteText rewardNameLabel;

    // 显示信息
    public void SetReward(ClientServerCommon.Reward rewardData)
    {
        // The asset type is derived from the id in each condition, so the id alone decides the
        // branch.
        if (IDSeg.ToAssetType(rewardData.id) == (int)AssetType.Hero)
        {
            WeldaNix.ClientClass.Avatar avatar = new WeldaNix.ClientClass.Avatar();
            avatar.ResourceId = rewardData.id;
            avatar.LevelAttrib = new LevelAttrib();
            avatar.LevelAttrib.Level = rewardData.level;
            avatar.BreakthoughtLevel = rewardData.breakthoughtLevel;
            this.rewardIcon.SetData(avatar);
        }
        else if (IDSeg.ToAssetType(rewardData.id) == (int)AssetType.Skill)
        {
            Skill skill = new Skill();
            skill.ResourceId = rewardData.id;
            skill.LevelAttrib = new LevelAttrib();
            skill.LevelAttrib.Level = rewardData.level;
            this.rewardIcon.SetData(skill);
        }
        else if (IDSeg.ToAssetType(rewardData.id) == (int)AssetType.Equip)
        {
            Equipment equipment = new Equipment();
            equipment.ResourceId = rewardData.id;
            equipment.LevelAttrib = new LevelAttrib();
            equipment.LevelAttrib.Level = rewardData.level;
            equipment.BreakthoughtLevel = rewardData.breakthoughtLevel;
            this.rewardIcon.SetData(equipment);
        }
        else
        {
            // Only this branch passes count; the other three ignore it.
            this.rewardIcon.SetData(rewardData.id, rewardData.count);
        }
        // The name comes from the id in every branch.
        this.rewardNameLabel.Text = AttributeTextHelper.GetName(rewardData.id);
    }
}
