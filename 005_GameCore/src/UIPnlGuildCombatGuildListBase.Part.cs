using System.Collections.Generic;
using WeldaNix.ClientClass;
using GameCore;

public abstract partial class UIPnlGuildCombatGuildListBase
{
	// The confirm handlers of the attack boxes; each returns true so its box closes. An int argument
	// is the guild id, a button carries the guild record.

	private bool OnRaiseSuccessConfirm(GuildRecord record, List<GuildDefendPositionInfo> positions)
	{
		SysUIEnv.UIManager.ShowUIModule(typeof(UIPnlGuildCombatDefendList), record, positions);
		return true;
	}

	private bool OnEstimateAttackConfirm(UIButton btn)
	{
		return RaiseAttack((btn.Data as GuildRecord).GuildId);
	}

	private bool OnFreeAttackConfirm(UIButton btn)
	{
		return OnFreeAttackConfirm((btn.Data as GuildRecord).GuildId);
	}

	private bool OnFreeAttackConfirm(int guildId)
	{
		return RaiseAttack(guildId);
	}

	private bool OnCostAttackConfirm(UIButton btn)
	{
		return OnCostAttackConfirm((btn.Data as GuildRecord).GuildId);
	}

	/// <summary>
	/// A paid attack first shows its cost; that dialog's button sends it.
	/// </summary>
	private bool OnCostAttackConfirm(int guildId)
	{
		ShowExceedCostDialog(guildId);
		return true;
	}

	private bool SendExceedCostAttack(int guildId)
	{
		return RaiseAttack(guildId);
	}

	/// <summary>
	/// Raises an attack on the whole guild (no defend position, 0); the reply shows the raise result.
	/// </summary>
	private bool RaiseAttack(int guildId)
	{
		isSelfRaising = true;
		GameContext.RequestSender.Send(new Message_GuildBattleCombatRequest(0, guildId));
		return true;
	}
}
