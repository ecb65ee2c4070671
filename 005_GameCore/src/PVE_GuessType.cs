namespace WeldaNix.ClientClass
{
	/// <summary>
	/// The hands of the PVE guessing game (rock, scissors, paper).
	/// </summary>
	public static class PVE_GuessType
	{
		public const int ShiTou = 1;
		public const int JianDao = 2;
		public const int Bu = 3;
	}
}
