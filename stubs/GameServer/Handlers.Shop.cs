// Plain stand-in of the game's server: the shops of the world (<MysteryShop type=".."> with its goods
// and change costs) and each player's own shop of a type, moneys and items, and its score welfare picks, read
// from and kept in the world.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using com.weldanix.corgi.protocol;

namespace GameServer
{
	public static partial class Handlers
	{
		private const int ShopGameMoney = unchecked((int)0xFF000001), ShopRealMoney = unchecked((int)0xFF000002);

		static partial void RegisterShop(Server server)
		{
			XElement world = server.World;
			server.On<CG_MysteryShopQueryReq>(delegate(Session s, CG_MysteryShopQueryReq req)
			{
				XElement shop = world.Elements("MysteryShop").FirstOrDefault(m => (int)m.Attribute("type") == req.shopType);
				if (shop == null)
					return new GC_MysteryShopQueryRes { result = 1, errMsg = "Unknown shop" };
				return new GC_MysteryShopQueryRes { shopInfo = ToShopInfo(PlayerShop(s.Player, shop)) };
			});
			server.On<CG_MysteryShopChangeReq>(delegate(Session s, CG_MysteryShopChangeReq req)
			{
				XElement shop = world.Elements("MysteryShop").FirstOrDefault(m => (int)m.Attribute("type") == req.shopType);
				if (shop == null)
					return new GC_MysteryShopChangeRes { result = 1, errMsg = "Unknown shop" };
				XElement own = PlayerShop(s.Player, shop);
				// The free change's item while the player holds enough of it, else the paid cost.
				bool free = ShopHeld(s.Player, Int(shop, "freeCostId")) >= Int(shop, "freeCost");
				int costId = Int(shop, free ? "freeCostId" : "costId"), cost = Int(shop, free ? "freeCost" : "cost");
				if (ShopHeld(s.Player, costId) < cost)
					return new GC_MysteryShopChangeRes { result = 1, errMsg = "Not enough " + ShopName(costId) };
				ShopGive(s.Player, costId, -cost);
				own.SetAttributeValue(free ? "freeTimes" : "notFreeTimes", Int(own, free ? "freeTimes" : "notFreeTimes") + 1);
				ShopRoll(own, shop);
				GC_MysteryShopChangeRes res = new GC_MysteryShopChangeRes { shopInfo = ToShopInfo(own), gameMoney = Int(s.Player, "gameMoney"), realMoney = Int(s.Player, "realMoney") };
				res.consumables.AddRange(ShopStacks(s.Player, costId));
				return res;
			});
			server.On<CG_MysteryShopBuyReq>(delegate(Session s, CG_MysteryShopBuyReq req)
			{
				XElement shop = world.Elements("MysteryShop").FirstOrDefault(m => (int)m.Attribute("type") == req.shopType);
				XElement own = shop == null ? null : PlayerShop(s.Player, shop);
				XElement good = own == null ? null : own.Elements("Good").FirstOrDefault(g => (int)g.Attribute("id") == req.mysteryGoodId);
				if (good == null)
					return new GC_MysteryShopBuyRes { result = 1, errMsg = "Unknown good" };
				XElement offer = shop.Elements("Good").First(g => (int)g.Attribute("id") == req.mysteryGoodId);
				int costId = Int(offer, "costId"), cost = Int(offer, "cost"), rewardId = Int(offer, "rewardId");
				if ((bool?)good.Attribute("bought") == true)
					return new GC_MysteryShopBuyRes { result = 1, errMsg = "Already bought" };
				if (ShopHeld(s.Player, costId) < cost)
					return new GC_MysteryShopBuyRes { result = 1, errMsg = "Not enough " + ShopName(costId) };
				ShopGive(s.Player, costId, -cost);
				ShopGive(s.Player, rewardId, Int(offer, "count"));
				good.SetAttributeValue("bought", true);
				GC_MysteryShopBuyRes res = new GC_MysteryShopBuyRes { shopInfo = ToShopInfo(own), gameMoney = Int(s.Player, "gameMoney"), realMoney = Int(s.Player, "realMoney") };
				res.consumables.AddRange(ShopStacks(s.Player, costId, rewardId));
				return res;
			});
			// A score welfare pick: the player's welfare of that id is marked picked, with the card picked.
			server.On<CG_IntegrationWelfarePickReq>(delegate(Session s, CG_IntegrationWelfarePickReq req)
			{
				XElement welfare = s.Player.Elements("IntegrationWelfare").FirstOrDefault(i => Int(i, "id") == req.id);
				if (welfare == null)
					return new GC_IntegrationWelfarePickRes { result = 1, errMsg = "Unknown welfare" };
				if (Int(welfare, "isPicked") != 0)
					return new GC_IntegrationWelfarePickRes { result = 1, errMsg = "Already picked" };
				welfare.SetAttributeValue("isPicked", 1);
				welfare.SetAttributeValue("card", req.resourceId);
				return new GC_IntegrationWelfarePickRes { integrationWelfareInfo = new IntegrationWelfareInfo { id = req.id, isPicked = 1 } };
			});
		}

