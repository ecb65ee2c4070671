/*
 * Tab bar for the guild main screen: each button carries the UI module id it opens, and
 * UpdateTabButtons disables the button for the module currently shown.
 */
using UnityEngine;
using WeldaNix;
using ClientServerCommon;
using WeldaNix.ClientClass;
using GameCore;

public class UIPnlGuildMainBase : UIModule
{
    private const int CUIPnlGuildMain_Info = 535;
    private const int CUIPnlGuildMain_Upgrage = 536;

    public UIButton infoBtn;
    public UIButton upgrageBtn;

    public override bool Initialize()
    {
        if (!base.Initialize())
        {
            return false;
        }

        infoBtn.Data = CUIPnlGuildMain_Info;
        upgrageBtn.Data = CUIPnlGuildMain_Upgrage;

        return true;
    }

    private void OnTabBtnClick(UIButton btn)
    {
        SysUIEnv.UIManager.ShowUIModule((int)btn.Data);
    }

    public void UpdateTabButtons(int uiModuleId)
    {
        // Both casts need Initialize to have stored the ids. For example, UpdateTabButtons(535)
        // disables infoBtn and enables upgrageBtn, while any other id enables both.
        infoBtn.controlIsEnabled = !(uiModuleId == (int)infoBtn.Data);
        upgrageBtn.controlIsEnabled = !(uiModuleId == (int)upgrageBtn.Data);
    }
}
