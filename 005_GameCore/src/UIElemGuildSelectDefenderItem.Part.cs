public partial class UIElemGuildSelectDefenderItem
{
	/// <summary>
	/// Set on the entry that removes the defender instead of naming a player.
	/// </summary>
	public bool isRemoveBtn;
}
