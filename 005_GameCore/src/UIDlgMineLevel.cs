/*
 * Shows a list of mine level sets for the player level passed as param[0]. OnShow and OnHide both
 * call ReleaseResources. It stops any running fill coroutine, empties the list and scrolls to the
 * top, so showing the dialog again never appends to an old list or runs two fills at once.
 * FillList waits one frame, then adds one pooled item for each mine set in config, each set up
 * with the player level.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using WeldaNix;
using ClientServerCommon;
using Protocols;
using WeldaNix.UI;
using GameCore;

/// <summary>
/// Script for TDC UIDlgMineLevel
/// </summary>
public class UIDlgMineLevel : UIModule
{
	public UIScrollList levelList = null;
    public GameObjectPool levelPool = null;

    #region UIModuleBase method override

    public override bool OnShow(_UILayer layer, params object[] param )
	{
        if (!base.OnShow(layer, param))
        {
            return false;
        }
        ReleaseResources();
        // The coroutine is started by name so that StopCoroutine("FillList") in ReleaseResources
        // can stop it.
        StartCoroutine("FillList",(int)param[0]);

		return true;
	}
    
    /// <summary>Do something for ui hide.
    /// 
    /// <para>
    /// 隐藏UI后做的内存释放等操作。
    /// OnHide should call ReleaseResources().
    /// </para>
    /// </summary>
    public override void OnHide()
    {
        ReleaseResources();
        base.OnHide();
    }

    void ReleaseResources()
    {
        StopCoroutine("FillList");
        levelList.ClearList(false);
        levelList.ScrollPosition = 0;
    }
    #endregion
    #region logic method

    IEnumerator FillList(int playerLevel)
    {
        // Filling starts one frame after OnShow returns, not within it.
        yield return null;

        List<MineConfig.MineSet> mineSetList = ConfigDatabase.DefaultCfg.MineConfig.mineSet;
        if (mineSetList == null || mineSetList.Count <= 0)
        {
            GameCore.Logger.LogError("mineConfig not valid data.");
        }
        
		foreach(MineConfig.MineSet mineset in mineSetList){
            // item common initial
            UIElemMineLevelItem mineLevelItem = levelPool.AllocateItem().GetComponent<UIElemMineLevelItem>();

            // The item gets its level set and the player level. It then adds its own container to
            // the list.
            mineLevelItem.SetLevelSet(mineset, playerLevel);
            levelList.InsertItem(mineLevelItem.container);
		}
    }
    #endregion

    #region button onclick

    public void OnCloseBtn(UIButton btn)
    {
        HideSelf();
    }
    #endregion
}
