using System.Collections.Generic;

namespace WeldaNix.ClientClass
{
	/// <summary>
	/// One guild task and how often it was completed; Reset starts a new day's count.
	/// </summary>
	public class GuildTask
	{
		public int TaskId { get; set; }
		public int CompletTaskCount { get; set; }
		public long LastCompletTime { get; set; }
		public List<int> RewardIds { get; set; } = new List<int>();
		public void Reset() { CompletTaskCount = 0; }
	}
}
