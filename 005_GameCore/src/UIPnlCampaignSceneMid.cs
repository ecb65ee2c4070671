/// <summary>
/// The campaign scene of an activity zone.
/// </summary>
public class UIPnlCampaignSceneMid : UIModule
{
}
