/*
 * Runs a rock-paper-scissors style guess. The player picks one of three PVE_GuessType buttons. If
 * outcome data is not held yet, the pick goes to the server as a SelectGuessCommand; if it is, the
 * reveal plays at once. ShowGuessResult hides the result widgets, starts both hand animations and
 * works out the opponent's hand from the player's pick and GuessResult. The animation's
 * "SetCtrlIcons" event then shows both hands and the localized outcome, plus a pooled light effect
 * and a sound on a win. selectedGuessType must be set before ShowGuessResult runs, because the
 * opponent's hand is computed from it.
 */
using System;
using UnityEngine;
using WeldaNix;
using WeldaNix.ClientClass;
using GameCore;

public class UIDlgPVEGuess : UIModule
{
	public GameObject guessChooseRoot;
	
	public UIButton guessChooseShiTouBtn;	
	public UIButton guessChooseJianDaoBtn;	
	public UIButton guessChooseBuBtn;
	
	public GameObject guessEffectRoot;
	public Animation guessEffectLeft;
	public Animation guessEffectRight;

	public AutoSpriteControlBase guessCtrlLeft;
	public AutoSpriteControlBase guessCtrlRight;

	/// <summary>
	/// Its user events drive the reveal through AnimEvent once OnShow hooks it up.
	/// </summary>
	public AnimationEventHandler guessAnim;

	public GameObjectPool lightEffeftPool; 
	public GameObject lightEffectMarker; 
	
	public AutoSpriteControlBase effectBg;

	public SpriteText guessResult;
	public SpriteText guessReward;
	public UIButton okBtn;

	public Animation guessResultAnim;

    public float animPlayTime; // 动画时长
	
	private PVE_GamingData pve_GamingData;
	/// <summary>
	/// Starts at -1 and is set only by OnGuessTypeChooseClick; GetGuessResult and SetCtrlIcons both
	/// read it.
	/// </summary>
	private int selectedGuessType = -1;
	private int serverGuessType = -1;
	
	public override bool OnShow( _UILayer layer, params System.Object[] values )
	{
		if ( !base.OnShow( layer, values ) )
		{
			return false;
		}

		// Each button's Data carries its guess type, which OnGuessTypeChooseClick unboxes as an
		// int.
		guessChooseShiTouBtn.Data = PVE_GuessType.ShiTou;
		guessChooseJianDaoBtn.Data = PVE_GuessType.JianDao;
		guessChooseBuBtn.Data = PVE_GuessType.Bu;

		// 设置动画播放事件回调
		guessAnim.userEventDelegate = this.AnimEvent;
		
		// Outcome data is optional; without it a pick is sent to the server instead of being
		// revealed locally.
		if (values.Length > 0)
			pve_GamingData = values[0] as PVE_GamingData;
		else
			pve_GamingData = null;

		ShowChooseView();
		
		return true;
	}

	public void ShowChooseView()
	{
		guessChooseRoot.SetActive(true);
		guessEffectRoot.SetActive(false);
	}

	public void ShowGuessResult(PVE_GamingData gamingData)
	{
		this.pve_GamingData = gamingData;
		
		// Result text, reward, OK button and background stay hidden until the animation raises its
		// SetCtrlIcons event.
		guessResult.Hide(true);
		guessReward.Hide(true);
		okBtn.Hide(true);
		effectBg.Hide(true);

		guessEffectRoot.SetActive(true);
		guessChooseRoot.SetActive(false);

		// Both hands start on icon 0, so the real picks appear only when SetCtrlIcons runs.
		UIElemPVETemplate.Instance.SetGuessIcon(this.guessCtrlLeft, 0);
		UIElemPVETemplate.Instance.SetGuessIcon(this.guessCtrlRight, 0);

		this.guessEffectLeft.Play();
		this.guessEffectRight.Play();

		// Computed here so the opponent's hand is ready before the animation event reads it.
		this.serverGuessType = GetGuessResult(gamingData.GuessResult);
	}

	private void AnimEvent(string name, object param)
	{
		if (name.Equals("SetCtrlIcons"))
		{
			SetCtrlIcons();
		}
	}
	
	private void SetCtrlIcons()
	{
		UIElemPVETemplate.Instance.SetGuessIcon(guessCtrlLeft, selectedGuessType);
		UIElemPVETemplate.Instance.SetGuessIcon(guessCtrlRight, serverGuessType);
	
		guessResult.Hide(false);
		guessReward.Hide(false);
		okBtn.Hide(false);
		effectBg.Hide(false);
		
		guessResultAnim.Play();

		// Turned off first so that only a win (GuessResult 1) turns it back on; draws and losses
		// show no light.
		lightEffectMarker.SetActive(false);
		// display the text of result.	
		string resultText = string.Empty;
		if (pve_GamingData.GuessResult == 1)
		{
			resultText = "UIDlgPVEGuess_Result_GuessWin";
			
			lightEffectMarker.SetActive(true);
			ObjectUtility.ResetChild(lightEffectMarker);
			
			// Each win places a newly allocated pooled effect under the marker.
			GameObject lightEffect = lightEffeftPool.AllocateItem();
			ObjectUtility.ResetChild(lightEffectMarker, lightEffect);

			AudioManager.Instance.PlaySound("SkillStart", 0f);
		}
		else if (pve_GamingData.GuessResult == 0)
		{
			resultText = "UIDlgPVEGuess_Result_GuessDraw";
		}
		else
		{
			resultText = "UIDlgPVEGuess_Result_GuessLose";                
		}
			
		// GuessResult 1 is a win, 0 a draw and any other value a loss; only a win also gets reward
		// text, the others get an empty string.
		guessResult.Text = LocalText.GetText( resultText );
		
		// show the reward 
		guessReward.Text = (pve_GamingData.GuessResult == 1 ?  
				   LocalText.GetText("UIPnlPVETranscript_Guess_ScoreReward")
		                    : string.Empty);
	}

	private void OnGuessTypeChooseClick( UIButton btn )
	{
		int guessType = (int)btn.Data;
		selectedGuessType = guessType;
		
		// With no outcome data yet, only the pick is sent; the reveal then needs a later
		// ShowGuessResult call with data.
		if (pve_GamingData == null)
		{
			GameContext.RequestSender.Send(new SelectGuessCommand(guessType));
		}
		else
		{
			ShowGuessResult(pve_GamingData);
		}
	}
	
	/// <summary>
	/// Maps the outcome to the opponent's hand: 0 returns the same hand, 1 the hand the player's
	/// pick beats, and any other value the hand that beats it. Example: a player's ShiTou with
	/// isWin 1 gives JianDao, and with isWin 2 gives Bu.
	/// </summary>
	private int GetGuessResult(int isWin)
	{
		if (isWin == 0)
		{
			return selectedGuessType;
		}
		
		// Stays -1 if selectedGuessType is not one of the three types.
		int retGuessResult = -1;
		switch (selectedGuessType)
		{
		    case PVE_GuessType.ShiTou:  retGuessResult = (isWin == 1) ? PVE_GuessType.JianDao : PVE_GuessType.Bu ; break;
		    case PVE_GuessType.Bu:	    retGuessResult = (isWin == 1) ? PVE_GuessType.ShiTou : PVE_GuessType.JianDao; break;
		    case PVE_GuessType.JianDao: retGuessResult = (isWin == 1) ? PVE_GuessType.Bu : PVE_GuessType.ShiTou; break;
		}
	    return retGuessResult;
	}
}
