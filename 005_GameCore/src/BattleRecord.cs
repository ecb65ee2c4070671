namespace WeldaNix.ClientClass
{
	/// <summary>
	/// The record of one battle.
	/// </summary>
	public class BattleRecord
	{
	}
}
