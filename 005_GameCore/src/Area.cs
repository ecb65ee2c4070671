namespace WeldaNix.ClientClass
{
	/// <summary>
	/// One game area (server) the account can play in; Nun is the account's player count there.
	/// </summary>
	public class Area
	{
		public int AreaID { get; set; }
		public int SelteNorAreaId { get; set; }
		public string AreaName { get; set; }
		public string InterfaceServerIP { get; set; }
		public int Port { get; set; }
		public int Nun { get; set; }
	}
}
