// Plain stand-in of the game's server: the activities (month card, single purchase, treasure bowl,
// first get, welfare, milestones, cycle, rage, exchange), read from the world. Real-money purchases answer
// unpaid unless a test has marked the player paid (Server.MarkPaid).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using com.weldanix.corgi.protocol;

namespace GameServer
{
	public static partial class Handlers
	{
		static partial void RegisterActivity(Server server)
		{
			XElement world = server.World;
			server.On<CG_MonthCardQueryReq>(delegate(Session s, CG_MonthCardQueryReq req)
			{
				GC_MonthCardQueryRes res = new GC_MonthCardQueryRes { quota = (int?)s.Player.Attribute("monthCardQuota") ?? 0 };
				res.monthCards.AddRange(s.Player.Elements("MonthCard").Select(ToMonthCard));
				return res;
			});
			server.On<CG_MonthCardBuyReq>(delegate(Session s, CG_MonthCardBuyReq req)
			{
				XElement offer = world.Elements("MonthCardOffer").FirstOrDefault(o => (int)o.Attribute("id") == req.monthCardId);
				if (offer == null)
					return new GC_MonthCardBuyRes { result = 1, errMsg = "Unknown month card" };
				if (!server.TakePaid((int)s.Player.Attribute("id")))
					return new GC_MonthCardBuyRes { result = 2, errMsg = "Not paid" };
				s.Player.Elements("MonthCard").Where(c => (int)c.Attribute("id") == req.monthCardId).Remove();
				XElement card = new XElement("MonthCard", new XAttribute("id", req.monthCardId), new XAttribute("deadTime", Time(DateTimeOffset.UtcNow.AddDays((int)offer.Attribute("days")))));
				s.Player.Add(card);
				return new GC_MonthCardBuyRes { monthCard = ToMonthCard(card) };
			});
			server.On<CG_MonthCardPickRewardReq>(delegate(Session s, CG_MonthCardPickRewardReq req)
			{
				XElement card = s.Player.Elements("MonthCard").FirstOrDefault(c => (int)c.Attribute("id") == req.monthCardId);
				if (card == null)
					return new GC_MonthCardPickRewardRes { result = 1, errMsg = "Unknown month card" };
				card.SetAttributeValue("lastPickTime", Time(DateTimeOffset.UtcNow));
				return new GC_MonthCardPickRewardRes { monthCard = ToMonthCard(card) };
			});
			server.On<CG_SinglePurchaseQueryReq>(delegate(Session s, CG_SinglePurchaseQueryReq req)
			{
				XElement e = s.Player.Element("SinglePurchase");
				return e == null ? new GC_SinglePurchaseQueryRes { result = 1, errMsg = "No single purchase activity" } : new GC_SinglePurchaseQueryRes { singlePurchase = ToSinglePurchase(e) };
			});
			server.On<CG_SinglePurchasePickReq>(delegate(Session s, CG_SinglePurchasePickReq req)
			{
				XElement tier = s.Player.Elements("SinglePurchase").Elements("Tier").FirstOrDefault(t => (int)t.Attribute("moneyAmount") == req.moneyAmount);
				if (tier == null)
					return new GC_SinglePurchasePickRes { result = 1, errMsg = "Unknown tier" };
				if (!server.TakePaid((int)s.Player.Attribute("id")))
					return new GC_SinglePurchasePickRes { result = 2, errMsg = "Not paid" };
				tier.SetAttributeValue("pickedCount", (int)tier.Attribute("pickedCount") + 1);
				tier.SetAttributeValue("canPickCount", (int)tier.Attribute("canPickCount") - 1);
				return new GC_SinglePurchasePickRes { singlePurchaseInfo = ToSinglePurchaseInfo(tier) };
			});
			server.On<CF_PayAndGetRealMoneyReq>(delegate(Session s, CF_PayAndGetRealMoneyReq req)
			{
				XElement bowl = s.Player.Element("TreasureBowl");
				if (bowl == null)
					return new FC_PayAndGetRealMoneyRes { result = 1, errMsg = "No treasure bowl" };
				if (!server.TakePaid((int)s.Player.Attribute("id")))
					return new FC_PayAndGetRealMoneyRes { result = 2, errMsg = "Not paid" };
				bowl.SetAttributeValue("leftCount", (int)bowl.Attribute("leftCount") - 1);
				FC_PayAndGetRealMoneyRes res = new FC_PayAndGetRealMoneyRes { treasureBowl = ToTreasureBowl(bowl) };
				res.messages.AddRange(world.Elements("TreasureBowlRecord").Select(r => r.Value));
				return res;
			});
			server.On<CG_FirstGetRewardReq>(delegate(Session s, CG_FirstGetRewardReq req)
			{
				XElement f = s.Player.Elements("FirstGet").FirstOrDefault(e => (int)e.Attribute("id") == req.firstGetId);
				if (f == null)
					return new GC_FirstGetRewardRes { result = 1, errMsg = "Unknown first get" };
				bool got = (int)f.Attribute("remainCount") > 0;
				if (got)
					f.SetAttributeValue("remainCount", (int)f.Attribute("remainCount") - 1);
				f.SetAttributeValue("isGetReward", got);
				return new GC_FirstGetRewardRes { firstGetId = req.firstGetId, remainCount = (int)f.Attribute("remainCount"), isGetReward = got };
			});
			server.On<CG_QueryFirstGetListReq>(delegate(Session s, CG_QueryFirstGetListReq req)
			{
				GC_QueryFirstGetListRes res = new GC_QueryFirstGetListRes();
				res.firstGets.AddRange(s.Player.Elements("FirstGet").Select(ToFirstGet));
				return res;
			});
			// The welfare now open is the first good not yet closed; the next is the one after it.
			server.On<CG_QueryJiangHuWelfareDataReq>(delegate(Session s, CG_QueryJiangHuWelfareDataReq req)
			{
				if (s.Player.Element("JiangHuWelfare") == null)
					return new GC_QueryJiangHuWelfareDataRes { result = 1, errMsg = "No welfare activity" };
				List<XElement> open = world.Elements("WelfareGood").SkipWhile(g => Millis(g, "closeTime") <= DateTimeOffset.UtcNow.ToUnixTimeMilliseconds()).ToList();
				return new GC_QueryJiangHuWelfareDataRes { crtWelfare = ToWelfare(open.FirstOrDefault()), nextWelfare = ToWelfare(open.Skip(1).FirstOrDefault()) };
			});
			server.On<CG_QueryRageAchievementInfoReq>(delegate(Session s, CG_QueryRageAchievementInfoReq req)
			{
				XElement rage = s.Player.Element("Rage");
				if (rage == null)
					return new GC_QueryRageAchievementInfoRes { result = 1, errMsg = "No rage activity" };
				GC_QueryRageAchievementInfoRes res = new GC_QueryRageAchievementInfoRes { rageValue = (int?)rage.Attribute("value") ?? 0 };
				res.quests.AddRange(rage.Elements("Task").Select(t => new Quest { questId = (int)t.Attribute("quest"), phase = (int)t.Attribute("phase") }));
				return res;
			});
			server.On<CG_BuyGoodsReq>(delegate(Session s, CG_BuyGoodsReq req)
			{
				XElement good = world.Elements("WelfareGood").FirstOrDefault(g => (int)g.Attribute("id") == req.goodsId);
				XElement welfare = s.Player.Element("JiangHuWelfare");
				if (good == null || welfare == null)
					return new GC_BuyGoodsRes { result = 1, errMsg = "Unknown good" };
				welfare.SetAttributeValue("got", true);
				GC_BuyGoodsRes res = new GC_BuyGoodsRes();
				res.rewards.AddRange(good.Elements("Reward").Select(ToConsumable));
				GiveRewards(s.Player, res.rewards);
				return res;
			});
			server.On<CG_QueryExchangeListReq>(delegate(Session s, CG_QueryExchangeListReq req)
			{
				XElement activity = s.Player.Elements("ExchangeActivity").FirstOrDefault(a => (int)a.Attribute("id") == req.activityId);
				if (activity == null)
					return new GC_QueryExchangeListRes { result = 1, errMsg = "No exchange activity" };
				GC_QueryExchangeListRes res = new GC_QueryExchangeListRes();
				res.exchanges.AddRange(activity.Elements("Exchange").Select(ToExchange));
				return res;
			});
			// An exchange takes its costs from the player's items, gives its rewards and counts one down.
			server.On<CG_ExchangeReq>(delegate(Session s, CG_ExchangeReq req)
			{
				XElement x = s.Player.Elements("ExchangeActivity").Where(a => (int)a.Attribute("id") == req.activityId).Elements("Exchange").FirstOrDefault(e => (int)e.Attribute("id") == req.exchangeId);
				if (x == null)
					return new GC_ExchangeRes { result = 1, errMsg = "Unknown exchange" };
				foreach (XElement c in x.Elements("Cost"))
					ShopGive(s.Player, (int)c.Attribute("id"), -(int)c.Attribute("amount"));
				GiveRewards(s.Player, x.Elements("Reward").Select(ToConsumable));
				x.SetAttributeValue("leftCount", (int)x.Attribute("leftCount") - 1);
				GC_ExchangeRes res = new GC_ExchangeRes { exchange = ToExchange(x) };
				res.consumables.AddRange(ShopStacks(s.Player, x.Elements("Cost").Concat(x.Elements("Reward")).Select(c => (int)c.Attribute("id")).ToArray()));
				return res;
			});
		}

