/*
 * Lists the six-door activity's rule descriptions in a scroll list and closes the panel on
 * request. OnShow empties the list, then starts a coroutine that waits one frame and inserts one
 * pooled item per rule description from the config.
 */
using System.Collections;
using System.Collections.Generic;
using ClientCommon;
using ClientServerCommon;
using UnityEngine;

public class UIPnlActivitySixDoorRules : UIModule
{
    public UIScrollList rulelist;
    public GameObjectPool pool;
    public UIButton closebtn;

    /// <summary>
    /// 模块初始化
    /// </summary>
    /// <param name="_layer"></param>
    /// <param name="param"></param>
    public override bool OnShow(_UILayer _layer, params object[] param)
    {
        if (!base.OnShow(_layer, param))
        {
            return false;
        }

        ClearList();
        // Started by name so that StopCoroutine("FillList") in ClearList can stop a fill still
        // running from an earlier show.
        StartCoroutine("FillList");

        return true;
    }
    
    void ClearList()
    {
        StopCoroutine("FillList");
        rulelist.ClearList(false);
        rulelist.ScrollListTo(0f);
    }

    IEnumerator FillList()
    {
        yield return null;

        // Each entry gets its own pooled container, filled by its rule item component before
        // insertion.
        foreach (var config in ConfigDatabase.DefaultCfg.SixDoorsConfig.ruleDescs)
        {
            UIListItemContainer item = pool.AllocateComponent<UIListItemContainer>();
            UIElemActivityRuleItem itemScript = item.gameObject.GetComponent<UIElemActivityRuleItem>();
            itemScript.ShowRuleDesc(config);
            rulelist.InsertItem(item);
        }
    }

    #region event response

    void OnClickClose(UIButton btn)
    {
        SysUIEnv.UIManager.HideUIModule((int) EUIModuleNames.SixDoorRules);
    }

    #endregion
}
