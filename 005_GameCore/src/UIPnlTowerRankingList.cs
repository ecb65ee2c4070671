/*
 * Provides the tab strip for the tower ranking lists. OnShow stores a module id in the Data of up
 * to three tab buttons, and clicking a tab opens the module with that id. UpdateTabStates disables
 * the tab whose stored id matches and enables the others. Close returns to UIPnlTowerIndex.
 */
using UnityEngine;
using System.Collections.Generic;

using WeldaNix;
using ClientServerCommon;
using WeldaNix.ClientClass;

public class UIPnlTowerRankingList : UIModule
{
    public List<UIButton> tabButtons;
    public UIButton closeButton;

    public override bool OnShow(_UILayer preLayer, params object[] args)
    {
        if (!base.OnShow(preLayer, args))
            return false;

        InitTab();

        return true;
    }

    private void InitTab()
    {
        // Each assignment is guarded, so a list with fewer than three buttons is filled as far as
        // it goes. Buttons past the third get no Data.
        if (tabButtons.Count > 0)
            tabButtons[0].Data = 573;

        if (tabButtons.Count > 1)
            tabButtons[1].Data = 574;

        if (tabButtons.Count > 2)
            tabButtons[2].Data = 575;
    }

    void OnTabBtnClick(UIButton btn)
    {
        SysUIEnv.UIManager.ShowUIModule((int)btn.Data);
    }

    void OnCloseClick(UIButton btn)
    {
        SysUIEnv.UIManager.ShowUIModule(typeof(UIPnlTowerIndex));
    }

    public void UpdateTabStates(int index)
    {
        for (int i = 0; i < tabButtons.Count; ++i)
        {
            // index is compared with the module id stored in Data, not with the list position.
            // Passing 574 disables the second tab.
            bool enabled = index != (int)tabButtons[i].Data;

            if(tabButtons[i].controlIsEnabled != enabled)
                tabButtons[i].controlIsEnabled = enabled;
        }
    }
}
