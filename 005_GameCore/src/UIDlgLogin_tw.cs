/*
 * Extends the base login dialog. When shown, it clears the account field if the saved user name
 * ends with "@facebook", and it shows the online service button and label only when no account is
 * saved. The service button opens the address set in game config, and the Facebook button opens
 * the platform login.
 */
using WeldaNix.UI;
using WeldaNix.UI.Event;
using WeldaNix.UI.Common;
using WeldaNix.ClientClass;
using ClientServerCommon;
using System;

using UnityEngine;

public class UIDlgLogin_tw : UIDlgLogin
{
    //在线客服
    public UIButton btnForgot;
    public UIBox wordForgot;

    public override bool OnShow(_UILayer layer, params object[] param)
    {
        if (!base.OnShow(layer, param))
            return false;

        // A saved Facebook-style name is not kept in the account field for typed login.
        if (SysPrefs.Inst.UserName.EndsWith("@facebook"))
        {
            accountInputCtrl.Text = string.Empty;
		}

        btnForgot.SetVisible(!SysPrefs.Inst.HavAccount);
        wordForgot.SetVisible(!SysPrefs.Inst.HavAccount);
        return true;
    }

    #region event handler

    private void OnFacebookLogin(UIButton btn)
    {
        Platform.Instance.ShowLogin();
    }

    /// <summary>
    /// //在线客服
    /// </summary>
    /// <param name="btn"></param>
    private void OnBtnForgotClick(UIButton btn)
    {
        Application.OpenURL(ConfigDatabase.DefaultCfg.GameConfig.forgotAddr);
    }
    #endregion
}
