namespace WeldaNix.ClientClass
{
	/// <summary>
	/// Shows the result screens of battles.
	/// </summary>
	public class BattleResultHandler
	{
		public void ContinueOpenBattleResultPveMulti(PVE_GamingData gamingData)
		{
			SysUIEnv.UIManager.ShowUIModule(typeof(UIPnlPVEBattleResult), new UIPnlPVEBattleResult.BattleResultData(gamingData) { Win = gamingData.Record.TeamRecords[0].IsWinner });
		}
	}
}