		static partial void FillActivity(XElement p, Player player)
		{
			player.validActivityIds.AddRange(Ids((string)p.Attribute("activities")).Select(int.Parse));
			XElement e;
			if ((e = p.Element("TreasureBowl")) != null)
				player.treasureBowl = ToTreasureBowl(e);
			if ((e = p.Element("SinglePurchase")) != null)
				player.singlePurchase = ToSinglePurchase(e);
			if ((e = p.Element("PurchaseAccumulate")) != null)
			{
				player.purchaseAccumulate = new PlayerPurchaseAccumulateActivityInfo { closeTime = Millis(e, "closeTime"), accumulateValue = (int)e.Attribute("value") };
				player.purchaseAccumulate.steps.AddRange(Steps(e));
			}
			if ((e = p.Element("CostAccumulate")) != null)
			{
				player.costAccumulate = new PlayerCostAccumulateActivityInfo { closeTime = Millis(e, "closeTime"), accumulateValue = (int)e.Attribute("value") };
				player.costAccumulate.steps.AddRange(Steps(e));
			}
			if ((e = p.Element("Cycle")) != null)
				player.cycle = new PlayerCycleActivityInfo { currentCycle = (int)e.Attribute("currentCycle"), leftFreeTimes = (int)e.Attribute("leftFreeTimes") };
			if (p.Element("FirstGet") != null)
			{
				player.firstGet = new PlayerFirstGetActivityInfo();
				player.firstGet.firstGets.AddRange(p.Elements("FirstGet").Select(ToFirstGet));
			}
			if ((e = p.Element("JiangHuWelfare")) != null)
				player.jiangHuWelfare = new JiangHuWelfareMiniInfo { closeTime = Millis(e, "closeTime") / 1000, refreshTime = (long)TimeSpan.Parse((string)e.Attribute("refreshTime"), CultureInfo.InvariantCulture).TotalMilliseconds, got = (bool?)e.Attribute("got") == true };
			if ((e = p.Element("ExchangeActivity")) != null)
				player.exchange = new PlayerExchangeActivityInfo { activityId = (int)e.Attribute("id") };
			if ((e = p.Element("Rage")) != null)
				player.rage = new PlayerRageActivityInfo { closeTime = Millis(e, "closeTime") };
		}

