namespace WeldaNix.ClientClass
{
	/// <summary>
	/// The welfare activity's close and daily refresh times.
	/// </summary>
	public class JiangHuWelfareMiniInfo
	{
		public long CloseTime { get; set; }
		public long RefreshTime { get; set; }
	}
}
