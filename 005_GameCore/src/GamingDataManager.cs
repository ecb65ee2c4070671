namespace WeldaNix.ClientClass
{
	/// <summary>
	/// Takes up a PVE game the server kept, and shows its board.
	/// </summary>
	public class GamingDataManager
	{
		public void CreateLocalGamingData(PVE_GamingData gamingData)
		{
			SysUIEnv.UIManager.ShowUIModule(typeof(UIPnlPVETranscript), gamingData);
			SysUIEnv.UIManager.GetUIModule<UIPnlPVETranscript>().RefreshBattleView(gamingData);
		}
	}
}
