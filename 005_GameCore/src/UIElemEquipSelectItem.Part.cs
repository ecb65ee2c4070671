using WeldaNix.ClientClass;
using GameCore;

public partial class UIElemEquipSelectItem
{
	/// <summary>
	/// Shows the equipment unselected; the container, the icon and the buttons carry this item.
	/// </summary>
	public void InitItem(Equipment equipment)
	{
		equip = equipment;
		container.Data = this;
		equipIcon.SetData(equipment);
		equipIcon.Data = this;
		equipName.Text = AttributeTextHelper.GetName(equipment.ResourceId);
		equipOwner.Text = GetEquipOwnerText(equipment);
		btnAlter.Data = this;
		itemBgIcon.Data = this;
		SetSelected(false);
	}
}
