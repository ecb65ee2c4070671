/// <summary>
/// The campaign scene panel.
/// </summary>
public class UIPnlCampaignScene : UIModule
{
	/// <summary>
	/// The activity zone to enter; the value the zone view starts from is not kept.
	/// </summary>
	public class ZoneEnterArgs
	{
		public int activityZoneId;

		public ZoneEnterArgs(int activityZoneId, float value)
		{
			this.activityZoneId = activityZoneId;
		}
	}
}
