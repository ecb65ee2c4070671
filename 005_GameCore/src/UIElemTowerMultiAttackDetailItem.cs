using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Holds only references for one result row and has no behaviour of its own.
/// </summary>
public class UIElemTowerMultiAttackDetailItem : MonoBehaviour
{
	public SpriteText layerLabel;
	public SpriteText rewardLabel;
	public UIButton viewBattleBtn;
	public GameObject firstPassRewardObj;
	public UIChildLayoutControl layoutControl;
	public List<UIElemAssetIcon> rewardIcons;
}
