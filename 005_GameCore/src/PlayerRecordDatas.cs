/// <summary>
/// What each entry of <c>PlayerRecord.Datas</c> holds.
/// </summary>
public static class PlayerRecordDatas
{
	public enum Index
	{
		// The player's avatar (hero) resource id, shown as the player's icon.
		IconId = 0,
		Score = 1,
	}
}
