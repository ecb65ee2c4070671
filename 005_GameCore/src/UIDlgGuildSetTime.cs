/*
 * Lets the guild set the hour and minute at which tomorrow's combat protection time ends. The hour
 * and minute fields are capped at 23 and 59 while typing, and each committed value is copied into
 * a two-digit label. OK parses those labels and sends SetCombatTimeRequest. OnShow fills the
 * labels from the stored end time, and OnSetTimeSuccess, called from outside, confirms and closes
 * the dialog.
 */
using WeldaNix;
using ClientServerCommon;
using ClientServerCommon.Missions;
using WeldaNix.ClientClass;
using System;
using GameCore;


public class UIDlgGuildSetTime : UIModule
{
    public UITextField inputTimeHour;
    public UITextField inputTimeMinute;
    public SpriteText inputTimeHourText;
    public SpriteText inputTimeMinuteText;

    public override bool Initialize()
    {
        if (!base.Initialize()) return false;
        inputTimeHour.SetInputValidator(InputTextHourValdator);
        inputTimeMinute.SetInputValidator(InputTextMinuteValidator);

        // Focus clears a field. An empty commit then makes OnTextFieldLostFocus restore the stored
        // time in the label.
        inputTimeHour.SetFocusDelegate(OnTextFieldClear);
        inputTimeMinute.SetFocusDelegate(OnTextFieldClear);
        inputTimeHour.AddValueChangedDelegate(OnTextFieldLostFocus);
        inputTimeMinute.AddValueChangedDelegate(OnTextFieldLostFocus);

        inputTimeHour.commitOnLostFocus = true;
        inputTimeMinute.commitOnLostFocus = true;
        return true;
    }
    public override bool OnShow(_UILayer layer, params object[] args)
    {
        if (!base.OnShow(layer, args)) return false;
        // The stored end time is turned into text and then into a DateTime in server time; only
        // its hour and minute are used.
        DateTime time1 = SysLocalDataBase.LocalDataBase.ServerTime.ToDateTime(LocalText.TimeToString(SysLocalDataBase.LocalDataBase.LocalPlayer.GuildData.GuildInfo.GuildCombatData.TomorrowInvinceTimeEnd));
        // Only the display labels are filled; the input fields keep their own text.
        TextFieldChanged(time1.Hour, time1.Minute);
        return true;
    }

    public void OnSetTimeSuccess()
    {
        SysUIEnv.UIManager.ShowUIModule(typeof(UIPnlTipFlow), LocalText.GetText("UIPnlGuildCombatTab_SetTimeSuccess"));
        HideSelf();
    }

    public override void Uninit()
    {
        inputTimeHour.RemoveInputValidator(InputTextHourValdator);
        inputTimeMinute.RemoveInputValidator(InputTextMinuteValidator);
        inputTimeHour.RemoveFocusDelegate(OnTextFieldClear);
        inputTimeMinute.RemoveFocusDelegate(OnTextFieldClear);
        inputTimeHour.RemoveValueChangedDelegate(OnTextFieldLostFocus);
        inputTimeMinute.RemoveValueChangedDelegate(OnTextFieldLostFocus);
        base.Uninit();
    }

    private void OnTextFieldClear(UITextField textField)
    {
        textField.Text = string.Empty;
    }
    /// <summary>
    /// Valid text goes to its display label; on invalid text the label reverts to the stored
    /// protection time.
    /// </summary>
    private void OnTextFieldLostFocus(IUIObject param)
    {
        UITextField textField = (UITextField)param;
        int outputNum = 0;
        if (!int.TryParse(textField.Text, out outputNum))//重置输入框文本，重置结果显示框文本
        {
            DateTime time = SysLocalDataBase.LocalDataBase.ServerTime.ToDateTime(LocalText.TimeToString(SysLocalDataBase.LocalDataBase.LocalPlayer.GuildData.GuildInfo.GuildCombatData.TomorrowInvinceTimeEnd));
            // The field is compared by reference to decide which label to update.
            if (textField.Equals(inputTimeHour))
            {
                inputTimeHourText.Text = time.Hour.ToString("D2");
            }
            else
            {
                inputTimeMinuteText.Text = time.Minute.ToString("D2");
            }
        }
        else if (textField.Equals(inputTimeHour))
            inputTimeHourText.Text = outputNum.ToString("D2");
        else
            inputTimeMinuteText.Text = outputNum.ToString("D2");
    }

    private void TextFieldChanged(int timehour, int timeminute)
    {
        inputTimeHourText.Text = timehour.ToString("D2");
        inputTimeMinuteText.Text = timeminute.ToString("D2");
    }
    /// <summary>
    /// A result of -2 empties the field, -1 keeps the current text so a non-numeric key is
    /// rejected, and any other value is shown; for example, typing 30 gives 23.
    /// </summary>
    private string InputTextHourValdator(UITextField textField, string text, ref int cursorPos)
    {
        int value = InputTextValidatorCore(text, 23);
        switch (value)
        {
            case -2:
                return string.Empty;
            case -1:
                return textField.Text;
        }
        return value.ToString();
    }
    private string InputTextMinuteValidator(UITextField textField, string text, ref int cursorPos)
    {
        int value = InputTextValidatorCore(text, 59);
        switch (value)
        {
            case -2:
                return string.Empty;
            case -1:
                return textField.Text;
        }
        return value.ToString();
    }
    /// <summary>
    /// Empty text returns -2 and non-numeric text returns -1; otherwise values at or above maxValue
    /// become maxValue. For example, 75 in the minute field becomes 59.
    /// </summary>
    private int InputTextValidatorCore(string text, int maxValue)
    {
        if (string.IsNullOrEmpty(text))
            return -2;
        int value = 0;
        if (!int.TryParse(text, out value))
            return -1;
        if (value >= maxValue)
            return maxValue;
        return value;
    }

    void OnOKClick(UIButton btn)
    {
        // The values are read from the labels, which are only ever set from formatted integers,
        // not from the input fields. The dialog stays open until OnSetTimeSuccess.
        GameContext.RequestSender.Send(new SetCombatTimeRequest(int.Parse(inputTimeHourText.Text), int.Parse(inputTimeMinuteText.Text)));
    }
    void OnCancelClick(UIButton btn)
    {
        HideSelf();
    }
}
