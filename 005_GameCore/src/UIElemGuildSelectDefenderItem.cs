/*
 * One selectable row for choosing a guild defender. Bind copies the player id, avatar, name,
 * score, level and defense position from a PlayerRecord, and the background button carries the row
 * itself. The row is marked selected when its id equals the given id, and UpdateSelection re-marks
 * it later.
 */
using UnityEngine;
using WeldaNix.ClientClass;
using ClientServerCommon;
using GameCore;

/// <summary>
/// 公会选择防守队员的项
/// </summary>
public partial class UIElemGuildSelectDefenderItem : MonoBehaviour {

	#region 界面数据
	public UIElemAssetIcon icon;
	public SpriteText nameLabel;
	public SpriteText scoreLabel;
	public SpriteText levelLabel;

	public SpriteText defendPosLabel;
	public UIBox selectedSign;

	public UIButton bgBtn;
	#endregion

	#region 定义
	private int playerId;
	public int PlayerId {
		get { return playerId; }
	}

	public bool IsSelected {
		get { return this.selectedSign.GetStateIndex() == 0; }		//设定是否被选中,因为此标识图标的静态，所以只有被选中才会显示
	}
	#endregion

	#region 方法
	public void Bind(PlayerRecord rd, int selectedId) {
		this.playerId = rd.PlayerId;
		this.bgBtn.Data = this;
		this.icon.SetData(rd.Datas[1]);
		this.nameLabel.Text = rd.PlayerName;
		this.scoreLabel.Text = LocalText.GetText("UIPnlGuildSelectDefender_Score", rd.Datas[5]);
		this.levelLabel.Text = LocalText.GetText("UIPnlGuildSetDefender_Level", rd.PlayerLevel);
		// Datas[6] is looked up as a defense position id; an id with no config entry leaves the
		// label empty.
		GuildConfig.DefendPosition pos = ConfigDatabase.DefaultCfg.GuildConfig.guildBattleConfig.GetDefendPositionByPosId(rd.Datas[6]);
        this.defendPosLabel.Text =  pos==null ?string.Empty:pos.name;
		UpdateSelection(selectedId);
	}

	/// <summary>
	/// 选中某个元素
	/// </summary>
	/// <param name="dfPlayerId"></param>
	public void UpdateSelection(int dfPlayerId) {
		// State 0 is the selected look that IsSelected checks, so passing an id that matches no
		// row clears the mark.
		this.selectedSign.SetState(dfPlayerId == this.playerId ? 0 : 1);
	}
	#endregion
}
