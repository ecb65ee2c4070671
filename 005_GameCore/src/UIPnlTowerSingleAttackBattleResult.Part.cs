/*
 * Fills the battle's reward list as a coroutine, so it runs only when started with StartCoroutine;
 * after one frame it adds one row per reward consumable.
 */
using System.Collections;
using WeldaNix.ClientClass;

public partial class UIPnlTowerSingleAttackBattleResult
{
    // Lists what the battle gave, one row per item.
    private IEnumerator FillRewardList()
    {
        yield return null;

        SingleAttackResultData data = battleResultData as SingleAttackResultData;
        foreach (Consumable reward in data.CostAndReward.Reward.Consumable)
        {
            UIListItemContainer item = rewardPool.AllocateItem().GetComponent<UIListItemContainer>();
            UIElemBattleResultDungeonItem row = item.gameObject.GetComponent<UIElemBattleResultDungeonItem>();
            row.SetItem(reward.Id, reward.Amount);
            // The container keeps its row component as Data.
            item.Data = row;
            rewardList.InsertItem(item);
        }
    }
}
