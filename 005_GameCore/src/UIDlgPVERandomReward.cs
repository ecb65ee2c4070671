/*
 * Shows a Reward passed as values[0] through SetRewardInfo. Closing and pressing OK both send
 * RewardCloseCommand before hiding, so the server is told of the dismissal either way.
 */
using System;
using WeldaNix;
using WeldaNix.ClientClass;
using GameCore;

public partial class UIDlgPVERandomReward : UIModule
{
	// 奖品图片
	public UIElemAssetIcon rewardIcon;

	// 奖品说明
	public SpriteText rewardDesc;			

	public override bool OnShow( _UILayer layer, params System.Object[] values )
	{
		if ( !base.OnShow( layer, values ) )
		{
			return false;
		}

		Reward reward = values[0] as Reward;
		
		SetRewardInfo(reward);

		return true;
	}

	private void OnClose( UIButton btn )
	{
		// send quit for none reward.
		GameContext.RequestSender.Send(new RewardCloseCommand());
		HideSelf();
	}

	private void OnOKClick( UIButton btn )
	{
		GameContext.RequestSender.Send(new RewardCloseCommand());
		HideSelf();
	}
}
