/*
 * Offers the one-key sweep choices for PVE: restart at level 0, continue from MaxPveQuickLevel, or
 * open the point history. InitDisplay stores the same PVE_GamingData on all three buttons, so each
 * click handler reads it back from btn.Data.
 */
using System;
using WeldaNix;
using WeldaNix.ClientClass;
using GameCore;

public class UIDlgPVEOneKeySweepChooseLevel : UIModule
{
	public UIButton detailBtn;	// 上次扫荡总得过的PVE点数 按钮
	public UIButton beginFirstBtn; // 从第一层开始挑战按钮
	public UIButton sweepBtn; // 继续从某层挑战按钮
	public SpriteText totalPVEPoint; // 总得过的PVE点数
	public SpriteText tipLabel; // 提示信息 “你已经成功扫荡到第几层”

	public override bool OnShow( _UILayer layer, params System.Object[] values )
	{
		if ( !base.OnShow( layer, values ) )
		{
			return false;
		}
		
		PVE_GamingData pve_GamingData = values[0] as PVE_GamingData;

		InitDisplay(pve_GamingData);
		
		return true;
	}

	private void InitDisplay(PVE_GamingData gamingData)
	{
		// 1. set detail button's data
		detailBtn.Data = gamingData;
		
		// 2. set continue button's data 
		beginFirstBtn.Data = gamingData;
		// This is the data OnSweepClick sends as the level; the tip below shows that level plus
		// one, so a stored 4 is shown as 5.
		sweepBtn.Data = gamingData;
		
		// 3. tip text setting
		tipLabel.Text = LocalText.GetText( "UIDlgPVEOneKeySweepChooseLevel_Label_Info", gamingData.MaxPveQuickLevel + 1);
		sweepBtn.Text = LocalText.GetText("UIDlgPVEOneKeySweepChooseLevel_Ctrl_Sweep");
		
		// 4. PVE point number
		totalPVEPoint.Text = "0";
		int pveScore = 0;
		// Sums every entry of PvePoints, so [3, 5, 2] shows 10; PvePoints must not be null here,
		// since foreach over null throws.
		foreach (int score in gamingData.PvePoints)
		{
			pveScore += score;
		}
		totalPVEPoint.Text = pveScore.ToString();
	}
	
	private void OnPVEPointClick( UIButton btn )
	{
		PVE_GamingData data = btn.Data as PVE_GamingData;
		SysUIEnv.UIManager.ShowUIModule( typeof(UIDlgPVEPointHistoryDetail), data );
	}
	
	// 从第一层开始挑战按钮
	private void OnBeginFirstLvClick( UIButton btn )
	{
		// 发送从第一关开始挑战命令
		GameContext.RequestSender.Send(new BeginLevelCommand(0));
	}
	
	private void OnSweepClick( UIButton btn )
	{
		// send the choose Level  id for server.
		PVE_GamingData preGamingData = btn.Data as PVE_GamingData; 
	    // Sends the stored MaxPveQuickLevel unchanged, whereas the begin-first button always sends
	    // level 0.
	    GameContext.RequestSender.Send(new BeginLevelCommand(preGamingData.MaxPveQuickLevel));
	}
}
