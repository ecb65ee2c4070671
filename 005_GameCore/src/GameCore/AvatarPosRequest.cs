using System;
using WeldaNix.ClientClass;

namespace GameCore
{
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
    }
}
