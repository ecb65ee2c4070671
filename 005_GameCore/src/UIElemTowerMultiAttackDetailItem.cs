using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// One result row of a multi-floor attack; SetItemData fills it.
/// </summary>
public partial class UIElemTowerMultiAttackDetailItem : MonoBehaviour
{
	public SpriteText layerLabel;
	public SpriteText rewardLabel;
	public UIButton viewBattleBtn;
	public GameObject firstPassRewardObj;
	public UIChildLayoutControl layoutControl;
	public List<UIElemAssetIcon> rewardIcons;
}
