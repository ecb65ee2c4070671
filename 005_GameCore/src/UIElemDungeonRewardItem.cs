/*
 * Shows a dungeon reward by handing the given integer id to its asset icon.
 */
using WeldaNix.ClientClass;
using WeldaNix;
using UnityEngine;

public class UIElemDungeonRewardItem : MonoBehaviour {
    public UIElemAssetIcon rewardIcon;

    public void SetRewardId(int icon) {
        rewardIcon.SetData(icon);
    }
}
