/*
 * Fills MineConfig from an XML SecurityElement tree, then indexes the loaded data for lookups. The
 * calls run in this order: LoadFromXml recursively builds MineSet, Mine, AttrBuff, RewardBuff and
 * MineBuffDesc objects. ConstructLogicData then links each mine to its set and fills the id maps.
 * GetMineById and GetBuffDescByBuffValue then read the results. Initizlize registers the type
 * names that the RewardBuff parser looks up.
 */
using System;
using System.Security;
using ProtoBuf;

namespace ClientServerCommon
{
	public partial class MineConfig
	{
		#region ILoadFromXml implementation
		public override void LoadFromXml(SecurityElement element)
		{
			// An element with any other tag is ignored, and every field keeps its current value.
			if (element.Tag != "MineConfig")
				return;
			_maxAssistFriendsNum = StrParser.ParseDecInt(element.Attribute("MaxAssistFriendsNum"), 0);
			_minPlayerValue = StrParser.ParseDecInt(element.Attribute("MinPlayerValue"), 0);
			_resetTime = StrParser.ParseDateTime(element.Attribute("ResetTime"));
			_minRefreshSecond = StrParser.ParseDecInt(element.Attribute("MinRefreshSecond"), 0);
			

			// Children are dispatched by tag, and unknown tags are skipped. Repeated MineSet or
			// MineBuffDesc elements append, while a repeated expression or modifier element
			// overwrites, so the last one wins.
			if (element.Children != null)
			{
				foreach (SecurityElement subElement in element.Children)
				{
					switch (subElement.Tag)
					{
						case "MineSet":
							_mineSet.Add(LoadMineSetFromXml(subElement));
							break;
						case "FriendAddBuff_Expression":
							_friendAddBuff_Expression = StrParser.ParseStr(subElement.Text, "");
							break;
						case "MineAddBuff_Expression":
							_mineAddBuff_Expression = StrParser.ParseStr(subElement.Text, "");
							break;
						case "FriendModifierSet":
							_friendModifierSet = PropertyModifierSet.LoadFromXml(subElement);
							break;
						case "MineModifierSet":
							_mineModifierSet = PropertyModifierSet.LoadFromXml(subElement);
							break;
						case "MineBuffDesc":
							_mineBuffDescs.Add(LoadMineBuffDescFromXml(subElement));
							break;
					}
				}
			}
		}
		private MineSet LoadMineSetFromXml(SecurityElement element)
		{
			MineSet newMineSet = new MineSet();

			newMineSet.levelFrom = StrParser.ParseDecInt(element.Attribute("LevelFrom"), 0);
			newMineSet.levelTo = StrParser.ParseDecInt(element.Attribute("LevelTo"), 0);


			if (element.Children != null)
			{
				foreach (SecurityElement subElement in element.Children)
				{
					switch (subElement.Tag)
					{
						case "Mine":
							newMineSet.mines.Add(LoadMineFromXml(subElement));
							break;
					}
				}
			}
			return newMineSet;
		}

		private Mine LoadMineFromXml(SecurityElement element)
		{
			Mine newMine = new Mine();
			
			// Ids are hexadecimal here, while level bounds and counts elsewhere are decimal.
			newMine.id = StrParser.ParseHexInt(element.Attribute("Id"), 0);
			newMine.sceneId = StrParser.ParseHexInt(element.Attribute("SceneId"), 0);
				
			if (element.Children != null)
			{
				foreach (SecurityElement subElement in element.Children)
				{
					switch (subElement.Tag)
					{
						case "AttrBuff":
							// If several AttrBuff children appear, the last one wins.
							newMine.attrBuff = LoadAttrBuffFromXml(subElement);
							break;
						case "RewardBuff":
							newMine.rewardBuffs.Add(LoadRewardBuffFromXml(subElement));
							break;
					}
				}
			}
			return newMine;
		}
		private AttrBuff LoadAttrBuffFromXml(SecurityElement element)
		{
			AttrBuff newAttrBuff = new AttrBuff();
			
			newAttrBuff.minAttrBuff = StrParser.ParseFloat(element.Attribute("MinAttrBuff"), 0.0f);
			newAttrBuff.InvincibleTimeMins = StrParser.ParseDecInt(element.Attribute("InvincibleTimeMins"), 0);
			newAttrBuff.initBuff = StrParser.ParseFloat(element.Attribute("InitBuff"), 0.0f);
			newAttrBuff.deltaDecrease = StrParser.ParseFloat(element.Attribute("DeltaDecrease"), 0.0f);

				
			
						
			return newAttrBuff;
		}
		private RewardBuff LoadRewardBuffFromXml(SecurityElement element)
		{
			RewardBuff newRewardBuff = new RewardBuff();
			
			// buffType is parsed first because it selects how Type is parsed. For example,
			// BuffType="Item" with Type="1A" gives type 26, and BuffType="Buff" with
			// Type="Experience" gives 1.
			newRewardBuff.buffType = TypeNameContainer<_BuffType>.Parse(element.Attribute("BuffType"), 0);
			if (newRewardBuff.buffType == _BuffType.Item)
				newRewardBuff.type = StrParser.ParseHexInt(element.Attribute("Type"), 0);
			else 
				newRewardBuff.type = TypeNameContainer<_DetailBuffType>.Parse(element.Attribute("Type"), 0);
			newRewardBuff.modifyType = TypeNameContainer<PropertyModifier._ValueModifyType>.Parse(element.Attribute("ModifyType"), 0);
			newRewardBuff.value = StrParser.ParseFloat(element.Attribute("Value"), 0.0f);
			newRewardBuff.timeDeltaMins = StrParser.ParseDecInt(element.Attribute("TimeDeltaMins"), 0);
			newRewardBuff.buffId = StrParser.ParseHexInt(element.Attribute("Id"), 0);
				
			
						
			return newRewardBuff;
		}
		private MineBuffDesc LoadMineBuffDescFromXml(SecurityElement element)
		{
			MineBuffDesc newMineBuffDesc = new MineBuffDesc();
			
			newMineBuffDesc.fromValue = StrParser.ParseFloat(element.Attribute("FromValue"), 0.0f);
			newMineBuffDesc.desc = StrParser.ParseStr(element.Attribute("Desc"), "");
				
			
						
			return newMineBuffDesc;
		}
		#endregion
		

