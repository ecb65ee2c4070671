using WeldaNix.ClientClass;

public partial class UIPnlPVETranscript
{
	/// <summary>
	/// Redraws the board tiles and the moves offered from the current position.
	/// </summary>
	void RefreshGridItems(PVE_GamingData pve_GamingData)
	{
		InitPVEGridItems(pve_GamingData);
	}

	/// <summary>
	/// Shows the next tutorial action of the position in the tutorial panel.
	/// </summary>
	void OnUpdateTutorialPos()
	{
		if (actions == null || ++preIndex >= actions.Count)
			return;
		SysUIEnv.UIManager.ShowUIModule(PnlTutorialUIID, actions[preIndex]);
	}
}
