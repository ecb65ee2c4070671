/*
 * Loads the game's config tables from the repository's Resources/texts/configs folder through
 * ConfigDatabase, then checks lookups by id, null results for ids that are absent, and lookups
 * that pick a description or cost by threshold. It also passes configs through the generated
 * protobuf models ClientCommon_c, ClientCommon_c1 and ClientCommon_c2. The ArenaConfig bytes from
 * ClientCommon_c2 are compared with those of RuntimeTypeModel.Default. A binary MineConfig written
 * to a temporary folder is loaded back through ConfigDatabase. Each test builds its own
 * ConfigDatabase, so tests share only the files on disk.
 */
using System;
using System.Collections.Generic;
using System.IO;
using ClientServerCommon;
using ProtoBuf.Meta;
using Xunit;

namespace Game.Tests
{
	public class ConfigTests
	{
		// Resources/ sits at the repo root and is copied beside the game's output, so walk up to it.
		private static string ConfigFolder()
		{
			// Starts at the test output folder itself and climbs parent by parent until the
			// nearest folder that contains a Resources directory.
			var dir = new DirectoryInfo(AppContext.BaseDirectory);
			while (!Directory.Exists(Path.Combine(dir.FullName, "Resources")))
				dir = dir.Parent;
			return Path.Combine(dir.FullName, "Resources", "texts", "configs");
		}

		/// <summary>
		/// Each call reads the whole folder into a new ConfigDatabase, so no test sees another's
		/// loaded instance.
		/// </summary>
		private static ConfigDatabase Load(string folder)
		{
			var db = new ConfigDatabase();
			db.Load(folder);
			return db;
		}

		private static T RoundTrip<T>(TypeModel model, T value)
		{
			// Serializes into memory and rewinds to position 0 so that Deserialize reads from the
			// first byte. Passing null as the existing value makes the model build a fresh T
			// instead of merging into one.
			var stream = new MemoryStream();
			model.Serialize(stream, value);
			stream.Position = 0;
			return (T)model.Deserialize(stream, null, typeof(T));
		}

		[Fact]
		public void ActivityConfigLoadsFromXml()
		{
			var cfg = Load(ConfigFolder()).ActivityConfig;
			var activity = cfg.GetActivityById(0xA01);
			Assert.Equal(_TimeDurationType.Week, activity.timeDurationType);
			// Start times are held in milliseconds: 10 * 3600 * 1000 = 36,000,000, ten hours.
			Assert.Equal(10 * 3600 * 1000L, activity.GetDayById(0).timeCells[0].startTime);
			// A day that the activity does not define comes back as null rather than throwing.
			Assert.Null(activity.GetDayById(3));
			Assert.Null(cfg.GetActivityById(0xB00));
			// The paid attempts are looked up by their count, so the 3rd costs 16 and the 7th
			// costs 40.
			Assert.Equal(16, cfg.cycleActivity.GetCostByNotFreeTime(3).count);
			Assert.Equal(40, cfg.cycleActivity.GetCostByNotFreeTime(7).count);
		}

		[Fact]
		public void MineConfigLoadsFromXml()
		{
			var cfg = Load(ConfigFolder()).MineConfig;
			var mine = cfg.GetMineById(0x10);
			Assert.Equal(10, mine.MineSet.levelTo);
			Assert.Equal(MineConfig._BuffType.Item, mine.rewardBuffs[0].buffType);
			Assert.Equal(0x20, mine.rewardBuffs[0].type);
			Assert.Equal(PropertyModifier._ValueModifyType.Value, mine.rewardBuffs[0].modifyType);
			Assert.Null(cfg.GetMineById(0x11));
			// The value 5 maps to "Low" and 15 to "High". 25 still gives "High", so values past
			// the highest step keep the last description.
			Assert.Equal("Low", cfg.GetBuffDescByBuffValue(5));
			Assert.Equal("High", cfg.GetBuffDescByBuffValue(15));
			Assert.Equal("High", cfg.GetBuffDescByBuffValue(25));
		}

		[Fact]
		public void SixDoorsConfigLoadsFromXml()
		{
			var cfg = Load(ConfigFolder()).SixDoorsConfig;
			Assert.Equal(2, cfg.GetDoorById(0x10).reward[0].count);
			Assert.Equal(100, cfg.GetDoorById(0x10).reward[0].id);
			// 0x10 is 16. The decimal id 10 names no door and returns null.
			Assert.Null(cfg.GetDoorById(10));
			Assert.Equal("Rule", cfg.ruleDescs[0].title);
		}

