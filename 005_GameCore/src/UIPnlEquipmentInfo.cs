using WeldaNix.ClientClass;

/// <summary>
/// The equipment detail panel; its opener passes an OnSelected callback to follow a selection
/// made here.
/// </summary>
public class UIPnlEquipmentInfo : UIModule
{
	public delegate void OnSelected(Equipment equipment);
}
