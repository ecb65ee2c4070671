/*
 * One mine level-range row. The button carries levelFrom, and a marker shows when the given level
 * falls in the range.
 */
using UnityEngine;

public class UIElemMineLevelItem : MonoBehaviour
{
    [AutoAssign] public SpriteText textLevel;
    [AutoAssign] public UIButton btnLevel;
    [AutoAssign] public Transform avatarLevel;
    public UIListItemContainer container;

    public void SetLevelSet(ClientServerCommon.MineConfig.MineSet mineSet, int level)
    {
        textLevel.Text = GameCore.LocalText.GetText("UIDlgMineLevel_LevelRank", mineSet.levelFrom, mineSet.levelTo);
        btnLevel.Data = mineSet.levelFrom;
        // The lower bound is inclusive and the upper exclusive: for range 20 to 30, level 20 shows
        // the marker and level 30 does not.
        avatarLevel.gameObject.SetActive(level >= mineSet.levelFrom && level < mineSet.levelTo);
    }
}
