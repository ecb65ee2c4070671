using System.Collections.Generic;

namespace WeldaNix.ClientClass
{
	/// <summary>
	/// One guild task and how often it was completed; Reset clears the completions and their time, as a refresh does.
	/// </summary>
	public class GuildTask
	{
		public int TaskId { get; set; }
		public int CompletTaskCount { get; set; }
		public long LastCompletTime { get; set; }
		public List<int> RewardIds { get; set; } = new List<int>();
		public void Reset() { CompletTaskCount = 0; LastCompletTime = 0; }
	}
}
