// The avatar part of the server stand-in: the player's avatars, equipment, skills and resources
// (its items and money come with the shop part), and the line-up, equipment, skill, breakthrough
// and melting requests, read from and written to the player's element of the world.
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using com.weldanix.corgi.protocol;

namespace GameServer
{
	public static partial class Handlers
	{
		static partial void RegisterAvatar(Server server)
		{
			server.On<CG_AvatarChangeReq>(delegate(Session s, CG_AvatarChangeReq req)
			{
				XElement avatar = OwnedItem(s.Player, "Avatar", req.newAvatarGuid);
				if (avatar == null)
					return new GC_AvatarChangeRes { result = 1, errMsg = "Unknown avatar" };
				XElement old = OwnedItem(s.Player, "Avatar", req.oldAvatarGuid);
				if (old != null)
					old.SetAttributeValue("battlePosition", -1);
				avatar.SetAttributeValue("battlePosition", req.position);
				return new GC_AvatarChangeRes();
			});
			server.On<CG_CheerAvatarChangeReq>(delegate(Session s, CG_CheerAvatarChangeReq req)
			{
				XElement avatar = OwnedItem(s.Player, "Avatar", req.newAvatarGuid);
				if (avatar == null)
					return new GC_CheerAvatarChangeRes { result = 1, errMsg = "Unknown avatar" };
				XElement old = OwnedItem(s.Player, "Avatar", req.oldAvatarGuid);
				if (old != null)
					old.SetAttributeValue("cheerPosition", -1);
				avatar.SetAttributeValue("cheerPosition", req.position);
				return new GC_CheerAvatarChangeRes();
			});
			server.On<CG_CheerPositionActiveReq>(delegate(Session s, CG_CheerPositionActiveReq req)
			{
				s.Player.SetAttributeValue("activeCheerPosition", req.position);
				return new GC_CheerPositionActiveRes();
			});
			server.On<CG_EquipChangeReq>(delegate(Session s, CG_EquipChangeReq req)
			{
				XElement equipment = OwnedItem(s.Player, "Equipment", req.equipmentGuid);
				if (equipment == null || OwnedItem(s.Player, "Avatar", req.avatarGuid) == null)
					return new GC_EquipChangeRes { result = 1, errMsg = "Unknown equipment or avatar" };
				XElement old = OwnedItem(s.Player, "Equipment", req.oldEquipmentGuid);
				if (old != null)
					old.SetAttributeValue("avatar", "");
				equipment.SetAttributeValue("avatar", req.avatarGuid);
				return new GC_EquipChangeRes();
			});
			server.On<CG_SkillChangeReq>(delegate(Session s, CG_SkillChangeReq req)
			{
				XElement skill = OwnedItem(s.Player, "Skill", req.skillGuid);
				if (skill == null || OwnedItem(s.Player, "Avatar", req.avatarGuid) == null)
					return new GC_SkillChangeRes { result = 1, errMsg = "Unknown skill or avatar" };
				XElement old = OwnedItem(s.Player, "Skill", req.offSkillGuid);
				if (old != null)
					old.SetAttributeValue("avatar", "");
				skill.SetAttributeValue("avatar", req.avatarGuid);
				return new GC_SkillChangeRes();
			});
			server.On<CG_ChangePositionsReq>(delegate(Session s, CG_ChangePositionsReq req)
			{
				XElement avatar = OwnedItem(s.Player, "Avatar", req.avatarPosInfo.guid);
				if (avatar == null)
					return new GC_ChangePositionsRes { result = 1, errMsg = "Unknown avatar" };
				// Position type 1 is the line-up, 2 the cheer slots; an avatar moved onto one leaves the other.
				// The avatar that held the position takes the moved one's place there.
				string kind = req.avatarPosInfo.posType == 1 ? "battlePosition" : "cheerPosition";
				XElement held = s.Player.Elements("Avatar").FirstOrDefault(e => e != avatar && Int(e, kind, -1) == req.avatarPosInfo.pos);
				if (held != null)
					held.SetAttributeValue(kind, Int(avatar, kind, -1));
				avatar.SetAttributeValue("battlePosition", req.avatarPosInfo.posType == 1 ? req.avatarPosInfo.pos : -1);
				avatar.SetAttributeValue("cheerPosition", req.avatarPosInfo.posType == 2 ? req.avatarPosInfo.pos : -1);
				return new GC_ChangePositionsRes();
			});
			server.On<CG_BreakthoughtAvatarReq>(delegate(Session s, CG_BreakthoughtAvatarReq req)
			{
				XElement avatar = OwnedItem(s.Player, "Avatar", req.avatarGuid);
				if (avatar == null)
					return new GC_BreakthoughtAvatarRes { result = 1, errMsg = "Unknown avatar" };
				foreach (string guid in req.costGuids)
				{
					XElement cost = OwnedItem(s.Player, "Avatar", guid);
					if (cost != null)
						cost.Remove();
				}
				avatar.SetAttributeValue("breakthrough", Int(avatar, "breakthrough") + 1);
				return new GC_BreakthoughtAvatarRes { avatar = ToAvatar(avatar) };
			});
			server.On<CG_EquipQueryDismantlingResultReq>(delegate(Session s, CG_EquipQueryDismantlingResultReq req)
			{
				GC_EquipQueryDismantlingResultRes res = new GC_EquipQueryDismantlingResultRes();
				List<XElement> equipments = req.equipmentGuids.Select(g => OwnedItem(s.Player, "Equipment", g)).ToList();
				if (equipments.Contains(null))
					return new GC_EquipQueryDismantlingResultRes { result = 1, errMsg = "Unknown equipment" };
				res.consumables.AddRange(MeltYield(equipments));
				return res;
			});
			server.On<CG_EquipDismantlingReq>(delegate(Session s, CG_EquipDismantlingReq req)
			{
				GC_EquipDismantlingRes res = new GC_EquipDismantlingRes();
				List<XElement> equipments = req.equipmentGuids.Select(g => OwnedItem(s.Player, "Equipment", g)).ToList();
				if (equipments.Count == 0 || equipments.Contains(null))
					return new GC_EquipDismantlingRes { result = 1, errMsg = "Unknown equipment" };
				res.consumables.AddRange(MeltYield(equipments));
				GiveRewards(s.Player, res.consumables);
				equipments.ForEach(e => e.Remove());
				return res;
			});
		}

