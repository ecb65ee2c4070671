/*
 * Shows a guide main type's name in the title label and hands the item to the info button's Data.
 */
using UnityEngine;
using ClientServerCommon;
public class UIElemGuideItem : MonoBehaviour {

    public SpriteText guideTitleLabel;
    public UIButton guideInfoBtn;

    public void RefreshItem(GuideConfig.MainType item) {
        guideTitleLabel.Text = item.name;
        guideInfoBtn.Data = item;
    }

}
