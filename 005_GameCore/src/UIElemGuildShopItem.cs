/*
 * Adds player and guild level requirements to the shop item row. After the base refresh, it
 * compares the local player's level and the local guild level with the goods limits and writes one
 * label per limit.
 */
using UnityEngine;
using WeldaNix.ClientClass;
using GameCore;

public class UIElemGuildShopItem : UIElemShopPropItem {
    public SpriteText textGuildLimit;       //道具要求的公会工会等级
    public SpriteText textPlayerLevelLimit;//道具要求的等级(玩家)




    public override void RefreshGoods(Goods goods) {
        base.RefreshGoods(goods);
        int pLevel = SysLocalDataBase.LocalDataBase.LocalPlayer.LevelAttrib.Level;
        int gLevel = SysLocalDataBase.LocalDataBase.LocalGuildLevel;
        UnityEngine.Color col=new Color(1.0f,0.0f,0.0f);
        string str = string.Empty;
        #region 玩家等级
        // A limit of 0 or less leaves the label empty and a met limit shows plain text. An unmet
        // limit is prefixed with the red color's string form, e.g. player level 30 against a limit
        // of 40.
        if (goods.PlayerLevel <= 0)
            str = string.Empty;
        else if (pLevel >= goods.PlayerLevel)
            str = LocalText.GetText("UIElemGuildShopItem_PlayerLevelLimit", goods.PlayerLevel);
        else
            str = col.ToString() + LocalText.GetText("UIElemGuildShopItem_PlayerLevelLimit", goods.PlayerLevel);
        #endregion
        #region 公会等级
        string ss = string.Empty;
        if (goods.GUildLevelLimit<= 0)
            ss = string.Empty;
        else if (gLevel >= goods.GUildLevelLimit)
            ss = LocalText.GetText("UIElemGuildShopItem_GuildLevelLimit",  goods.GUildLevelLimit);
        else
            ss = col.ToString() +  LocalText.GetText("UIElemGuildShopItem_GuildLevelLimit",goods.GUildLevelLimit);
        #endregion
        textGuildLimit.Text = ss;
        textPlayerLevelLimit.Text = str;

    }
}
