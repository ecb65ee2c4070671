/*
 * Keeps one activity object per activity class, keyed by type and built from the server's player
 * data. SetActivities replaces everything at once: it empties both collections, then adds an entry
 * for each section of the player message that is not null. A class whose section is absent is left
 * out, and GetActivity returns null for it. The Set and To helpers turn protocol records into
 * client objects, and the Set helpers can also be called alone to replace one entry.
 */
using System;
using System.Collections.Generic;
using ClientServerCommon;
using WeldaNix.ClientClass;
using Protocol = com.weldanix.corgi.protocol;

namespace GameCore
{
    /// <summary>
    /// The activities the server has sent, one per activity class, filled by the requests that bring them.
    /// </summary>
    public class ActivityManager
    {
        /// <summary>
        /// Created once, when the class is first used; every caller shares this instance and its
        /// collections.
        /// </summary>
        private static readonly ActivityManager instance = new ActivityManager();

        public static ActivityManager Instance
        {
            get { return instance; }
        }

        /// <summary>
        /// Each entry here is keyed by the exact type of its value, so the cast in GetActivity
        /// holds; the exchange section is stored as an IExcitingActivity.
        /// </summary>
        public readonly Dictionary<Type, BasicActivity> Activities = new Dictionary<Type, BasicActivity>();

        // Ids of the activities now in operation.
        public readonly List<int> operetionActivities = new List<int>();

        // Null while the server has sent no activity of this class.
        public T GetActivity<T>() where T : BasicActivity
        {
            BasicActivity activity;
            return Activities.TryGetValue(typeof(T), out activity) ? (T)activity : null;
        }

        /// <summary>
        /// Takes the activities that the player's init info carries, in place of those of the player before.
        /// </summary>
        internal void SetActivities(Protocol.Player player)
        {
            // Clearing first drops activities the new player data no longer carries; without it,
            // entries from the previous data would stay.
            Activities.Clear();
            operetionActivities.Clear();
            // The ids are copied in the server's order, duplicates included.
            operetionActivities.AddRange(player.validActivityIds);
            if (player.treasureBowl != null)
                SetTreasureBowl(player.treasureBowl);
            if (player.singlePurchase != null)
                SetSinglePurchase(player.singlePurchase);
            // Purchase and cost accumulations share one data shape; the consume activity holds it
            // in its SceneActivityAccumulate field instead of Data.
            if (player.purchaseAccumulate != null)
                Activities[typeof(SceneActivityAccumulate)] = new SceneActivityAccumulate { Data = ToAccumulate(player.purchaseAccumulate.closeTime, player.purchaseAccumulate.steps) };
            if (player.costAccumulate != null)
                Activities[typeof(SceneActivityConsume)] = new SceneActivityConsume { SceneActivityAccumulate = ToAccumulate(player.costAccumulate.closeTime, player.costAccumulate.steps) };
            if (player.cycle != null)
            {
                PeriodicActivity cycle = new PeriodicActivity();
                // Only the current cycle and the free times left are taken from the cycle section.
                cycle.mActivityInfo.CycleInfo = new CycleInfo { CurrentCycle = player.cycle.currentCycle };
                cycle.mActivityInfo.MiniInfo.LeftFreeTimes = player.cycle.leftFreeTimes;
                Activities[typeof(PeriodicActivity)] = cycle;
            }
            if (player.firstGet != null)
                SetFirstGets(player.firstGet.firstGets);
            if (player.jiangHuWelfare != null)
            {
                Activities[typeof(JiangHuWelfareActivity)] = new JiangHuWelfareActivity { mActivityInfo = new JiangHuWelfareMiniInfo { CloseTime = player.jiangHuWelfare.closeTime, RefreshTime = player.jiangHuWelfare.refreshTime }, mGet = player.jiangHuWelfare.got };
            }
            if (player.exchange != null)
                Activities[typeof(IExcitingActivity)] = new IExcitingActivity { ActivityId = player.exchange.activityId };
            if (player.rage != null)
            {
                SceneActivityRageActivity rage = new SceneActivityRageActivity();
                rage.Data.CloseTime = player.rage.closeTime;
                Activities[typeof(SceneActivityRageActivity)] = rage;
            }
            if (player.worldBoss != null)
                Activities[typeof(WorldBossActivity)] = new WorldBossActivity { worldBossInfo = WorldBoss_Data.From(player.worldBoss) };
        }

        internal void SetTreasureBowl(Protocol.PlayerTreasureBowlActivityInfo info)
        {
            Activities[typeof(TreasureBowlActivity)] = new TreasureBowlActivity { EntireData = new ActivityTreasureBowlInfo { CloseTime = info.closeTime, LeftCount = info.leftCount }, DrawSetting = ConfigDatabase.DefaultCfg.ActivityConfig.treasureBowlActivity };
        }

        internal void SetSinglePurchase(Protocol.PlayerSinglePurchaseActivityInfo info)
        {
            ActivitySinglePurchase activity = new ActivitySinglePurchase();
            activity.Data.CloseTime = info.closeTime;
            // Each protocol entry becomes a SinglePurchaseInfo through ToSinglePurchaseInfo, kept
            // in the server's order.
            activity.SingelPurchaseInfoList.AddRange(info.singlePurchaseInfos.ConvertAll(ToSinglePurchaseInfo));
            Activities[typeof(ActivitySinglePurchase)] = activity;
            // A second, empty SinglePurchaseActivity is registered beside the one with data, so
            // GetActivity finds the single purchase under either class.
            Activities[typeof(SinglePurchaseActivity)] = new SinglePurchaseActivity();
        }

        internal void SetFirstGets(List<Protocol.FirstGet> firstGets)
        {
            FirstGetActivity activity = new FirstGetActivity();
            // The whole FirstGetActivity entry is replaced; earlier first gets are not merged.
            activity.mActivityInfo.FirstGets.AddRange(firstGets.ConvertAll(ToFirstGet));
            Activities[typeof(FirstGetActivity)] = activity;
        }

        private static FirstGet ToFirstGet(Protocol.FirstGet f)
        {
            return new FirstGet { FirstGetId = f.firstGetId, ItemId = f.itemId, ShowTime = f.showTime, OpenTime = f.openTime, EndTime = f.endTime, RemainCount = f.remainCount, IsGetReward = f.isGetReward, IsMeetRequirement = f.isMeetRequirement };
        }

        internal static SinglePurchaseInfo ToSinglePurchaseInfo(Protocol.SinglePurchaseInfo info)
        {
            SinglePurchaseInfo result = new SinglePurchaseInfo { MoneyAmount = info.moneyAmount, CanPickCount = info.canPickCount, PickedCount = info.pickedCount, MaxPickCount = info.maxPickCount };
            // Reward stacks are converted one by one with Consumable.From, keeping id and amount.
            result.Rewards.AddRange(info.rewards.ConvertAll(Consumable.From));
            return result;
        }

        internal static SceneActivityAccumulate.AccumulateData ToAccumulate(long closeTime, List<int> steps)
        {
            SceneActivityAccumulate.AccumulateData data = new SceneActivityAccumulate.AccumulateData { CloseTime = closeTime };
            // Each step amount becomes one Accumulate, in order: steps [100, 500] give two
            // accumulates with Money 100 and 500, and an empty list gives none.
            data.Accumulates.AddRange(steps.ConvertAll(m => new Accumulate { Money = m }));
            return data;
        }
    }
}
