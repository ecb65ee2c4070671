/*
 * Keeps a strip of player resource boxes in step with the local player record. Each frame while
 * the panel is visible, Update asks SearchCondition for the current screen state. Only when that
 * state differs from the last one applied does it map it to a fixed list of on/off flags for the
 * children of layoutCoutrol. Roughly once a second, and once on every show, RefreshPlayerData
 * reads the player's currencies, stamina and item counts. It rewrites a box's text only when the
 * value cached in that box's Data has changed.
 */
using ClientServerCommon;
using GameCore;
using WeldaNix.ClientClass;
using UnityEngine;

public partial class UIPnlPlayerInfos : UIModule
{
    /// <summary>
    /// Each box caches the number it last showed in Data; null means it was never filled, which
    /// forces the first refresh to write it.
    /// </summary>
    public UIBox playerGameMoney;
    public UIBox playerRealMoney;
    public UIBox playerHealth;
    public UIBox playerPower;
    public UIBox playerSoul;
    public UIBox playerAvatarBreakthrough;
    public UIBox playerEquipmentBreakThrough;
    public UIBox playerFame;
    public UIBox playerChangeMeridian;
    public UIBox playerNurseMeridian;
    public UIBox playerTarvenItem;
    public UIBox playerGuildMoney;
    public UIChildLayoutControl layoutCoutrol;
    /// <summary>
    /// Screen states that decide which children of layoutCoutrol are shown; None and Normal both
    /// fall to the default layout.
    /// </summary>
    private enum Condition
    {
        None = 0,
        Normal = 1,
        MainCity = 2,
        StageMap = 3,
        SkillUpgrade = 4,
        AvatarInformation = 5,
        MergeRefining = 6,
        MagicPetConvert = 7,
        GuildContribution = 8,
    }
    /// <summary>
    /// Seconds gathered since the last data refresh. It is reset to 0 rather than reduced, so any
    /// overshoot past one second is dropped.
    /// </summary>
    private float delta = 0;
    /// <summary>
    /// Layout last applied. It starts at None, so if the first condition found is also None, no
    /// layout is applied until the condition changes.
    /// </summary>
    private Condition lastCondition = Condition.None;

    public override bool OnShow(_UILayer layer, params object[] args)
    {
        if (!base.OnShow(layer, args)) { return false; }

        // Both steps run right away on show instead of waiting for the one-second timer in Update.
        // The layout step still does nothing if the condition equals the last one applied, and
        // that value persists across hides.
        RepositionControls();
        RefreshPlayerData();
        return true;
    }

    private void Update()
    {
        // While hidden, neither the layout nor the timer advances, so delta keeps whatever it held
        // when the panel was hidden.
        if (Visible == false) { return; }

        RepositionControls();
        delta += Time.deltaTime;
        // The test is strictly more than one second, so at a steady frame rate this fires roughly
        // once per second, with the counter restarting from zero each time.
        if (delta > 1)
        {
            delta = 0;
            RefreshPlayerData();
        }
    }

    private void RepositionControls()
    {
        var condition = SearchCondition();
        // Comparing against lastCondition keeps the per-frame call cheap: child visibility is only
        // rewritten when the state changes.
        if (lastCondition != condition)
        {
            RepositionControls(condition);
        }
    }

    private void RepositionControls(Condition condition)
    {
        lastCondition = condition;
        // Each case passes flags in the order of layoutCoutrol.childLayoutControls, not in the
        // order of the UIBox fields. For example, MainCity hides the 4th and 5th children, and
        // GuildContribution hides the 1st and 3rd.
        switch (condition)
        {
            case Condition.MainCity:
                RepositionControls(true, true, true, false, false, true, true, true, true, true);
                break;
            case Condition.StageMap:
                RepositionControls(true, true, true, true, true, false, true, true, true, true);
                break;
            case Condition.SkillUpgrade:
                RepositionControls(true, true, true, true, true, true, true, true, true, true);
                break;
            case Condition.AvatarInformation:
                RepositionControls(true, true, true, true, true, true, false, true, true, true);
                break;
            case Condition.MergeRefining:
                RepositionControls(true, true, true, false, true, true, true, true, true, false);
                break;
            case Condition.MagicPetConvert:
                RepositionControls(true, true, true, true, true, true, true, false, false, true);
                break;
            case Condition.GuildContribution:
                RepositionControls(false, true, false, true, true, true, true, true, true, true);
                break;
            // None, Normal and any unlisted value use this layout, which hides the 2nd and 3rd
            // children.
            default:
                RepositionControls(true, false, false, true, true, true, true, true, true, true);
                break;
        }
    }