		/// <summary>
		/// Registers the name-to-value pairs of _BuffType and _DetailBuffType for
		/// TypeNameContainer.Parse.
		/// </summary>
		public static void Initizlize()
		{
			bool bResult = true;
			bResult &= _BuffType.Initialize();
			bResult &= _DetailBuffType.Initialize();
			
		}

		public override void ConstructLogicData(ConfigDatabase cfgDB, int fileFormat)
		{
			// Base setup runs first, and then the loaded tree is indexed.
			base.ConstructLogicData(cfgDB, fileFormat);
			foreach (var l_mineSet in _mineSet)
			{
				MineSet cur_mineSet = l_mineSet;
				foreach (Mine mine in cur_mineSet.mines)
				{
					// A mine with an already-registered id is logged in hex and skipped as a
					// whole. Its reward buffs are not indexed, and its MineSet stays null.
					if (id_MineMap.ContainsKey(mine.id))
					{
						Logger.Instance.Error(GetType().Name + " ContainsKey 0x" + mine.id.ToString("X"), new object[0]);
						continue;
					}
					mine.MineSet = cur_mineSet;
					id_MineMap.Add(mine.id, mine);

					foreach (RewardBuff rewardBuff in mine.rewardBuffs)
					{
						// Reward buff ids share one map across all mines, so the same id on two
						// mines keeps only the first.
						if (id_RewardBuffMap.ContainsKey(rewardBuff.buffId))
						{
							Logger.Instance.Error(GetType().Name + " ContainsKey 0x" + rewardBuff.buffId.ToString("X"), new object[0]);
							continue;
						}

						id_RewardBuffMap.Add(rewardBuff.buffId, rewardBuff);
					}
				}
			}
		}


		/// <summary>
		/// Returns null when the id was never registered.
		/// </summary>
		public Mine GetMineById(int id)
		{
			Mine result = null;
			if (!id_MineMap.TryGetValue(id, out result))
				return null;

			return result;
		}

		/// <summary>
		/// Uses fromValue entries as ascending thresholds. Values up to the first threshold get the
		/// first desc, values above the last get the last desc, and values in (t[i], t[i+1]] get
		/// desc[i+1]. With thresholds 0, 10 and 20: -3 gives desc 0, 5 and 10 give desc 1, and 25
		/// gives desc 2.
		/// </summary>
		public string GetBuffDescByBuffValue(double mineBuffValue)
		{
			if (_mineBuffDescs == null || _mineBuffDescs.Count <= 0)
				return "";

			MineBuffDesc mineBuffDescLast = _mineBuffDescs[_mineBuffDescs.Count - 1];

			if (mineBuffValue > mineBuffDescLast.fromValue)
				return mineBuffDescLast.desc;

			MineBuffDesc mineBuffDescFirst = _mineBuffDescs[0];

			if(mineBuffValue <= mineBuffDescFirst.fromValue)
				return mineBuffDescFirst.desc;

			for (int i = 0; i < _mineBuffDescs.Count - 1; i++)
			{
				if(mineBuffValue <= _mineBuffDescs[i+1].fromValue && mineBuffValue > _mineBuffDescs[i].fromValue)
				{
					return _mineBuffDescs[i+1].desc;
				}
			}

			// Reached only when no interval matches, for example with NaN input or thresholds that
			// are not ascending.
			return "";

		}
	}
}
