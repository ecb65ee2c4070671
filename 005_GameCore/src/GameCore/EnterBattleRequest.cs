/*
 * Sends an empty CF_WorldBoss_EnterViewReq and fills the GameState_ViewBossBattle state from the
 * reply. Every challenge record is appended to the state's challengeDatas. Only when viewResult is
 * present are the protocol rank, boss, friend-feed and player records copied into client types and
 * passed to ShowResult.
 */
using WeldaNix.ClientClass;
using Protocol = com.weldanix.corgi.protocol;

namespace GameCore
{
    /// <summary>
    /// Enters the world boss battle view: the challenges so far go to the view's queue (each record
    /// holds damage, bonus damage, hit count and round), and a finished battle's result is shown.
    /// </summary>
    public class EnterBattleRequest : RequestBase
    {
        public EnterBattleRequest()
            : base(0)
        {
        }

        internal override object CreateMessage()
        {
            return new Protocol.CF_WorldBoss_EnterViewReq();
        }

        internal override void OnResponse(object message)
        {
            Protocol.FC_WorldBoss_EnterViewRes res = (Protocol.FC_WorldBoss_EnterViewRes)message;
            GameState_ViewBossBattle state = SysGameStateMachine.Instance.GetGameState<GameState_ViewBossBattle>();
            // The datas array is read by position: index 0 is damage, 1 bonus damage, 2 hit count
            // and 3 round, so each record needs at least four entries.
            foreach (Protocol.PlayerRecord r in res.challenges)
                state.challengeDatas.Add(new GameState_ViewBossBattle.ChallengeData { ChallengeId = r.playerId, PlayerName = r.playerName, Damage = r.datas[0], BonusDamage = r.datas[1], HitCount = r.datas[2], Round = r.datas[3] });
            // Without a view result, only the challenge queue is filled and no result is shown.
            if (res.viewResult == null)
                return;
            Protocol.WorldBoss_RankAndReward rank = res.viewResult.rankAndReward;
            // Of the boss info, only hpMax is copied.
            WorldBoss_RankAndReward rankAndReward = new WorldBoss_RankAndReward { SelfRank = rank.selfRank, BossInfo = new WorldBoss_BossInfo { HpMax = rank.bossInfo.hpMax },
                SelfPlayerRecord = PlayerRecord.From(rank.selfPlayerRecord), LastDamagePlayer = PlayerRecord.From(rank.lastDamagePlayer), LastLuckyPlayer = PlayerRecord.From(rank.lastLuckyPlayer) };
            // Rank records and friend records are each converted one by one with
            // PlayerRecord.From, keeping the server's order.
            rankAndReward.RankRecords.AddRange(rank.rankRecords.ConvertAll(PlayerRecord.From));
            WorldBoss_FriendFeed friendFeed = new WorldBoss_FriendFeed();
            friendFeed.FriendRecords.AddRange(res.viewResult.friendFeed.friendRecords.ConvertAll(PlayerRecord.From));
            WorldBoss_ActiveState_ViewResult viewResult = new WorldBoss_ActiveState_ViewResult { RankAndReward = rankAndReward, FriendFeed = friendFeed };
            state.ShowResult(viewResult);
        }
    }
}
