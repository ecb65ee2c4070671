/*
 * Displays one month card rule line exactly as given.
 */
using UnityEngine;
using ClientServerCommon;

public class UIElemMonthCardRuleItem : MonoBehaviour
{
    [AutoAssign] public SpriteText ruleText;

    public void SetRuleText(string text)
    {
        ruleText.Text = text;
    }

};
