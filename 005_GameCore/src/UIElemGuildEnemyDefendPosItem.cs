/*
 * Shows one enemy defense position in the guild battle. Bind stores the position info, puts the
 * position id on the attack button and writes the name and attack requirement from config.
 * RefreshPosDesc then writes the defender and conqueror text. Refresh swaps in new info and redoes
 * only that description, keeping the name and requirement that Bind wrote.
 */
using UnityEngine;
using WeldaNix.ClientClass;
using ClientServerCommon;
using GameCore;

/// <summary>
/// 敌方防守阵位的项
/// </summary>
public class UIElemGuildEnemyDefendPosItem : MonoBehaviour {

	//////////数据
	public SpriteText posNameLabel;
	public SpriteText posReqLabel;
	public SpriteText posDescLabel;

	public UIButton attackButton;

	public UIBox conqueredSign;		//被攻下标识

	///////////定义
	private GuildDefendPositionInfo positionInfo;

	////////////属性
	public int PosId {
		get { return positionInfo.PosId; }
	}

	//////////方法
	/// <summary>
	/// 初始化防守位显示,包括攻击按钮
	/// </summary>
	public void Bind(GuildDefendPositionInfo positionInfo) {
		this.positionInfo = positionInfo;
		this.attackButton.Data = positionInfo.PosId;

		// Bind uses pos directly, so the position id is expected to exist in the battle config.
		GuildConfig.DefendPosition pos = ConfigDatabase.DefaultCfg.GuildConfig.guildBattleConfig.GetDefendPositionByPosId(positionInfo.PosId);
		this.posNameLabel.Text = pos.name;
		if (pos.attackRequirement != null && pos.attackRequirement.Count > 0)
			this.posReqLabel.Text = LocalText.GetText(LocalText.GetText("UIGuildRequirement_Title"), pos.attackRequirement[0]);
		else
			this.posReqLabel.Text = LocalText.GetText("UIPnlGuildCombatDefendList_NoRequirement");

		RefreshPosDesc();
	}

	/// <summary>
	/// 刷新敌方防守阵位
	/// </summary>
	public void Refresh(GuildDefendPositionInfo info) {
		this.positionInfo = info;

		RefreshPosDesc();
	}

	private void RefreshPosDesc() {
		string desc = positionInfo.DefenderRecord != null ?
			LocalText.GetText("UIPnlGuildCombatDefendList_Defender", positionInfo.DefenderRecord.PlayerName) :
			LocalText.GetText("UIPnlGuildCombatDefendList_NoDefender");
		// A conquered position appends the conqueror's name after the defender text, hides the
		// attack button and shows the conquered sign.
		if (positionInfo.ConquerRecord != null) {
			desc += LocalText.GetText("UIPnlGuildCombatDefendList_Conquerer", positionInfo.ConquerRecord.PlayerName);
		}

		this.posDescLabel.Text = desc;

		this.attackButton.Hide(positionInfo.ConquerRecord != null);
		this.conqueredSign.Hide(positionInfo.ConquerRecord == null);
	}
}
