/*
 * Shows a titled, scrolling list of rule texts. OnShow takes an IntroductionData in args[0], sets
 * the title and rebuilds the list. FillList waits one frame, then adds one pooled row per rule,
 * each drawn in the data's TitleColor.
 */
using WeldaNix;
using ClientServerCommon;
using System.Collections.Generic;
using System.Collections;
using ClientServerCommon.Missions;
using WeldaNix.ClientClass;
using UnityEngine;
using GameCore;

public class UIDlgIntroduction : UIModule
{
    public sealed class IntroductionData
    {
        public string Title;
        public List<string> Rules;
        /// <summary>
        /// Rules use ColorTags.RuleText unless the caller sets another color.
        /// </summary>
        public Color TitleColor = ColorTags.RuleText;
    }

    public SpriteText titleLabel;
    public UIScrollList rulesList;
    public GameObjectPool rulePool;
    public override bool OnShow(_UILayer layer, params object[] args)
    {
        if (!base.OnShow(layer, args)) return false;
        IntroductionData data = args[0] as IntroductionData;
        titleLabel.Text = data.Title;
        UpdateView(data);
        return true;
    }

    void UpdateView(IntroductionData data)
    {
        // Any fill still running is stopped, so reopening does not mix rows from the earlier data
        // into the list.
        StopCoroutine("FillList");
        rulesList.ClearList(false);
        rulesList.ScrollListTo(0f);
        StartCoroutine("FillList", data);
    }

    IEnumerator FillList(IntroductionData data)
    {
        // Rows are inserted one frame after the list is cleared and scrolled to the top.
        yield return (null);
        UIListItemContainer rule = null;
        UIElemIntroduction ruleItem = null;
        for (int index = 0; index < data.Rules.Count; ++index)
        {
            rule = rulePool.AllocateItem().GetComponent<UIListItemContainer>();
            ruleItem = rule.gameObject.GetComponent<UIElemIntroduction>();
            // TitleColor is applied to every rule row, not to the title label.
            ruleItem.SetRuleText(data.TitleColor, data.Rules[index]);
            rulesList.InsertItem(rule);
        }
    }
    void OnCloseClick(UIButton btn)
    {
        HideSelf();
    }
}
