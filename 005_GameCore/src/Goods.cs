namespace WeldaNix.ClientClass
{
	/// <summary>
	/// One good of the shops and its state for the player.
	/// </summary>
	public class Goods
	{
		public int GoodsID { get; set; }
		public int Status { get; set; }
		public int PlayerLevel { get; set; }
		public int GUildLevelLimit { get; set; }
		public int ShowVipLevel { get; set; }
		public int ShowPlayerLevel { get; set; }
	}
}
