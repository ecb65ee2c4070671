/*
 * Shows the first month card's privilege descriptions as rows in a scroll list. On each show,
 * InitList stops any fill still running, empties the list, scrolls to the top and starts the fill
 * again. Together these steps keep a repeated show from doubling the rows. FillList waits one
 * frame, then adds one pooled row for each description string.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using WeldaNix;
using ClientServerCommon;
using Protocols;
using WeldaNix.UI;

/// <summary>
/// Script for TDC UIDlgMonthCardRuleTips
/// </summary>
public class UIDlgMonthCardRuleTips : UIModule
{
	public UIScrollList rulesList = null;
    public GameObjectPool rulePool = null;
	public UIButton closeBtn = null;
	public UIButton returnBtn = null;
    #region UIModuleBase method override

    public override bool OnShow(_UILayer layer, params object[] param )
	{
        if (!base.OnShow(layer, param))
        {
            return false;
        }
        InitList();
		return true;
	}

    void InitList()
    {
        StopCoroutine("FillList");
        rulesList.ClearList(false);
        rulesList.ScrollListTo(0);
        StartCoroutine("FillList");
    }

    #endregion

    IEnumerator FillList()
    {
        yield return null;

        // Only the descriptions of the first month card in config are listed.
        List<string> stringList = ConfigDatabase.DefaultCfg.MonthCardConfig.monthCards[0].privilegeDescs;
        for(int i = 0;i<stringList.Count;++i)
        {
            UIListItemContainer container = rulePool.AllocateItem().GetComponent<UIListItemContainer>();
            UIElemMonthCardRuleItem item = container.gameObject.GetComponent<UIElemMonthCardRuleItem>();
            item.SetRuleText(stringList[i]);
            // The row element is stored as Data so later code can reach it from the container.
            container.Data = item;
            rulesList.InsertItem(container);
        }
    }

    #region button onClick event

    void OnCloseClick(UIButton btn)
    {
        HideSelf();
    }

	#endregion   
}
