using System.Collections.Generic;

namespace WeldaNix.ClientClass
{
	/// <summary>
	/// Named values the client keeps for the player.
	/// </summary>
	public class ClientDynamicValue
	{
		public Dictionary<string, int> Values { get; set; } = new Dictionary<string, int>();
		public bool ContainerValue(string name) { return Values.ContainsKey(name); }
		public int GetValue(string name) { int value; Values.TryGetValue(name, out value); return value; }
	}
}