		private static FirstGet ToFirstGet(XElement f)
		{
			return new FirstGet { firstGetId = (int)f.Attribute("id"), itemId = (int)f.Attribute("itemId"), showTime = Millis(f, "showTime"), openTime = Millis(f, "openTime"),
				endTime = Millis(f, "endTime"), remainCount = (int)f.Attribute("remainCount"), isGetReward = (bool?)f.Attribute("isGetReward") == true, isMeetRequirement = (bool?)f.Attribute("isMeetRequirement") == true };
		}

		// A welfare good as the welfare panel shows it; its close time in server seconds.
		private static JiangHuWelfareInfo ToWelfare(XElement g)
		{
			if (g == null)
				return null;
			JiangHuWelfareInfo info = new JiangHuWelfareInfo { closeTime = Millis(g, "closeTime") / 1000, description = (string)g.Attribute("description"), claimGoodId = (int)g.Attribute("id") };
			info.consumables.AddRange(g.Elements("Reward").Select(ToConsumable));
			return info;
		}

		private static Exchange ToExchange(XElement x)
		{
			Exchange exchange = new Exchange { exchangeId = (int)x.Attribute("id"), leftCount = (int)x.Attribute("leftCount") };
			exchange.costs.AddRange(x.Elements("Cost").Select(ToConsumable));
			exchange.rewards.AddRange(x.Elements("Reward").Select(ToConsumable));
			return exchange;
		}

