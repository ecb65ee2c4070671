/*
 * Shared base for guild battle list rows. Bind stores the GuildRecord, sets the attack state and
 * the name and conquer-reward labels, and puts the record on both buttons. It calls the subclass's
 * BindDetails last. GuildId and GuildName read the stored record, so Bind must have run first.
 */
using UnityEngine;
using WeldaNix.ClientClass;
using GameCore;

/// <summary>
/// 攻城界面列表项
/// </summary>
public abstract class UIElemGuildBattleGuildListItemBase : MonoBehaviour {

	///////////数据
	public SpriteText guildNameLabel;
	public SpriteText conquerRewardLabel;
	public UIButton attackBtn;
	public UIButton viewBtn;
	public UIBox battlingSign;

	////////定义
	private GuildRecord guildRecord;
	public int GuildId {
		get { return guildRecord.GuildId; }
	}
	public string GuildName {
		get { return guildRecord.GuildName; }
	}

	//////////方法
	public void Bind(GuildRecord guildRecor) {
		this.guildRecord = guildRecor;

		//刷新界面
		RefreshAttackState(guildRecor.BeatenEndTime > SysLocalDataBase.LocalDataBase.ServerTime.NowMilliseconds);
		this.guildNameLabel.Text = LocalText.GetText("UIPnlGuildCombatAttackList_GuildName", guildRecor.GuildName);
		this.conquerRewardLabel.Text = ((int)AvatarStats.CalcuteGuildFightConquerReward(guildRecor.CurrentGuildMoney,
			SysLocalDataBase.LocalDataBase.LocalGuildLevel, guildRecor.GuildLevel)).ToString();
		this.attackBtn.Data = guildRecor;
		this.viewBtn.Data = guildRecor;
		BindDetails(guildRecor);
	}
	
	private void RefreshAttackState(bool canAttack)
	{
		// A true argument hides the attack button and shows the battling sign; false does the
		// reverse.
		this.attackBtn.Hide(canAttack);
		this.battlingSign.Hide(!canAttack);
	}

	/// <summary>
	/// 补全剩余的显示内容
	/// </summary>
	/// <param name="guildRecord"></param>
	protected abstract void BindDetails(GuildRecord guildRecord);
}
