using WeldaNix.ClientClass;
using UnityEngine;

public class UIPnlGuildCityPlayerInfo : UIPnlPlayerInfoBase
{
    /// BUTTON CALLBACK BEGIN
    public UIButton btnBack;
    /// <summary>
    /// Opens the player attribute tip dialog.
    /// </summary>
    private void OnPlayerDetailClick(UIButton btn)
    {
        SysUIEnv.UIManager.ShowUIModule(typeof(UIDlgPlayerAttrTip));
    }
    /// BUTTON CALLBACK END
}
