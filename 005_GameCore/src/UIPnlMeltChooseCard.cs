/// <summary>
/// Picks the cards to melt; opened with the card type and the guids already chosen.
/// </summary>
public class UIPnlMeltChooseCard : UIModule
{
	public enum CardType
	{
		Equipment
	}
}