		private static PlayerTreasureBowlActivityInfo ToTreasureBowl(XElement e)
		{
			return new PlayerTreasureBowlActivityInfo { closeTime = Millis(e, "closeTime"), leftCount = (int)e.Attribute("leftCount") };
		}

		private static PlayerSinglePurchaseActivityInfo ToSinglePurchase(XElement e)
		{
			PlayerSinglePurchaseActivityInfo info = new PlayerSinglePurchaseActivityInfo { closeTime = Millis(e, "closeTime") };
			info.singlePurchaseInfos.AddRange(e.Elements("Tier").Select(ToSinglePurchaseInfo));
			return info;
		}

		private static SinglePurchaseInfo ToSinglePurchaseInfo(XElement t)
		{
			SinglePurchaseInfo info = new SinglePurchaseInfo { moneyAmount = (int)t.Attribute("moneyAmount"), canPickCount = (int)t.Attribute("canPickCount"),
				pickedCount = (int)t.Attribute("pickedCount"), maxPickCount = (int)t.Attribute("maxPickCount") };
			info.rewards.AddRange(t.Elements("Reward").Select(ToConsumable));
			return info;
		}

		private static Consumable ToConsumable(XElement r)
		{
			return new Consumable { id = (int)r.Attribute("id"), amount = (int)r.Attribute("amount") };
		}

		private static IEnumerable<int> Steps(XElement e)
		{
			return ((string)e.Attribute("steps")).Split(' ').Select(int.Parse);
		}

		private static OneMonthCardMiniInfo ToMonthCard(XElement c)
		{
			return new OneMonthCardMiniInfo { monthCardId = (int)c.Attribute("id"), deadTime = Millis(c, "deadTime"), lastPickTime = Millis(c, "lastPickTime") };
		}

		// World times are UTC dates ("2099-01-01" or "2099-01-01T10:00:00Z"); missing is 0.
		private static long Millis(XElement e, string name)
		{
			XAttribute a = e.Attribute(name);
			return a == null ? 0 : DateTimeOffset.Parse(a.Value, CultureInfo.InvariantCulture, DateTimeStyles.AssumeUniversal).ToUnixTimeMilliseconds();
		}

		private static string Time(DateTimeOffset t)
		{
			return t.UtcDateTime.ToString("yyyy-MM-ddTHH:mm:ssZ", CultureInfo.InvariantCulture);
		}
	}
}
