using System.Collections.Generic;
using GameCore;

/// <summary>
/// Picks a card of a score welfare level: it shows the level's cards, and a tap on one claims the
/// welfare with it unless the player's welfare level is below the required one.
/// </summary>
public class UIPnlScoreWelfareChooseCard : UIModule
{
    public UIScrollList cardList;
    public GameObjectPool cardPool;

    private int playerLevel;
    private int requiredPlayerLevel;
    private int welfareId;

    // param: the level's card resource ids, the player's welfare level, the required level and the level's id.
    public override bool OnShow(_UILayer layer, params object[] param)
    {
        if (!base.OnShow(layer, param))
            return false;

        playerLevel = (int)param[1];
        requiredPlayerLevel = (int)param[2];
        welfareId = (int)param[3];
        cardList.ClearList(false);
        foreach (int resourceId in (List<int>)param[0])
        {
            UIListItemContainer container = cardPool.AllocateItem().GetComponent<UIListItemContainer>();
            UIElemAssetIcon card = container.gameObject.GetComponent<UIElemAssetIcon>();
            card.SetData(resourceId);
            card.border.Data = resourceId;
            container.Data = card;
            cardList.InsertItem(container);
        }
        return true;
    }

    private void OnCardClick(UIButton btn)
    {
        if (playerLevel < requiredPlayerLevel)
        {
            SysUIEnv.UIManager.ShowUIModule(typeof(UIPnlTipFlow), LocalText.GetText("UIPnlScoreWelfareChooseCard_LevelTooLow"));
            return;
        }
        GameContext.RequestSender.Send(new IntegrationWelfarePickRequest(welfareId, (int)btn.Data));
    }
}
