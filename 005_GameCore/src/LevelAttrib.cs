namespace WeldaNix.ClientClass
{
	/// <summary>
	/// A level and the experience gathered towards the next one.
	/// </summary>
	public class LevelAttrib
	{
		public int Level { get; set; }
		public int Experience { get; set; }
	}
}
