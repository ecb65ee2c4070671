/*
 * Lets the player split the guild's total money among guild roles as an amount per member. Four
 * parallel slots tie each text field to a role id, its member count and its chosen amount.
 * Initialize hooks the fields and loads role ids from config. OnShow loads member counts and
 * redraws. Each edit passes through InputTextValidator into InputTextValidatorCore, which caps the
 * amount so that the sum of amount times members never exceeds the guild's money. OK then sends
 * the non-zero slots to the server.
 */
using WeldaNix;
using ClientServerCommon;
using System.Collections.Generic;
using ClientServerCommon.Missions;
using WeldaNix.ClientClass;
using UnityEngine;
using GameCore;

public class UIDlgGuildFoodDistribution : UIModule
{
    public UITextField[] textFoodNum;
    public SpriteText[] textGuildPos;
    public SpriteText[] textRoleNum;
    public SpriteText textTotalFood;
    public SpriteText textdivFood;
    public SpriteText textRestFood;
    
    /// <summary>
    /// Slot i of these arrays matches textFoodNum[i], textGuildPos[i] and textRoleNum[i]; roleIds
    /// holds config role ids, roleNums member counts, and foodNums the amount per member.
    /// </summary>
    private int[] roleIds = new int[4];
    private int[] roleNums = new int[4];
    private int[] foodNums = new int[4];
    private int maxFoodNum=999999;

	public override bool Initialize()
    {
        if (!base.Initialize()) return false;
        for (int i = 0; i != textFoodNum.Length; ++i)//输入框的回调 
        {
            // The slot index is stored on the field so the validator and change handler can find
            // the matching foodNums entry.
            textFoodNum[i].Data = i;
            textFoodNum[i].AddInputValidator(InputTextValidator);
            // Focusing a field clears it so the player types a fresh number; the emptied text is
            // handled by the validator and the change handler.
            textFoodNum[i].AddFocusDelegate(OnTextFieldClear);
            textFoodNum[i].AddValueChangedDelegate(OnTextFieldTextChanged);
            textFoodNum[i].commitOnLostFocus = true;
        }
        // Slots follow the order of the roles in config; RefreshUI later finds each role's name
        // again by id.
        List<ClientServerCommon.GuildConfig.Role> guildRoleCfg = ConfigDatabase.DefaultCfg.GuildConfig.guildRoleConfig.roles;
        for (int i = 0; i < guildRoleCfg.Count;++i )
        {
            this.roleIds[i] = guildRoleCfg[i].id;
            this.roleNums[i] = 0;
            this.foodNums[i] = 0;
        }
        return true;
    }

    public override bool OnShow(_UILayer layer, params object[] args)
    {
        if (!base.OnShow(layer, args)) return false;
        // With fewer than two arguments, or lists of the wrong type, the dialog shows its previous
        // values without redrawing.
        if (args.Length < 2) return true;
        // args[0] holds role ids and args[1] holds the member counts at the same index.
        List<int> guildRoleRemain = args[0] as List<int>;
        List<int> guildRoleNumRemain = args[1] as List<int>;

        if ((guildRoleRemain == null) || (guildRoleNumRemain == null)) return true;

        //初始化显示，只做复制赋值
        for (int i = 0; i < roleNums.Length; ++i)
        {
            // Counts are zeroed first, so a role missing from the lists shows zero members and can
            // receive nothing.
            roleNums[i] = 0;
            foodNums[i] = 0;
        }
        for (int i = 0; i < roleIds.Length; ++i)
        {
            for (int n = 0; n < guildRoleRemain.Count; ++n)
            {
                // If an id appears more than once, the last matching count wins.
                if (this.roleIds[i] == guildRoleRemain[n])
                {
                    this.roleNums[i] = guildRoleNumRemain[n];
                }
            }
        }
        RefreshUI();
        return true;
    }
    public override void Uninit()
    {

        for (int i = 0; i != textFoodNum.Length; ++i)//输入框的回调 
        {
            textFoodNum[i].RemoveInputValidator(InputTextValidator);
            textFoodNum[i].RemoveFocusDelegate(OnTextFieldClear);
            textFoodNum[i].RemoveValueChangedDelegate(OnTextFieldTextChanged);
            textFoodNum[i].commitOnLostFocus = false;
        }
        base.Uninit();
    }

