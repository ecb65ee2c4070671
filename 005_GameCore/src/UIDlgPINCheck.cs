/*
 * Shows a tip with the PIN passed as param[0] and sends the code the player types for
 * verification. The PIN is kept in a field for the tip and for the error text. The input field is
 * cleared on every show. OK shows an error tip for empty input and otherwise sends a verify
 * request. Reset and error display are public for use elsewhere.
 */
using System;
using UnityEngine;
using WeldaNix;
using Protocols;
using ClientServerCommon;
using WeldaNix.UI;
using GameCore;

/// <summary>
/// Script for TDC UIDlgPINCheck
/// </summary>
public class UIDlgPINCheck : UIModule
{
	public SpriteText tipLabel;
	public UITextField pinField;
	static Color TXT_COLOR_NORMAL = ColorTags.Tan;
    static Color TXT_COLOR_PIN = ColorTags.PureWhite;
	string pinCode;
    #region UIModuleBase method override
    public override bool OnShow(_UILayer layer, params object[] param )
	{
        if (!base.OnShow(layer, param))
        {
            return false;
        }
		//PIN value
		if (param == null || param.Length <= 0)
		{
			// With no parameter, it logs, calls OnHide and still returns true.
			GameCore.Logger.LogError( "no pin value");
			OnHide();
			return true;
		}
		
		pinCode = (string)param[0];
		
		// The normal color wraps the tip text, and the PIN color is placed just before the code.
		tipLabel.Text = LocalText.GetText(
			"DlgPinCheck_Tip",
			TXT_COLOR_NORMAL.ToString(), TXT_COLOR_PIN.ToString() + pinCode);
		
		// This empties the input field, so text typed in an earlier show does not stay.
		ReleaseResources();
		
		return true;
	}
	#endregion
	
	#region help functions
	void ReleaseResources()
	{
		pinField.Text = string.Empty;
	}
	#endregion
	
	#region onclick events
	void OnCloseClick(UIButton btn)
	{
		HideSelf();
	}
	
	void OnCancleClick(UIButton btn)
	{
		HideSelf();
	}
	
	void OnOKClick(UIButton btn)
	{
		// An empty entry shows the error tip and sends nothing.
		if(pinField.Text.Equals(null) ||
				pinField.Text.Equals(string.Empty))
		{
			ShowPinError();
			return;
		}	
		
		GameContext.RequestSender.Send(new PinVerifyRequest(pinField.Text));
	}
	#endregion
	
	#region other functions
	public void SendPinReset()
	{
		GameContext.RequestSender.Send(new PinResetRequest());
	}
	
	public void ShowPinError()
	{
		// Color roles are reversed from the tip. The PIN color is the first argument, and the
		// normal color comes before the code.
		SysUIEnv.UIManager.ShowUIModule(
			typeof(UIPnlTipFlow),
			LocalText.GetText(
				"DlgPinCheck_ErrorMsg",
				TXT_COLOR_PIN.ToString(),
				TXT_COLOR_NORMAL.ToString() + pinCode));
	}
	#endregion
}
