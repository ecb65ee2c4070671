using WeldaNix.ClientClass;

public partial class UIDlgWorldBossFriendFeed
{
	/// <summary>
	/// Orders friends by their reward value (Datas[0]), highest first.
	/// </summary>
	private static int CompareRecords(PlayerRecord a, PlayerRecord b)
	{
		return b.Datas[0].CompareTo(a.Datas[0]);
	}
}
