/// <summary>
/// A click notifies the central city and then takes the popup state from Platform. Update does
/// nothing, and HasNotice is always false.
/// </summary>
public class UIElemCentralCityFacebookItem : UIElemCentralCityItemBase
{
    public override void OnButtonClick()
    {
        NotifyButtonClick(this, "OnTempButtonClick", 544);
        base.ChangePopupUIState(Platform.Instance.GetFacebookPopupState());
    }

    public override void Update()
    {
    }

    public override bool HasNotice
    {
        get
        {
            return false;
        }
    }
}
