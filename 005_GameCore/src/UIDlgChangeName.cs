/*
 * Lets the player rename their avatar. On show, the text field holds the current name.
 * SetNameCandidates stores a supplied list of names and shows the first one. OnRandomClick steps
 * through the rest of that list and sends a RandomNameRequest once the list is empty or used up.
 * OK validates the typed name and either sends a ChangeNameRequest or shows a tip explaining the
 * rejection.
 */
using UnityEngine;
using ClientServerCommon;
using System.Collections.Generic;
using GameCore;

public class UIDlgChangeName : UIModule
{
    public UITextField textName;
    public UIButton btnRandom;

    /// <summary>
    /// Index of the next candidate to show, not of the one already displayed.
    /// </summary>
    private int playerNameIndex = 0;
    private List<string> playerNames = new List<string>();

    public override bool OnShow(_UILayer _layer, params object[] param)
    {
        if (!base.OnShow(_layer, param))
        {
            return false;
        }

        textName.Text = SysLocalDataBase.LocalDataBase.LocalPlayer.Name;
        return true;
    }

    public override void OnHide()
    {
        base.OnHide();
    }

    /// <summary>
    /// Returns 0 if valid, 1 for a null, empty or too-long name, 2 if it contains a space, and 3 if
    /// it equals the current name. Checks run in that order, so an empty string yields 1, and "a b"
    /// yields 2 when the maximum length is at least 3.
    /// </summary>
    private int ValidateName(string nameStr)
    {
        if (nameStr == null
            || nameStr.Length > ConfigDatabase.DefaultCfg.GameConfig.playerNameMax
            || nameStr.Length == 0)
        {
            return 1;
        }

        // Only the plain space character is rejected here.
        if (nameStr.IndexOf(" ") >= 0)
        {
            return 2;
        }

        if (nameStr.Equals(SysLocalDataBase.LocalDataBase.LocalPlayer.Name))
        {
            return 3;
        }

        return 0;
    }

    public void SetNameCandidates(List<string> playerNames)
    {
        // The list is kept by reference, and the index is reset for a fresh pass.
        this.playerNames = playerNames;
        playerNameIndex = 0;
        if (playerNames.Count > 0)
        {
            // Post-increment shows element 0 and leaves the index at 1.
            textName.Text = playerNames[playerNameIndex++];
        }
        else
        {
            textName.Text = string.Empty;
        }
    }

    private void OnOKClick(UIButton btn)
    {
        switch (ValidateName(textName.Text))
        {
            case 0:
                // Only the request is sent here, so the dialog stays open.
                GameContext.RequestSender.Send(new ChangeNameRequest(textName.Text));
                break;
            case 1:
                SysUIEnv.UIManager.ShowUIModule(typeof(UIPnlTipFlow), new object[] { LocalText.GetText("UITutorial_CreateAvatar_InValidNameLength") });
                break;
            case 2:
                SysUIEnv.UIManager.ShowUIModule(typeof(UIPnlTipFlow), new object[] { LocalText.GetText("UITutorial_CreateAvatar_InValidNameFormat") });
                break;
            case 3:
                SysUIEnv.UIManager.ShowUIModule(typeof(UIPnlTipFlow), new object[] { LocalText.GetText("UIDlgChangeName_NameRepeat") });
                break;
        }
    }

    private void OnCancelClick(UIButton btn)
    {
        HideSelf();
    }

    private void OnCloseClick(UIButton btn)
    {
        HideSelf();
    }

    private void OnRandomClick(UIButton btn)
    {
        // With three names, SetNameCandidates leaves the index at 1. The next two clicks show
        // names 1 and 2, and the third click asks the server for new names.
        if ( (playerNames.Count > 0 && playerNameIndex >= playerNames.Count) || playerNames.Count <= 0 )
        {
            GameContext.RequestSender.Send(new RandomNameRequest());
        }
        else
        {
            if (playerNames.Count > 0)
                textName.Text = playerNames[playerNameIndex++];
            else
                textName.Text = string.Empty;
        }
    }
}
