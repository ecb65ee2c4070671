/*
 * Sends a skill change for an avatar. When the server accepts it, the local player's skills mirror
 * the change: the replaced skill is detached, the new one is tied to the avatar, the skill list
 * closes, and the avatar panel's passive slots are redrawn if that panel is shown.
 */
using System.Collections.Generic;
using WeldaNix.ClientClass;
using Protocol = com.weldanix.corgi.protocol;

namespace GameCore
{
    /// <summary>
    /// Gives an avatar a skill in place of the one it used; the line-up screen shows it in its slot.
    /// </summary>
    public class EquipAvatarSkillRequest : RequestBase
    {
        private string avatarGuid;
        private string skillGuid;
        private string offSkillGuid;
        private int skillType;

        public EquipAvatarSkillRequest(string avatarGuid, string skillGuid, string offSkillGuid, int skillType)
            : base(0)
        {
            this.avatarGuid = avatarGuid;
            this.skillGuid = skillGuid;
            this.offSkillGuid = offSkillGuid;
            this.skillType = skillType;
        }

        internal override object CreateMessage()
        {
            return new Protocol.CG_SkillChangeReq { avatarGuid = avatarGuid, skillGuid = skillGuid, offSkillGuid = offSkillGuid, skillType = skillType };
        }

        internal override void OnResponse(object message)
        {
            Protocol.GC_SkillChangeRes res = (Protocol.GC_SkillChangeRes)message;
            if (Refused(res.result, res.errMsg))
                return;
            Player player = SysLocalDataBase.LocalDataBase.LocalPlayer;
            // An offSkillGuid that matches no skill detaches nothing.
            Skill offSkill = player.Skills.Find(s => s.Guid == offSkillGuid);
            if (offSkill != null)
            {
                // Detaching comes before attaching, so if both guids name the same skill it ends
                // up tied to the avatar.
                offSkill.AvatarGUID = string.Empty;
            }
            // Unlike the replaced skill, the new one is used without a null check, so it must be
            // among the player's skills.
            Skill skill = player.Skills.Find(s => s.Guid == skillGuid);
            skill.AvatarGUID = avatarGuid;
            SysUIEnv.UIManager.HideUIModule(typeof(UIPnlSelectSkillList));
            if (SysUIEnv.UIManager.IsUIModuleShown(typeof(UIPnlAvatar)))
            {
                // The passive slots are redrawn as the screen draws them: the avatar's skills of the type in order.
                List<Skill> skills = AttributeSource.GetAvatarSkills(player, player.SearchAvatar(avatarGuid), skillType);
                // All three slots are set: with two skills of the type, slots 0 and 1 get them and
                // slot 2 is cleared with null.
                for (int i = 0; i < 3; i++)
                {
                    SysUIEnv.UIManager.GetUIModule<UIPnlAvatar>().SetPassiveSkill(i < skills.Count ? skills[i] : null, i);
                }
            }
        }
    }
}