		[Fact]
		public void ConfigsRoundTripThroughTheThreeModels()
		{
			var db = Load(ConfigFolder());
			// ClientCommon_c has no Write/Read for SixDoorsConfig: it is handed on to the runtime model.
			var doors = RoundTrip(new ClientCommon_c(), db.SixDoorsConfig);
			Assert.Equal(2, doors.GetDoorById(0x10).reward[0].count);
			Assert.Equal("Rule", doors.ruleDescs[0].title);

			// ArenaConfig, RankSetting and Reward go through ClientCommon_c2's own Write/Read, with the runtime model's bytes.
			var arena = new ArenaConfig { battleSceneId = 5, restoreArenaChallengeTime = 1234567890123L };
			arena.rankSettings.Add(new ArenaConfig.RankSetting { fromRank = 10 });
			arena.rankSettings[0].rewards.Add(new Reward { id = 7, count = 3, possibility = 0.5f });
			var c2 = new ClientCommon_c2();
			var stream = new MemoryStream();
			c2.Serialize(stream, arena);
			var runtime = new MemoryStream();
			RuntimeTypeModel.Default.Serialize(runtime, arena);
			// The hand-written Write code must emit exactly the same bytes as the reflection-based
			// default model.
			Assert.Equal(runtime.ToArray(), stream.ToArray());
			var back = RoundTrip(c2, arena);
			Assert.Equal(1234567890123L, back.restoreArenaChallengeTime);
			// 0.5 is exact in a float, so an exact equality check holds after the round trip.
			Assert.Equal(0.5f, back.rankSettings[0].rewards[0].possibility);

			// MineConfig in binary form (ClientCommon_c1) is read back by ConfigDatabase.
			string folder = Path.Combine(Path.GetTempPath(), "configs-" + Guid.NewGuid());
			// A Guid in the folder name keeps runs from sharing a folder. The using block closes
			// the file before Load opens it.
			Directory.CreateDirectory(folder);
			using (var file = File.Create(Path.Combine(folder, "MineConfig.bytes")))
				new ClientCommon_c1().Serialize(file, db.MineConfig);
			var mines = Load(folder).MineConfig;
			// The folder is removed before the asserts, so it is gone even when one fails. The
			// loaded config is already in memory.
			Directory.Delete(folder, true);
			Assert.Equal(0x20, mines.GetMineById(0x10).rewardBuffs[0].type);
			Assert.Equal("High", mines.GetBuffDescByBuffValue(15));
		}

		private static Dictionary<int, double> ToDictionary(List<AttributeCalculator.Attribute> attributes)
		{
			var result = new Dictionary<int, double>();
			// Dictionary.Add throws on a repeated key, so this also checks that each attribute
			// type appears once.
			foreach (var attribute in attributes)
				result.Add(attribute.type, attribute.value);
			return result;
		}

		[Fact]
		public void AttributeCalculatorFollowsItsRules()
		{
			var calculator = Load(ConfigFolder()).AttributeCalculator;
			var stones = new List<AttributeCalculator.Attribute> { new AttributeCalculator.Attribute(4, 3) };
			// Type 4: growth 10 + 2 * (2 - 1) = 12, breakthrough factor 1 + 1 = 2 gives 24, stone +3 gives 27.
			var item = ToDictionary(calculator.CalculateEquipmentAttributes(new AttributeCalculator.Equipment(9, 2, 1, 2, stones)));
			Assert.Equal(27, item[4]);
			// Type 1 gets no growth on this item but is still listed, with a value of 0.
			Assert.Equal(0, item[1]);
			// A second piece totalled into the same dictionary adds its own 27; the first piece's stays unscaled.
			var pieces = new Dictionary<int, double>();
			calculator.CalculateEquipmentAttributes(new AttributeCalculator.Equipment(9, 2, 1, 2, stones), ref pieces);
			calculator.CalculateEquipmentAttributes(new AttributeCalculator.Equipment(9, 2, 1, 2, stones), ref pieces);
			Assert.Equal(54, pieces[4]);

			var avatar = new AttributeCalculator.Avatar(1, 3, 1, 0);
			avatar.trainings.Add(new AttributeCalculator.Training(1, 4));
			avatar.skills.Add(new AttributeCalculator.Skill(5, 1));
			avatar.equipments.Add(new AttributeCalculator.Equipment(9, 2, 1, 2, stones));
			// The list names avatar 2 as equipped. The assert at the end shows that avatar 2 has
			// no entry in AvatarConfig, so the assemble bonus depends only on this list.
			var values = ToDictionary(calculator.CalculateAvatarAttributes(avatar, null, new List<int> { 2 }));
			// Type 1: growth 50 + 10 * 2 = 70 replaces base 100; breakthrough * 1.1 = 77; training + 2 * 4 = 85; skill +50% = 127.5.
			Assert.Equal(127.5, values[1]);
			// Type 2: growth 20 + 1.5 * 2 = 23; the assemble (avatar 2 equipped) adds 5.
			Assert.Equal(28, values[2]);
			// Type 4: base 30; the item's 27 with its suite's +50% is 40.5, rounded to 41.
			Assert.Equal(71, values[4]);
			Assert.Null(Load(ConfigFolder()).AvatarConfig.GetAvatarById(2));
		}
	}
}
