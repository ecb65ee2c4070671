using GameCore;

public partial class UIPnlActivityProcessSpendTab
{
	/// <summary>
	/// Clears the rows and the amount of the last visit before the activity data is requested.
	/// </summary>
	public override void InitTab()
	{
		StopFillingList();
		doneAmountLabel.Text = AttributeTextHelper.NumberToString(doneCount);
	}
}
