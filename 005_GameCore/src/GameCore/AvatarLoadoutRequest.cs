/*
 * Holds a loadout result: two avatar position records plus equipment and skill lists, or only an
 * error code and message when the request failed.
 */
using WeldaNix.ClientClass;
using System.Collections.Generic;

namespace GameCore
{
    internal sealed class AvatarLoadoutRequest : RequestBase
    {
        private AvatarPosInfo avatarPosInfo;

        private AvatarPosInfo otherAvatarPosInfo;

        /// <summary>
        /// The lists are kept by reference, so later changes the caller makes to them show through
        /// here.
        /// </summary>
        private List<Equipment> equipments;

        private List<Skill> skills;

        /// <summary>
        /// The arguments are stored in the matching fields.
        /// </summary>
        public AvatarLoadoutRequest(int requestId, AvatarPosInfo avatarPosInfo, AvatarPosInfo otherAvatarPosInfo, List<Equipment> equipments, List<Skill> skills)
            : base(requestId)
        {
            this.avatarPosInfo = avatarPosInfo;
            this.otherAvatarPosInfo = otherAvatarPosInfo;
            this.equipments = equipments;
            this.skills = skills;
        }

        /// <summary>
        /// On this path every payload field keeps its default of null.
        /// </summary>
        public AvatarLoadoutRequest(int requestId, int errorCode, string errorMessage) : base(requestId, errorCode, errorMessage)
        {
        }
    }
}