		static partial void FillShop(XElement p, Player player)
		{
			player.gameMoney = Int(p, "gameMoney");
			player.realMoney = Int(p, "realMoney");
			player.vipLevel = Int(p, "vipLevel");
			player.integration = Int(p, "integration");
			player.consumables.AddRange(ShopStacks(p, p.Elements("Consumable").Select(c => Int(c, "id")).ToArray()));
			player.goods.AddRange(p.Elements("Goods").Select(g => new Goods { goodsId = Int(g, "id"), status = Int(g, "status"), showVipLevel = Int(g, "showVipLevel"), showPlayerLevel = Int(g, "showPlayerLevel"), playerLevel = Int(g, "playerLevel"), guildLevelLimit = Int(g, "guildLevelLimit") }));
			player.integrationWelfareInfos.AddRange(p.Elements("IntegrationWelfare").Select(i => new IntegrationWelfareInfo { id = Int(i, "id"), isPicked = Int(i, "isPicked") }));
		}

		// The player's own shop of that type: made on first sight, and its goods changed once its change time has passed.
		private static XElement PlayerShop(XElement p, XElement shop)
		{
			XElement own = p.Elements("MysteryShop").FirstOrDefault(m => (int)m.Attribute("type") == (int)shop.Attribute("type"));
			if (own == null)
				p.Add(own = new XElement("MysteryShop", new XAttribute("type", (int)shop.Attribute("type")), new XAttribute("nextChangeTime", 0)));
			long now = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
			if ((long?)own.Attribute("nextChangeTime") <= now)
				ShopRoll(own, shop);
			else if (own.Attribute("nextChangeTime") == null)
				own.SetAttributeValue("nextChangeTime", now + Int(shop, "changeSeconds") * 1000L);
			return own;
		}

		// New goods: size of the shop's goods at random, none bought, and the next change time from now.
		private static void ShopRoll(XElement own, XElement shop)
		{
			own.Elements("Good").Remove();
			foreach (XElement good in shop.Elements("Good").OrderBy(g => random.Next()).Take(Int(shop, "size")).OrderBy(g => Int(g, "id")))
				own.Add(new XElement("Good", new XAttribute("id", Int(good, "id"))));
			own.SetAttributeValue("nextChangeTime", DateTimeOffset.UtcNow.ToUnixTimeMilliseconds() + Int(shop, "changeSeconds") * 1000L);
		}

		private static MysteryShopInfo ToShopInfo(XElement own)
		{
			MysteryShopInfo info = new MysteryShopInfo { freeTimes = Int(own, "freeTimes"), notFreeTimes = Int(own, "notFreeTimes"), nextChangeTime = (long)own.Attribute("nextChangeTime") };
			info.goods.AddRange(own.Elements("Good").Select(g => new MysteryGoodInfo { mysteryGoodId = Int(g, "id"), bought = (bool?)g.Attribute("bought") == true }));
			return info;
		}

		// How much of an asset the player holds: a money, or the amount of an item.
		private static int ShopHeld(XElement p, int id)
		{
			if (id == ShopGameMoney || id == ShopRealMoney)
				return Int(p, id == ShopGameMoney ? "gameMoney" : "realMoney");
			XElement stack = p.Elements("Consumable").FirstOrDefault(c => Int(c, "id") == id);
			return stack == null ? 0 : Int(stack, "amount");
		}

		private static void ShopGive(XElement p, int id, int amount)
		{
			if (id == ShopGameMoney || id == ShopRealMoney)
				p.SetAttributeValue(id == ShopGameMoney ? "gameMoney" : "realMoney", ShopHeld(p, id) + amount);
			else if (p.Elements("Consumable").Any(c => Int(c, "id") == id))
				p.Elements("Consumable").First(c => Int(c, "id") == id).SetAttributeValue("amount", ShopHeld(p, id) + amount);
			else
				p.Add(new XElement("Consumable", new XAttribute("id", id), new XAttribute("amount", amount)));
		}

		// Gives the player what a reply says was given: each money or item added to what it holds.
		private static void GiveRewards(XElement p, IEnumerable<Consumable> rewards)
		{
			foreach (Consumable c in rewards)
				ShopGive(p, c.id, c.amount);
		}

		// The player's item stacks of those ids (moneys left out).
		private static Consumable[] ShopStacks(XElement p, params int[] ids)
		{
			return ids.Where(id => id != ShopGameMoney && id != ShopRealMoney).Select(id => new Consumable { id = id, amount = ShopHeld(p, id) }).ToArray();
		}

		private static string ShopName(int id)
		{
			return id == ShopGameMoney ? "silver" : id == ShopRealMoney ? "gold" : "items";
		}
	}
}
