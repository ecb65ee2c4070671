/*
 * Holds one button per equipment attribute icon and has no behaviour of its own.
 */
using UnityEngine;
using WeldaNix;

public class UIElemEquipAttrIconTemplate : MonoBehaviour {
    public UIButton icon_ATK;
    public UIButton icon_DEF;
    public UIButton icon_HP;

    public UIButton icon_HR;
    public UIButton icon_DgR;
    public UIButton icon_RR;
    public UIButton icon_CSR;
}
