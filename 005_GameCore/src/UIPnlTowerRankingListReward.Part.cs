public partial class UIPnlTowerRankingListReward
{
    // Shows the rank rewards and whether the player's own reward can be claimed.
    public override bool OnShow(_UILayer layer, params object[] userDatas)
    {
        if (!base.OnShow(layer, userDatas))
            return false;
        // The tab shows in the ranking list, whose tab for it is the current one.
        SysUIEnv.UIManager.ShowUIModule(typeof(UIPnlTowerRankingList));
        SysUIEnv.UIManager.GetUIModule<UIPnlTowerRankingList>().UpdateTabStates(575);
        FillRewardList();
        UpdateTowerMiniInfo(SysLocalDataBase.LocalDataBase.LocalPlayer.TowerInfo.MiniInfo);
        return true;
    }
}
