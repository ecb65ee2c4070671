namespace WeldaNix.ClientClass
{
	/// <summary>
	/// Where one avatar stands in the line-up.
	/// </summary>
	public class AvatarPosInfo
	{
		public string Guid { get; set; }
		public int Pos { get; set; }
		public int PosType { get; set; }
	}
}
