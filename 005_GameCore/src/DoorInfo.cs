namespace WeldaNix.ClientClass
{
	/// <summary>
	/// One door of the six doors with its durability.
	/// </summary>
	public class DoorInfo
	{
		public int DoorId { get; set; }
		public int CurrentDurability { get; set; }
		public int Durability { get; set; }
	}
}
