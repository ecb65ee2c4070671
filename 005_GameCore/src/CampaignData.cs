namespace WeldaNix.ClientClass
{
	/// <summary>
	/// The player's campaign state.
	/// </summary>
	public class CampaignData
	{
		public bool InterruptCampaign { get; set; }
	}
}
