public partial class UIPnlGuildCombatRevengeList
{
	/// <summary>
	/// Empties the list and its tip until the requested guilds arrive.
	/// </summary>
	protected override void InitializeList()
	{
		guildList.ClearList(false);
		emptyTip.Text = string.Empty;
	}
}
