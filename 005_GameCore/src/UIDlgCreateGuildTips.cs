/*
 * Shows a dialog for creating a guild: the required player level, the creation cost, and a name
 * input. OnShow fills the level text and cost icon once, while Unity's per-frame Update keeps the
 * cost and "need" labels colored by whether the player can currently pay. Create sends the trimmed
 * name in a CreateGuildRequest. Close clears the input and hides the dialog. OnCreateGuild sends a
 * cancel-application request when the player's guild id is nonzero.
 */
using UnityEngine;
using ClientServerCommon;
using System.Collections.Generic;
using GameCore;


public class UIDlgCreateGuildTips : UIModule
{
    public UITextField searchInput;
    public UIButton createBtn;
    public UIButton closeBtn;
    public UIElemAssetIcon createCost;
    public SpriteText createCostCount;
    public SpriteText level;
    public SpriteText need;
    protected int affordCount = int.MaxValue;
    

    /// <summary>
    /// The colors are passed as strings into the localized color-tag format.
    /// </summary>
    private static Color TXT_NOT_DO = ColorTags.SoftRed;
    private static Color TXT_WHITYE = ColorTags.PureWhite;
    public override bool OnShow(_UILayer _layer, params object[] param)
    {
        if (!base.OnShow(_layer, param))
        {
            return false;
        }
        UpdateView();
        return true;
    }   


    private bool OnCreateGuild(object data)
    {
        if (SysLocalDataBase.LocalDataBase.LocalPlayer.GuildData.MiniInfo.GuildId != 0)
        {
            GameContext.RequestSender.Send(new GuildApplyCancelRequest());
        }

        // Returns true whether or not a request was sent.
        return true;
    }


    void UpdateView()
    {
        // Shows the player level at which the create-guild function opens.
        level.Text = LocalText.GetText("UIDlgCreateGuildTips_level", new object[] { ClientServerCommon.ConfigDatabase.DefaultCfg.LevelConfig.GetPlayerLevelByOpenFunciton(ClientService.FunctionOpen.CREATE_GUILD) });

        // Only the first configured cost is shown, so createCosts must have at least one entry.
        List<Cost> costs = ConfigDatabase.DefaultCfg.GuildConfig.createCosts;
        createCost.SetData(costs[0].id);
    }

    void Update()
    {
        // Running every frame lets the labels follow balance changes without any event hookup.
        SetNeedColor();
    }

    void SetNeedColor()
    {
        List<Cost> costs = ConfigDatabase.DefaultCfg.GuildConfig.createCosts;
        // A game-money cost is compared with GameMoney and a dollar cost with RealMoney. Any other
        // asset id only sets the need label.
        if (costs[0].id == (int)AssetID.GAME_MONEY)
        {
            // If the balance covers the cost, for example GameMoney 600 against a cost of 500, the
            // count shows "500" and the need text is white.
            if (SysLocalDataBase.LocalDataBase.LocalPlayer.GameMoney >= costs[0].count && !createCostCount.Text.Equals(costs[0].ToString()))
            {
                createCostCount.Text = costs[0].count.ToString();
                need.Text = LocalText.GetText("UIElemGuildTaskItem_TaskRequirementColor", new object[] { TXT_WHITYE.ToString(), LocalText.GetText("UIElemGuildTaskItem_Need") });
            }
            else
            {
                // If the balance is short, for example 300 against 500, both labels turn red. They
                // are rewritten only while the count text differs from the red string, so later
                // frames leave them unchanged.
                if (!createCostCount.Text.Equals(LocalText.GetText("UIElemGuildTaskItem_TaskRequirementColor", new object[] { TXT_NOT_DO.ToString(), costs[0].count })))
                {
                    need.Text = LocalText.GetText("UIElemGuildTaskItem_TaskRequirementColor", new object[] { TXT_NOT_DO.ToString(), LocalText.GetText("UIElemGuildTaskItem_Need") });
                    createCostCount.Text = LocalText.GetText("UIElemGuildTaskItem_TaskRequirementColor", new object[] { TXT_NOT_DO.ToString(), costs[0].count });                    
                }
            }
        }
        else if (costs[0].id == (int)AssetID.DOLLAR)
        {
            // Same logic as the game-money branch, using the RealMoney balance.
            if (SysLocalDataBase.LocalDataBase.LocalPlayer.RealMoney >= costs[0].count && !createCostCount.Text.Equals(costs[0].ToString()))
            {
                createCostCount.Text = costs[0].count.ToString();
                need.Text = LocalText.GetText("UIElemGuildTaskItem_TaskRequirementColor", new object[] { TXT_WHITYE.ToString(), LocalText.GetText("UIElemGuildTaskItem_Need") });
            }
            else
            {
                if (!createCostCount.Text.Equals(LocalText.GetText("UIElemGuildTaskItem_TaskRequirementColor", new object[] { TXT_NOT_DO.ToString(), costs[0].count })))
                {
                    need.Text = LocalText.GetText("UIElemGuildTaskItem_TaskRequirementColor", new object[] { TXT_NOT_DO.ToString(), LocalText.GetText("UIElemGuildTaskItem_Need") });
                    createCostCount.Text = LocalText.GetText("UIElemGuildTaskItem_TaskRequirementColor", new object[] { TXT_NOT_DO.ToString(), costs[0].count });
                }
            }
        }
        else
        {
            // The count label is left untouched for other cost types.
            need.Text = LocalText.GetText("UIElemGuildTaskItem_TaskRequirementColor", new object[] { LocalText.GetText("UIElemGuildTaskItem_Need") });
        }
    }


    void OnCreateClick(UIButton btn)
    {
        // Leading and trailing whitespace is trimmed, and no client-side name check is made before
        // sending.
        GameContext.RequestSender.Send(new CreateGuildRequest(searchInput.Text.Trim()));
    }

    void OnCloseClick(UIButton btn)
    {
        // Clearing the input means the next show starts with an empty name.
        searchInput.Text = string.Empty;
        HideSelf();
    }
}