		static partial void FillAvatar(XElement p, Player player)
		{
			player.avatars.AddRange(p.Elements("Avatar").Select(ToAvatar));
			player.equipments.AddRange(p.Elements("Equipment").Select(e => new Equipment { guid = (string)e.Attribute("guid"), resourceId = Int(e, "resourceId"),
				avatarGuid = (string)e.Attribute("avatar") ?? "", level = Int(e, "level"), breakthoughtLevel = Int(e, "breakthrough") }));
			player.skills.AddRange(p.Elements("Skill").Select(e => new Skill { guid = (string)e.Attribute("guid"), resourceId = Int(e, "resourceId"),
				avatarGuid = (string)e.Attribute("avatar") ?? "", level = Int(e, "level") }));
			player.activeCheerPosition = Int(p, "activeCheerPosition");
			player.soul = Int(p, "soul");
			player.reputation = Int(p, "reputation");
			player.stamina = Int(p, "stamina");
			player.maxStamina = Int(p, "maxStamina");
			player.pvpStamina = Int(p, "pvpStamina");
			player.maxPvpStamina = Int(p, "maxPvpStamina");
		}

		private static Avatar ToAvatar(XElement e)
		{
			return new Avatar { guid = (string)e.Attribute("guid"), resourceId = Int(e, "resourceId"), level = Int(e, "level"), experience = Int(e, "exp"),
				breakthoughtLevel = Int(e, "breakthrough"), battlePosition = Int(e, "battlePosition", -1), cheerPosition = Int(e, "cheerPosition", -1), attributePoint = Int(e, "attributePoint") };
		}

		// What melting these pieces gives: each piece's melt items from the world, summed by item.
		private static IEnumerable<Consumable> MeltYield(List<XElement> equipments)
		{
			return equipments.SelectMany(e => e.Elements("Melt")).GroupBy(m => Int(m, "id")).Select(g => new Consumable { id = g.Key, amount = g.Sum(m => Int(m, "amount")) });
		}

		private static XElement OwnedItem(XElement player, string name, string guid)
		{
			return string.IsNullOrEmpty(guid) ? null : player.Elements(name).FirstOrDefault(e => (string)e.Attribute("guid") == guid);
		}
	}
}
