/// <summary>
/// Picks a card of a score welfare level.
/// </summary>
public class UIPnlScoreWelfareChooseCard : UIModule
{
}
