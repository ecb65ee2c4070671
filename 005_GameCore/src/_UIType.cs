/// <summary>
/// Ids of UI modules, for UIManager.ShowUIModule(int, ...).
/// </summary>
public static class _UIType
{
	/// <summary>
	/// The value, not the list position, picks the module, so each must stay distinct.
	/// </summary>
	public const int UIDlgEquipmentInfo = 49;
	public const int UIDlgSkillInfo = 51;
	public const int UIDlgShopGiftPreview = 71;
	public const int UIPnlShop = 294;
	public const int UIPnlActivityMonthCard = 5;
	public const int UIDlgSelectTroopLocal = 6;
	public const int UIDlgAvatarBreakthroughAppearance = 7;
	public const int UIDlgAvatarEquipmentStorage = 8;
	/// <summary>
	/// UIPnlSkillInfo shows this one with the avatar, the skill and the slot index.
	/// </summary>
	public const int UIDlgAvatarSkillStorage = 9;
	public const int UIDlgGetNewAvatar = 10;
}
