/*
 * Shows the current level and total PVE points from the PVE_GamingData passed as param[0]. Both
 * buttons just hide the dialog.
 */
using ClientServerCommon;
using WeldaNix;
using WeldaNix.UI;
using WeldaNix.ClientClass;

/// <summary>
/// Script for TDC UIDlgPVEFailed
/// </summary>
public class UIDlgPVEFailed : UIModule
{
	public SpriteText levelLabel = null;
	public SpriteText scoreLabel = null;
    #region UIModuleBase method override

    public override bool OnShow(_UILayer layer, params object[] param )
	{
        if (!base.OnShow(layer, param))
        {
            return false;
        }
        PVE_GamingData pveData = param[0] as PVE_GamingData;
        
        SetData(pveData);
		return true;
	}

    #endregion

	void SetData(PVE_GamingData pveData)
	{
		// The level comes from the current level record, and the score is the total PVE points.
		levelLabel.Text = pveData.LevelRecordNow.Level.ToString();
		scoreLabel.Text = pveData.TotalPvePoint.ToString();
	}

    #region button onClick event
    private void OnClose(UIButton btn)
    {
        HideSelf();
    }

    private void OnOK(UIButton btn)
    {
        HideSelf();
    }
    #endregion
}
