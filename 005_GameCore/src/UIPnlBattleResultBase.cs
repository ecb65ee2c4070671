/// <summary>
/// Base of the battle result screens: shows the result data handed to it and leaves the battle.
/// </summary>
public class UIPnlBattleResultBase : UIModule
{
	public SpriteText topRewardExpOrOtherText;
	public SpriteText topRewardGoldOrOtherText;

	protected BattleResultDataBase battleResultData;

	/// <summary>
	/// The data a battle hands to its result screen; uiId is the screen that shows it.
	/// </summary>
	public class BattleResultDataBase
	{
		public enum CloseActionType
		{
			None,
			PveBattleResult_GetRewardAction
		}

		public int UIId;
		public int KBattlePveResultType;
		public int CombatType;
		public CloseActionType close_Action;
		public bool Win;

		public BattleResultDataBase(int uiId)
		{
			UIId = uiId;
		}

		public bool IsWin()
		{
			return Win;
		}
	}

	public override bool OnShow(_UILayer layer, params object[] userDatas)
	{
		if (!base.OnShow(layer, userDatas) || !SetupResult(layer, userDatas))
			return false;
		ApplyBattleResult();
		return true;
	}

	/// <summary>
	/// Takes the result data from the first show argument.
	/// </summary>
	public virtual bool SetupResult(_UILayer layer, params object[] data)
	{
		battleResultData = data != null && data.Length > 0 ? data[0] as BattleResultDataBase : null;
		return battleResultData != null;
	}

	public virtual void ApplyBattleResult()
	{
		RefreshResult();
		RefreshView();
	}

	public virtual void RefreshResult()
	{
	}

	public virtual void RefreshView()
	{
	}

	public virtual void ExitBattle()
	{
		HideSelf();
	}
}
