/*
 * Login dialog whose button opens the platform login, ignoring repeat clicks that arrive within 1
 * time unit of the last accepted one.
 */
using UnityEngine;
using WeldaNix.UI;
using ClientServerCommon;
using WeldaNix.UI.Common;
using WeldaNix.UI.Event;
using WeldaNix.ClientClass;
using GameCore;

public class UIDlgLoginPlatform : UIModule
{
    private float lastShowloginViewTime = 0f;

    private void OnLoginClick(UIButton btn)
    {
        ShowLoginView();
    }

    public void ShowLoginView()
    {
        // The first call is accepted once TimeSource.Now reaches 1, because the last time starts
        // at 0.
        if (TimeSource.Now - lastShowloginViewTime < 1f) return;
        lastShowloginViewTime = TimeSource.Now;

        Platform.Instance.ShowLogin();
        
    }
}
