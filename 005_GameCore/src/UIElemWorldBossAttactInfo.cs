/*
 * Fills one pooled world boss attack entry with an icon, a name and the damage dealt.
 */
using System;
using ClientServerCommon;
using WeldaNix.ClientClass;
using UnityEngine;
using GameCore;

public class UIElemWorldBossAttactInfo : MonoBehaviour
{
	public GameObjectPool pool;
	public UIElemAssetIcon playerDamageIcon;
	public SpriteText playerAvatarNameLabel;
	public SpriteText playerAvatarDemageLabel;

	/// <summary>
	/// Damage passes through NumberToString before it is inserted into the localised text.
	/// </summary>
	public void SetAttackInfo(Int32 iconId, String playerName, Single damage)
	{
		this.playerDamageIcon.SetData(iconId);
		this.playerAvatarNameLabel.Text = playerName;
		this.playerAvatarDemageLabel.Text = LocalText.GetText("UIWorldBoss_LocalPlayerDamage", new object[]
		{
			AttributeTextHelper.NumberToString(damage)
		});
	}

	/// <summary>
	/// Returns this entry's own game object to the pool it came from, so the pool can hand it out
	/// again.
	/// </summary>
	public void RemovePoolItem()
	{
		this.pool.Release(base.gameObject);
	}
}
