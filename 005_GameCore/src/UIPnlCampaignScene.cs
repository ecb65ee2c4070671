/// <summary>
/// The campaign scene panel.
/// </summary>
public class UIPnlCampaignScene : UIModule
{
	/// <summary>
	/// The activity zone to enter and the value the zone view starts from.
	/// </summary>
	public class ZoneEnterArgs
	{
		public int activityZoneId;
		public float value;

		public ZoneEnterArgs(int activityZoneId, float value)
		{
			this.activityZoneId = activityZoneId;
			this.value = value;
		}
	}
}
