/*
 * Creates the player from a chosen avatar, name and tutorial id. On success it copies the returned
 * player into the local player through SetPlayer, tells the avatar selection panel to enter the
 * game world, and switches the state machine to the central city state. SetPlayer also serves
 * other client players: its activity and goods steps run only for the local player, and the rest
 * is overwritten from the server's player on every call.
 */
using Protocol = com.weldanix.corgi.protocol;

namespace GameCore
{
    /// <summary>
    /// Creates the player with the chosen avatar and name, then enters the game world.
    /// </summary>
    public class SelectPlayerAvatarRequest : RequestBase
    {
        private int avatarId;
        private string playerName;
        private int tutorialId;

        public SelectPlayerAvatarRequest(int avatarId, string playerName, int tutorialId)
            : base(0)
        {
            this.avatarId = avatarId;
            this.playerName = playerName;
            this.tutorialId = tutorialId;
        }

        internal override object CreateMessage()
        {
            // The avatar id is sent under the field avatarResourceId.
            return new Protocol.CG_GetTutorialAvatarAndSetPlayerNameReq { avatarResourceId = avatarId, playerName = playerName, tutorialId = tutorialId };
        }

        internal override void OnResponse(object message)
        {
            Protocol.GC_GetTutorialAvatarAndSetPlayerNameRes res = (Protocol.GC_GetTutorialAvatarAndSetPlayerNameRes)message;
            if (Refused(res.result, res.errMsg))
                return;
            // The local player is filled first, so it already holds the server's data when the
            // panel call and the state change run.
            SetPlayer(res.player, SysLocalDataBase.LocalDataBase.LocalPlayer);
            SysUIEnv.UIManager.GetUIModule<UIPnlSelectPlayerAvatar>().EnterGameWorld();
            SysGameStateMachine.Instance.EnterGameState<GameState_CentralCity>(null);
        }

        /// <summary>
        /// Copies the server's player into a client player (the local player, or one being viewed).
        /// </summary>
        internal static void SetPlayer(Protocol.Player player, WeldaNix.ClientClass.Player local)
        {
            local.PlayerId = player.playerId;
            local.Name = player.name;
            local.LevelAttrib.Level = player.level;
            // Reference comparison: only the local player instance gets activities and the goods
            // list, and the goods are stored on LocalDataBase.GoodsAttrib, not on the player.
            if (local == SysLocalDataBase.LocalDataBase.LocalPlayer)
            {
                ActivityManager.Instance.SetActivities(player);
                SysLocalDataBase.LocalDataBase.GoodsAttrib.Goods = player.goods.ConvertAll(g => new WeldaNix.ClientClass.Goods { GoodsID = g.goodsId, Status = g.status, ShowVipLevel = g.showVipLevel, ShowPlayerLevel = g.showPlayerLevel, PlayerLevel = g.playerLevel, GUildLevelLimit = g.guildLevelLimit });
            }
            // A null towerInfo keeps the player's existing TowerInfo. Each list assigned below is
            // replaced outright by a freshly converted list.
            if (player.towerInfo != null)
                local.TowerInfo = WeldaNix.ClientClass.TowerInfo.From(player.towerInfo);
            local.MineData.MineInfos = player.mines.ConvertAll(WeldaNix.ClientClass.MineInfo.From);
            local.Friends = player.friends.ConvertAll(WeldaNix.ClientClass.PlayerRecord.From);
            local.AssistFriends = player.assistFriends.ConvertAll(WeldaNix.ClientClass.PlayerRecord.From);
            local.Avatars = player.avatars.ConvertAll(WeldaNix.ClientClass.Avatar.From);
            local.Equipments = player.equipments.ConvertAll(WeldaNix.ClientClass.Equipment.From);
            local.Skills = player.skills.ConvertAll(WeldaNix.ClientClass.Skill.From);
            local.ActiveCheerPosition = player.activeCheerPosition;
            local.Soul = player.soul;
            local.Reputation = player.reputation;
            // For stamina, the current value goes through Point.Value and the cap through
            // MaxPoint; PVP stamina is split the same way.
            local.Stamina.Point.Value = player.stamina;
            local.Stamina.MaxPoint = player.maxStamina;
            local.PVPStamina.Point.Value = player.pvpStamina;
            local.PVPStamina.MaxPoint = player.maxPvpStamina;
            // CreateGuildRequest.SetGuildData runs before combat data is attached, so a non-null
            // guildCombatData lands on the GuildInfo that call leaves in place; a null one keeps
            // whatever combat data GuildInfo already had.
            CreateGuildRequest.SetGuildData(player.guildInfo, player.guildMiniInfo, local.GuildData);
            if (player.guildCombatData != null)
                local.GuildData.GuildInfo.GuildCombatData = WeldaNix.ClientClass.GuildCombatData.From(player.guildCombatData);
            local.PVEData.PVEPlayerData = WeldaNix.ClientClass.GamingDataManager.ToPlayerData(player.pvePlayerData);
            local.PVEData.LastPVEGamingData = WeldaNix.ClientClass.GamingDataManager.ToGamingData(player.pveGamingData);
            local.GameMoney = player.gameMoney;
            local.RealMoney = player.realMoney;
            local.VipLevel = player.vipLevel;
            local.Consumables = player.consumables.ConvertAll(WeldaNix.ClientClass.Consumable.From);
            local.Integration = player.integration;
            // Only the id and picked flag are copied for each welfare entry, and only questId,
            // phase and module for each quest.
            local.IntegrationWelfareInfoList.IntegrationWelfareInfos = player.integrationWelfareInfos.ConvertAll(i => new WeldaNix.ClientClass.IntegrationWelfareInfo { Id = i.id, IsPicked = i.isPicked });
            local.QuestData.Quests = player.quests.ConvertAll(q => new WeldaNix.ClientClass.Quest { QuestId = q.questId, Phase = q.phase, Module = q.module });
            local.QuestData.QuestQuick.CanPickDailyQuestsCount = player.canPickDailyQuestsCount;
            local.QuestData.QuestQuick.CanPickGoalQuestsCount = player.canPickGoalQuestsCount;
        }
    }
}
