/*
 * One row of the guild defender setup list. Bind writes the position name and defend requirement
 * from config, then SetDefender fills or clears the defender labels. The set button carries a
 * KeyValuePair of position id and defender id, with 0 as the defender id when the slot is empty.
 */
using UnityEngine;
using System.Collections.Generic;
using WeldaNix.ClientClass;
using ClientServerCommon;
using GameCore;

/// <summary>
/// 公会设置防守行列项
/// </summary>
public class UIElemGuildSetDefenderItem : UIModule {

	/////////////数据
	public SpriteText posName;
	public SpriteText posReq;
	public SpriteText defenderName;
	public SpriteText defenderLevel;
	public SpriteText defendScore;

	public UIButton setBtn;

	//////////////定义
	private int defenderId;
	private int posId;

	//////////属性
	public int DefenderId {
		get { return defenderId; }
	}

	public int DefendPositionId {
		get { return posId; }
	}

	////////////////方法
	public void Bind(GuildDefendPositionInfo info, bool bAll) {
		// posId is stored before SetDefender runs, because the button's key is taken from it.
		this.posId = info.PosId;
		GuildConfig.DefendPosition pos = ConfigDatabase.DefaultCfg.GuildConfig.guildBattleConfig.GetDefendPositionByPosId(info.PosId);
		this.posName.Text = pos.name;
		// Only the first defend requirement is shown, formatted with the requirement title text.
		if (pos.defendRequirement != null && pos.defendRequirement.Count > 0)
			this.posReq.Text = LocalText.GetText(LocalText.GetText("UIGuildRequirement_Title"), pos.defendRequirement[0]);
		else
			this.posReq.Text = LocalText.GetText("UIPnlGuildSetDefender_NoRequirement");

		SetDefender(info.DefenderRecord);
	}

	/// <summary>
	/// 刷新选中的Id
	/// </summary>
	/// <param name="defender"></param>
	public void SetDefender(PlayerRecord defender) {
		if (defender == null) {
			this.defenderName.Text = string.Empty;
			this.defenderLevel.Text = string.Empty;
			this.defendScore.Text = string.Empty;
		}
		else {
			this.defenderName.Text = LocalText.GetText("UIPnlGuildSetDefender_Defernder", defender.PlayerName);
			this.defenderLevel.Text = LocalText.GetText("UIPnlGuildSetDefender_Level", defender.PlayerLevel);
			// The score here is read from Datas[0].
			this.defendScore.Text = LocalText.GetText("UIPnlGuildSelectDefender_Score", defender.Datas[0]);
		}

		// For example, position 3 with no defender gives the pair (3, 0).
		this.defenderId = defender == null ? 0 : defender.PlayerId;
		this.setBtn.Data = new KeyValuePair<int,int>(this.posId, this.defenderId);
	}
}
