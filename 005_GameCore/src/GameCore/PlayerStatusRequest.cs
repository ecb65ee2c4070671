/*
 * A snapshot of a player's hit points, hit point change, avatar id, weapon id, join number and
 * name.
 */
namespace GameCore
{
    internal sealed class PlayerStatusRequest : RequestBase
    {
        private int hp;

        private int hpMax;

        private int deltaHp;

        private int playerAvatarId;

        private int playerEquipIdWeapon;

        private int joinNum;

        private string playerName;

        /// <summary>
        /// This constructor has no request id parameter and passes 0 to the base, whereas the
        /// failure constructor takes a request id.
        /// </summary>
        public PlayerStatusRequest(int hp, int hpMax, int deltaHp, int playerAvatarId, int playerEquipIdWeapon, int joinNum, string playerName)
            : base(0)
        {
            this.hp = hp;
            this.hpMax = hpMax;
            this.deltaHp = deltaHp;
            this.playerAvatarId = playerAvatarId;
            this.playerEquipIdWeapon = playerEquipIdWeapon;
            this.joinNum = joinNum;
            this.playerName = playerName;
        }

        public PlayerStatusRequest(int requestId, int errorCode, string errorMessage)
            : base(requestId, errorCode, errorMessage)
        {
        }

        public override string ToString()
        {
            // {6:X2} prints playerEquipIdWeapon in hexadecimal with at least two digits, directly
            // after its label with no colon. For example, 10 prints "playerEquipIdWeapon0A" and
            // 4096 prints "playerEquipIdWeapon1000".
            return string.Format("{0} (RequestID:{1}), hp:{2}, hpMax:{3}, deltaHp:{4}, playerAvatarId:{5}, playerEquipIdWeapon{6:X2} joinNum:{7} playerName:{8}", new object[] { base.GetType(), base.RequestId, hp, hpMax, deltaHp, playerAvatarId, playerEquipIdWeapon, joinNum, playerName });
        }
    }
}
