/*
 * Turns the game-logic event camera off when this battle panel's scene behaviour is suspended and
 * back on when it resumes.
 */
using UnityEngine;
using ClientServerCommon;
using GameCore;

public class UIPnlBattleScene : UIModule
{
    public override void SuspendSceneBehaviour()
    {
        base.SuspendSceneBehaviour();
        GameLogicCamera.EventCamera.enabled = false;
    }

    public override void ResumeSceneBehaviour()
    {
        base.ResumeSceneBehaviour();
        GameLogicCamera.EventCamera.enabled = true;
    }
}
