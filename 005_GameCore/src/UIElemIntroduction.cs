/*
 * Shows one rule line, prefixing the text with the color's string form.
 */
using UnityEngine;

public class UIElemIntroduction : MonoBehaviour
{
    [AutoAssign] public SpriteText ruleText;

    public void SetRuleText(Color color, string text)
    {
        ruleText.Text = color.ToString() + text;
    }
};
