/*
 * Shows one name entry in the guild task refresh list by formatting the given name and rarity
 * color into the player name text.
 */
using UnityEngine;
using Proto;
using WeldaNix;
using GameCore;

/// <summary>
/// 单个公会任务刷新
/// </summary>
public class UIElemGuildTaskRefreshNameItem : MonoBehaviour
{
    public SpriteText textPlayerName;		// 玩家名字
    public UIListItemContainer container;
    public void Bind(string taskName, string RarityColor)
    {
        textPlayerName.Text = LocalText.GetText("UIPnlGuildTaskListTab_PlayerName", taskName, RarityColor);
    }
}