    /// <summary>
    /// Applies the flags by index to the children of layoutCoutrol. Surplus flags are ignored, and
    /// any children beyond the flag count are made visible: with ten flags and twelve children,
    /// children 10 and 11 (0-based) are shown.
    /// </summary>
    private void RepositionControls(params bool[] visibilitys)
    {
        int i = 0;
        for (; i < layoutCoutrol.childLayoutControls.Length && i < visibilitys.Length; ++i)
        {
            layoutCoutrol.SetChildVisible(layoutCoutrol.childLayoutControls[i].gameObject, visibilitys[i]);
        }

        // i carries over from the first loop, so this loop only touches children that got no flag.
        for (; i < layoutCoutrol.childLayoutControls.Length; ++i)
        {
            layoutCoutrol.SetChildVisible(layoutCoutrol.childLayoutControls[i].gameObject, true);
        }
    }

    private void RefreshPlayerData()
    {
        // The pattern repeated below: Data and Text are written only on first fill (Data null) or
        // when the player value differs from the cached one, so unchanged labels are not rebuilt
        // every second.
        if (playerGameMoney.Data == null || (int)playerGameMoney.Data != SysLocalDataBase.LocalDataBase.LocalPlayer.GameMoney)
        {
            playerGameMoney.Data = SysLocalDataBase.LocalDataBase.LocalPlayer.GameMoney;
            playerGameMoney.Text = AttributeTextHelper.NumberToString((int)playerGameMoney.Data);
        }

        if (playerRealMoney.Data == null || (int)playerRealMoney.Data != SysLocalDataBase.LocalDataBase.LocalPlayer.RealMoney)
        {
            playerRealMoney.Data = SysLocalDataBase.LocalDataBase.LocalPlayer.RealMoney;
            playerRealMoney.Text = AttributeTextHelper.NumberToString((int)playerRealMoney.Data);
        }

        // The cache compares the clamped stamina value, while the label is built from the raw
        // point and maximum through the UIPnlPlayerInfos_CountWithMax text entry.
        var healthDisplayed = AngleMath.Clamp(SysLocalDataBase.LocalDataBase.LocalPlayer.Stamina.Point.Value, SysLocalDataBase.LocalDataBase.LocalPlayer.Stamina.MaxPoint);
        if (playerHealth.Data == null || (int)playerHealth.Data != healthDisplayed)
        {
            playerHealth.Data = healthDisplayed;
            playerHealth.Text = LocalText.GetText("UIPnlPlayerInfos_CountWithMax",
                SysLocalDataBase.LocalDataBase.LocalPlayer.Stamina.Point.Value, SysLocalDataBase.LocalDataBase.LocalPlayer.Stamina.MaxPoint);
        }

        var powerDisplayed = AngleMath.Clamp(SysLocalDataBase.LocalDataBase.LocalPlayer.PVPStamina.Point.Value, SysLocalDataBase.LocalDataBase.LocalPlayer.PVPStamina.MaxPoint);
        if (playerPower.Data == null || (int)playerPower.Data != powerDisplayed)
        {
            playerPower.Data = powerDisplayed;
            playerPower.Text = LocalText.GetText("UIPnlPlayerInfos_CountWithMax",
                SysLocalDataBase.LocalDataBase.LocalPlayer.PVPStamina.Point.Value, SysLocalDataBase.LocalDataBase.LocalPlayer.PVPStamina.MaxPoint);
        }

        if (playerSoul.Data == null || (int)playerSoul.Data != SysLocalDataBase.LocalDataBase.LocalPlayer.Soul)
        {
            playerSoul.Data = SysLocalDataBase.LocalDataBase.LocalPlayer.Soul;
            playerSoul.Text = AttributeTextHelper.NumberToString((int)playerSoul.Data);
        }

        if (playerFame.Data == null || (int)playerFame.Data != SysLocalDataBase.LocalDataBase.LocalPlayer.Reputation)
        {
            playerFame.Data = SysLocalDataBase.LocalDataBase.LocalPlayer.Reputation;
            playerFame.Text = AttributeTextHelper.NumberToString((int)playerFame.Data);
        }

        if (playerGuildMoney.Data == null || (int)playerGuildMoney.Data != SysLocalDataBase.LocalDataBase.LocalPlayer.GuildData.MiniInfo.GuildMoney)
        {
            playerGuildMoney.Data = SysLocalDataBase.LocalDataBase.LocalPlayer.GuildData.MiniInfo.GuildMoney;
            playerGuildMoney.Text = AttributeTextHelper.NumberToString((int)playerGuildMoney.Data);
        }

        int count = 0;
        // Item counts come from SearchConsumable with an id from the item config; when the player
        // holds none of that item, the lookup is null and the box shows 0.
        var avatarBreakthroughItem = SysLocalDataBase.LocalDataBase.LocalPlayer.SearchConsumable(ConfigDatabase.DefaultCfg.ItemConfig.avatarBreakThroughItemId);
        count = avatarBreakthroughItem == null ? 0 : avatarBreakthroughItem.Amount;
        if (playerAvatarBreakthrough.Data == null || (int)playerAvatarBreakthrough.Data != count)
        {
            playerAvatarBreakthrough.Data = count;
            playerAvatarBreakthrough.Text = AttributeTextHelper.NumberToString((int)playerAvatarBreakthrough.Data);
        }

        count = 0;
        var equipmentBreakthroughItem = SysLocalDataBase.LocalDataBase.LocalPlayer.SearchConsumable(ConfigDatabase.DefaultCfg.ItemConfig.equipmentBreakThroughItemId);
        count = equipmentBreakthroughItem == null ? 0 : equipmentBreakthroughItem.Amount;
        if (playerEquipmentBreakThrough.Data == null || (int)playerEquipmentBreakThrough.Data != count)
        {
            playerEquipmentBreakThrough.Data = count;
            playerEquipmentBreakThrough.Text = AttributeTextHelper.NumberToString((int)playerEquipmentBreakThrough.Data);
        }

        count = 0;
        var changeMeridianItem = SysLocalDataBase.LocalDataBase.LocalPlayer.SearchConsumable(ConfigDatabase.DefaultCfg.ItemConfig.changeMeridianItemId);
        count = changeMeridianItem == null ? 0 : changeMeridianItem.Amount;
        if (playerChangeMeridian.Data == null || (int)playerChangeMeridian.Data != count)
        {
            playerChangeMeridian.Data = count;
            playerChangeMeridian.Text = AttributeTextHelper.NumberToString((int)playerChangeMeridian.Data);
        }

        count = 0;
        var nurseMeridianItem = SysLocalDataBase.LocalDataBase.LocalPlayer.SearchConsumable(ConfigDatabase.DefaultCfg.ItemConfig.nurseMeridianItemId);
        count = nurseMeridianItem == null ? 0 : nurseMeridianItem.Amount;
        if (playerNurseMeridian.Data == null || (int)playerNurseMeridian.Data != count)
        {
            playerNurseMeridian.Data = count;
            playerNurseMeridian.Text = AttributeTextHelper.NumberToString((int)playerNurseMeridian.Data);
        }

        count = 0;
        // The playerTarvenItem box is fed from the recruitItem config id.
        var tarvenItem = SysLocalDataBase.LocalDataBase.LocalPlayer.SearchConsumable(ConfigDatabase.DefaultCfg.ItemConfig.recruitItem);
        count = tarvenItem == null ? 0 : tarvenItem.Amount;
        if (playerTarvenItem.Data == null || (int)playerTarvenItem.Data != count)
        {
            playerTarvenItem.Data = count;
            playerTarvenItem.Text = AttributeTextHelper.NumberToString((int)playerTarvenItem.Data);
        }
    }
}
