namespace GameCore
{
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
    }
}
