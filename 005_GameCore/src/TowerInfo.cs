/*
 * Copies the protocol's tower record into the client's TowerInfo.
 */
namespace WeldaNix.ClientClass
{
	/// <summary>
	/// The player's progress in the tower.
	/// </summary>
	public class TowerInfo
	{
		public int CurrentLayer { get; set; }
		public int MaxPassLayer { get; set; }
		public TowerMiniInfo MiniInfo { get; set; } = new TowerMiniInfo();

		public static TowerInfo From(com.weldanix.corgi.protocol.TowerInfo info)
		{
			// A missing miniInfo becomes a fresh TowerMiniInfo with rank 0 and IsGetWeekReward
			// false, so MiniInfo is never null after From. The info argument itself must not be
			// null.
			return new TowerInfo { CurrentLayer = info.currentLayer, MaxPassLayer = info.maxPassLayer,
				MiniInfo = info.miniInfo == null ? new TowerMiniInfo() : new TowerMiniInfo { Rank = info.miniInfo.rank, IsGetWeekReward = info.miniInfo.isGetWeekReward } };
		}
	}
}
