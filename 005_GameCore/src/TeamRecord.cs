namespace WeldaNix.ClientClass
{
	/// <summary>
	/// One team's record in a battle.
	/// </summary>
	public class TeamRecord
	{
		public bool IsWinner { get; set; }
	}
}
