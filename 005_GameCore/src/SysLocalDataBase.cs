using System.Collections.Generic;
using WeldaNix.ClientClass;

/// <summary>
/// The client's local data, and the text of what a reward gave.
/// </summary>
public static class SysLocalDataBase
{
	public static LocalDataBase LocalDataBase { get; internal set; }

	/// <summary>
	/// The names and amounts of the reward's consumables, on one line or one per line.
	/// </summary>
	public static string GetAssetString(Reward reward, bool multiLine)
	{
		List<string> parts = new List<string>();
		foreach (Consumable consumable in reward.Consumable)
		{
			parts.Add(GameCore.AttributeTextHelper.GetName(consumable.Id) + " x" + consumable.Amount);
		}
		return string.Join(multiLine ? "\n" : ", ", parts);
	}
}
