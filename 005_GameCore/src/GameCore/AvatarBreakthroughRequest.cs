/*
 * Sends a breakthrough request for one avatar, with the guids of the avatars to spend and the item
 * flag. An accepted reply updates the local avatar in place, drops the spent avatars from the
 * player's list and, if the breakthrough tab is open, hands it a copy of the avatar from before
 * the breakthrough.
 */
using WeldaNix.ClientClass;
using Protocol = com.weldanix.corgi.protocol;
using System.Collections.Generic;

namespace GameCore
{
    /// <summary>
    /// Breaks an avatar through, spending the avatars given; the breakthrough tab shows before and after.
    /// </summary>
    public class AvatarBreakthroughRequest : RequestBase
    {
        private string avatarGuid;
        private List<string> costGuids;
        private bool useItem;

        public AvatarBreakthroughRequest(string avatarGuid, List<string> costGuids, bool useItem)
            : base(0)
        {
            this.avatarGuid = avatarGuid;
            this.costGuids = costGuids;
            this.useItem = useItem;
        }

        internal override object CreateMessage()
        {
            Protocol.CG_BreakthoughtAvatarReq req = new Protocol.CG_BreakthoughtAvatarReq { avatarGuid = avatarGuid, useItem = useItem };
            req.costGuids.AddRange(costGuids);
            return req;
        }

        internal override void OnResponse(object message)
        {
            Protocol.GC_BreakthoughtAvatarRes res = (Protocol.GC_BreakthoughtAvatarRes)message;
            if (Refused(res.result, res.errMsg))
                return;
            Player player = SysLocalDataBase.LocalDataBase.LocalPlayer;
            Avatar avatar = player.SearchAvatar(avatarGuid);
            // The copy is built before the fields below are overwritten, so it keeps the
            // pre-breakthrough level, experience and attribute points for the tab's
            // before-and-after view.
            Avatar preAvatar = Avatar.From(new Protocol.Avatar { guid = avatar.Guid, resourceId = avatar.ResourceId, level = avatar.LevelAttrib.Level, experience = avatar.LevelAttrib.Experience,
                breakthoughtLevel = avatar.BreakthoughtLevel, battlePosition = avatar.BattlePosition, cheerPosition = avatar.CheerPosition, attributePoint = avatar.AttributePoint });
            Avatar updated = Avatar.From(res.avatar);
            // Only these three fields are taken from the reply; the existing object stays in the
            // player's list with its positions unchanged.
            avatar.BreakthoughtLevel = updated.BreakthoughtLevel;
            avatar.LevelAttrib = updated.LevelAttrib;
            avatar.AttributePoint = updated.AttributePoint;
            // Each avatar whose guid is in costGuids is removed, so two cost guids drop two
            // avatars, and a guid with no match removes nothing.
            player.Avatars.RemoveAll(a => costGuids.Contains(a.Guid));
            if (SysUIEnv.UIManager.IsUIModuleShown(typeof(UIPnlAvatarBreakThroughTab)))
            {
                SysUIEnv.UIManager.GetUIModule<UIPnlAvatarBreakThroughTab>().ShowBreakThroughResult(preAvatar, preAvatar.AttributePoint);
            }
        }
    }
}