    /// <summary>
    /// Maps the core result to field text: -2 gives an empty field, -1 keeps the current text so a
    /// non-numeric key is rejected, and any other value shows the capped number.
    /// </summary>
    private string InputTextValidator(UITextField textField, string text, ref int cursorPos)
    {
        int data = (int)textField.Data;
        int value = InputTextValidatorCore(text, maxFoodNum, data);
        switch (value)
        {
            case -2:
                return string.Empty;
            case -1:
                return textField.Text;
        }

        return value.ToString();
    }
    private void OnTextFieldClear(UITextField textField)
    {
        textField.Text = string.Empty;
    }
    private void OnTextFieldTextChanged(IUIObject param)
    {
        // A committed text that is not an integer, such as an empty field after focus, is reset to
        // "0" and the slot's amount is cleared.
        UITextField textfield = (UITextField)param;
        int intNum = 0;
        if (int.TryParse(textfield.Text, out intNum) == false)//输入错误
        {
            textfield.Text = "0";
            this.foodNums[(int)textfield.Data] = 0;
        }
    }
    /// <summary>
    /// Returns -2 for empty text, -1 for non-numeric text, or else the capped amount, which it also
    /// stores in foodNums[index] before refreshing the totals.
    /// </summary>
    private int InputTextValidatorCore(string text, int maxValue, int index)
    {
        if (string.IsNullOrEmpty(text))
        {
            this.foodNums[index] = 0;
            return -2;
        }

        int value = 0;
        if (!int.TryParse(text, out value))
            return -1;

        long totalGuildMoney = SysLocalDataBase.LocalDataBase.LocalPlayer.GuildData.GuildInfo.TotalGuildMoney;

        //以防重复投入同一职位而发放
        int tempAllFood=0;
        // Only the other slots are summed, so retyping a slot replaces its earlier amount instead
        // of adding to it.
        for (int i = 0; i < foodNums.Length; ++i)
        {
            if (i != index)
            {
                tempAllFood += foodNums[i] * roleNums[i];
            }
        }

        int tempMaxFood;
        if (roleNums[index] != 0)
        {
            // The per-member cap is the money left divided by this role's members. Example: total
            // 1000, other slots 400, 3 members gives 600/3 = 200, so a typed 250 becomes 200. The
            // long division already drops the remainder.
            tempMaxFood = Mathf.FloorToInt((totalGuildMoney - tempAllFood) / roleNums[index]);
            if (value > tempMaxFood)
            {
                value = tempMaxFood;
            }
        }
        else
        {
            // A role with no members cannot receive anything, so its amount is forced to 0.
            value = 0;
        }

        // Clamp the result into the range 0 to maxValue before it is stored.
        if (value >= maxValue)
            value = maxValue;

        // This also catches negative input and a negative cap when the other slots already exceed
        // the total.
        if (value <= 0)
            value = 0;

        // The clamped value is stored and refreshes the totals.
        foodNums[index] = value;
        RefreshBottomFoodText();
        return value;
    }
    /// <summary>
    /// Shows the guild's total, the sum of amount times members over all slots, and the total minus
    /// that sum.
    /// </summary>
    private void RefreshBottomFoodText()
    {
        long totalGuildMoney = SysLocalDataBase.LocalDataBase.LocalPlayer.GuildData.GuildInfo.TotalGuildMoney;
        int allFood = 0;
        for (int i = 0; i < foodNums.Length; ++i)
        {
            allFood += foodNums[i] * roleNums[i];
        }
        textTotalFood.Text = LocalText.GetText("UIDlgGuildFoodDistribution_TotalFood", totalGuildMoney);
        textdivFood.Text = LocalText.GetText("UIDlgGuildFoodDistribution_DivFood", allFood);
        textRestFood.Text = LocalText.GetText("UIDlgGuildFoodDistribution_RestFood", totalGuildMoney - allFood);
    }
    private void RefreshUI()
    {
        for (int i = 0; i < roleIds.Length; ++i)
        {
            // The role name comes from config by the slot's role id.
            textGuildPos[i].Text = LocalText.GetText("UIDlgGuildFoodDistribution_Pos",
                ConfigDatabase.DefaultCfg.GuildConfig.guildRoleConfig.GetGuildRoleById(roleIds[i]).name);
            textRoleNum[i].Text = LocalText.GetText("UIDlgGuildFoodDistribution_RoleNum",roleNums[i]);
            textFoodNum[i].Text = foodNums[i].ToString();
        }
        RefreshBottomFoodText();
    }

    public void Distribute()
    {
        // Sends the request without any slot data and closes the dialog.
        GameContext.RequestSender.Send(new DistributeFoodRequest());
        HideSelf();
    }

    void OnCloseClick(UIButton btn)
    {
        HideSelf();
    }
    void OnCancelClick(UIButton btn)
    {
        HideSelf();
    }
    void OnOKClick(UIButton btn)
    {
        List<int> roles = new List<int>();
        // This local list hides the foodNums field, so the stored amounts are read below through
        // this.foodNums.
        List<int> foodNums = new List<int>();
        for (int i = 0; i != roleIds.Length; ++i)
        {
            int value = 0;
            // The field text only decides whether a slot is included; the amount sent is the
            // validated value in this.foodNums.
            if (!int.TryParse(textFoodNum[i].Text, out value))
            {
                value = 0;
            }
            if (value != 0)
            {
                roles.Add(roleIds[i]);
                foodNums.Add(this.foodNums[i]);
            }
        }
        // If every slot is zero, nothing is sent and the dialog stays open.
        if (roles.Count <= 0)
        {
            return;
        }
        // The dialog is not hidden here after sending.
        GameContext.RequestSender.Send(new SubmitFoodDistributionRequest(roles, foodNums));
    }
}
