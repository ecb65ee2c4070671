/*
 * Orders avatars, equipment and skills for sorting: higher level first, and equal levels by
 * ascending resource id. Only avatars put a quality comparison, read from the avatar config,
 * between those two steps.
 */
using WeldaNix.ClientClass;

namespace GameCore
{
    /// <summary>
    /// The order of avatars, equipment and skills in lists: higher level first, then higher quality,
    /// then by resource id.
    /// </summary>
    public static class AvatarComparer
    {
        public static int CompareAvatar(Avatar a, Avatar b)
        {
            // Comparing b with a gives the descending order: levels a=5 and b=3 give
            // 3.CompareTo(5) = -1, so a sorts first.
            int result = b.LevelAttrib.Level.CompareTo(a.LevelAttrib.Level);
            if (result == 0)
                result = AttributeTextHelper.GetAvatarQualityLevel(b.ResourceId).CompareTo(AttributeTextHelper.GetAvatarQualityLevel(a.ResourceId));
            // Ties are broken by ascending resource id.
            return result != 0 ? result : a.ResourceId.CompareTo(b.ResourceId);
        }

        public static int CompareEquipment(Equipment a, Equipment b)
        {
            int result = b.LevelAttrib.Level.CompareTo(a.LevelAttrib.Level);
            return result != 0 ? result : a.ResourceId.CompareTo(b.ResourceId);
        }

        public static int CompareSkill(Skill a, Skill b)
        {
            int result = b.LevelAttrib.Level.CompareTo(a.LevelAttrib.Level);
            return result != 0 ? result : a.ResourceId.CompareTo(b.ResourceId);
        }
    }
}
