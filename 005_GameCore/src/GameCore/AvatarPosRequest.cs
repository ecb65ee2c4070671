using Protocol = com.weldanix.corgi.protocol;
using System;
using WeldaNix.ClientClass;

namespace GameCore
{
    /// <summary>
    /// Moves an avatar to a line-up or cheer position; the caller's view follows once done.
    /// </summary>
    public class AvatarPosRequest : RequestBase
    {
        private AvatarPosInfo avatarPosInfo;
        private Action onFinished;

        public AvatarPosRequest(AvatarPosInfo avatarPosInfo, Action onFinished)
            : base(0)
        {
            this.avatarPosInfo = avatarPosInfo;
            this.onFinished = onFinished;
        }

        internal override object CreateMessage()
        {
            return new Protocol.CG_ChangePositionsReq { avatarPosInfo = new Protocol.AvatarPosInfo { guid = avatarPosInfo.Guid, pos = avatarPosInfo.Pos, posType = avatarPosInfo.PosType } };
        }

        internal override void OnResponse(object message)
        {
            Protocol.GC_ChangePositionsRes res = (Protocol.GC_ChangePositionsRes)message;
            if (Refused(res.result, res.errMsg))
                return;
            // Position type 1 is the line-up, 2 the cheer positions; an avatar moved onto one leaves the other.
            Avatar avatar = SysLocalDataBase.LocalDataBase.LocalPlayer.SearchAvatar(avatarPosInfo.Guid);
            // The avatar that held the position takes the moved one's place there (the dialog shows them swapped).
            foreach (Avatar held in SysLocalDataBase.LocalDataBase.LocalPlayer.Avatars)
                if (held != avatar && avatarPosInfo.PosType == 1 && held.BattlePosition == avatarPosInfo.Pos)
                    held.BattlePosition = avatar.BattlePosition;
                else if (held != avatar && avatarPosInfo.PosType == 2 && held.CheerPosition == avatarPosInfo.Pos)
                    held.CheerPosition = avatar.CheerPosition;
            avatar.BattlePosition = avatarPosInfo.PosType == 1 ? avatarPosInfo.Pos : -1;
            avatar.CheerPosition = avatarPosInfo.PosType == 2 ? avatarPosInfo.Pos : -1;
            if (onFinished != null)
            {
                onFinished();
            }
        }
    }
}
