/*
 * Holds the border, its edge size and the text labels that show a role's battle info.
 */
using UnityEngine;

public class UIElemBattleRoleInfo : MonoBehaviour
{
    public AutoSpriteControlBase border;
    public float borderEdgeSize;
    public SpriteText roleName;
    public SpriteText roleHp;
    public SpriteText roleSp;
    public SpriteText roleSkill;
}
