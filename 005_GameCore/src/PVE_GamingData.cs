/*
 * Holds one PVE game's state as plain settable properties with no logic. Each list and nested
 * record starts as its own empty instance, so a fresh object can be read without null checks.
 */
using System.Collections.Generic;

namespace WeldaNix.ClientClass
{
	/// <summary>
	/// The state of one PVE game: board, position, points, attributes, guess and sweep results.
	/// </summary>
	public class PVE_GamingData
	{
		public enum OpenSkipTipFlag { None, ShowOpenTip, ShowFailedOpenTip, ShowNotOpenTip }
		public int PveSubState { get; set; }
		public int CurPos { get; set; }
		public int CurStep { get; set; }
		public int MaxStep { get; set; }
		public List<PVE_Grid> Grids { get; set; } = new List<PVE_Grid>();
		public PVE_LevelRecord LevelRecordNow { get; set; } = new PVE_LevelRecord();
		/// <summary>
		/// LevelRecordNow and LevelRecordHistroy are separate instances, each starting at level 0
		/// with no reward items.
		/// </summary>
		public PVE_LevelRecord LevelRecordHistroy { get; set; } = new PVE_LevelRecord();
		public List<int> PvePoints { get; set; } = new List<int>();
		public int TotalPvePoint { get; set; }
		public int TotalLeftPvePoint { get; set; }
		public int TotalBattleCount { get; set; }
		public int LeftBattleCountForAttribute { get; set; }
		public int AttributeExtra { get; set; }
		public int PreparePercent { get; set; }
		public List<PVE_AddAttributeDesc> AddAttributes { get; set; } = new List<PVE_AddAttributeDesc>();
		/// <summary>
		/// The front and back sets are separate objects, as are DetailFront and DetailBack, so
		/// filling one leaves the other empty.
		/// </summary>
		public PVE_PropertyModifierSet PropertyModifierSetFront { get; set; } = new PVE_PropertyModifierSet();
		public PVE_PropertyModifierSet PropertyModifierSetBack { get; set; } = new PVE_PropertyModifierSet();
		public int MaxPveQuickLevel { get; set; }
		public int SweepFinishLevel { get; set; }
		public int SwepPvePoint { get; set; }
		public PVE_PropertyModifierSet DetailFront { get; set; } = new PVE_PropertyModifierSet();
		public PVE_PropertyModifierSet DetailBack { get; set; } = new PVE_PropertyModifierSet();
		public List<NestedPair<object, int>> SweepRewards { get; set; } = new List<NestedPair<object, int>>();
		public PVE_ThroughLevelReward ThroughLevelReward { get; set; } = new PVE_ThroughLevelReward();
		/// <summary>
		/// Starts at None, the enum's zero value, until another tip type is set.
		/// </summary>
		public OpenSkipTipFlag ShowTipType { get; set; }
		public int GuessResult { get; set; }
		public bool GuessDouble { get; set; }
		public bool HideBattle { get; set; }
		/// <summary>
		/// Record alone has no initializer, so it stays null until it is assigned.
		/// </summary>
		public CombatRecord Record { get; set; }
	}
}
