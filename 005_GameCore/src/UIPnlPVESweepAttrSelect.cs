/*
 * Holds references to the sweep attribute-selection panel's labels, scroll list and object pools;
 * no members here add behaviour to UIModule. The front and back fields hold each side's AP, DP and
 * HP texts.
 */
using ClientServerCommon;
using WeldaNix;
using WeldaNix.ClientClass;
using UnityEngine;

public class UIPnlPVESweepAttrSelect : UIModule
{
    #region 属性界面的两侧文字

    public SpriteText pveFrontAdditionAP;
    public SpriteText pveFrontAdditionDP;
    public SpriteText pveFrontAdditionHP;

    public SpriteText pveBackAdditionAP;
    public SpriteText pveBackAdditionDP;
    public SpriteText pveBackAdditionHP;

    #endregion

    public SpriteText totalScore;
    public SpriteText leftScore;
    public SpriteText costScoreColumnOne;
    public SpriteText costScoreColumnTwo;
    public SpriteText costScoreColumnThree;

    public UIScrollList attrAddtionSelectList;
    public GameObjectPool attrAddtionSelectObjPool;
    /// <summary>
    /// A separate pool, apart from the selection rows' pool, for the OK buttons of attribute
    /// selection.
    /// </summary>
    public GameObjectPool attrAddtionOKBtnObjPool;
}
