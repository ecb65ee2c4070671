using GameCore;

public partial class UIPnlTowerRankingListLastWeek
{
    // The ranking is asked for each time the tab shows.
    public override bool OnShow(_UILayer layer, params object[] userDatas)
    {
        if (!base.OnShow(layer, userDatas))
            return false;
        // The tab shows in the ranking list, whose tab for it is the current one.
        SysUIEnv.UIManager.ShowUIModule(typeof(UIPnlTowerRankingList));
        SysUIEnv.UIManager.GetUIModule<UIPnlTowerRankingList>().UpdateTabStates(574);
        GameContext.RequestSender.Send(new TowerRankRequest(true));
        return true;
    }
}
