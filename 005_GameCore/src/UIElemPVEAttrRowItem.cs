/*
 * Holds the attribute selection items that make up one row.
 */
using System.Collections.Generic;
using UnityEngine;
using WeldaNix.ClientClass;

public class UIElemPVEAttrRowItem : MonoBehaviour {
    public List<UIElemPVEAttrSelectItem> attrSelectItems;
}
