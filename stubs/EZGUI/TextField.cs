// Small working replacement of the UI control library: the text input field. A change of its text
// is handled as typing: the field takes focus (focus delegates), the new text passes the input
// validators, is stored, and the value-changed delegates run. Changes made by those delegates are
// stored as they are.
using UnityEngine;

public class UITextField : AutoSpriteControlBase
{
	public delegate string ValidationDelegate(UITextField field, string text, ref int insertion);
	public delegate void FocusDelegate(UITextField field);
	public delegate void ValueChangedDelegate(IUIObject obj);

	private ValidationDelegate validators;
	private FocusDelegate focusDelegates;
	private ValueChangedDelegate changeDelegates;
	private bool changing;
	public bool commitOnLostFocus;

	public override string Text
	{
		get { return base.Text; }
		set
		{
			if (changing)
			{
				base.Text = value;
				return;
			}
			changing = true;
			try
			{
				if (focusDelegates != null)
					focusDelegates(this);
				if (validators != null)
				{
					int insertion = (value ?? "").Length;
					foreach (ValidationDelegate v in validators.GetInvocationList())
						value = v(this, value, ref insertion);
				}
				base.Text = value;
				if (changeDelegates != null)
					changeDelegates(this);
			}
			finally
			{
				changing = false;
			}
		}
	}

	public void SetInputValidator(ValidationDelegate del) { validators = del; }
	public void AddInputValidator(ValidationDelegate del) { validators += del; }
	public void RemoveInputValidator(ValidationDelegate del) { validators -= del; }
	public void SetFocusDelegate(FocusDelegate del) { focusDelegates = del; }
	public void AddFocusDelegate(FocusDelegate del) { focusDelegates += del; }
	public void RemoveFocusDelegate(FocusDelegate del) { focusDelegates -= del; }
	public void AddValueChangedDelegate(ValueChangedDelegate del) { changeDelegates += del; }
	public void RemoveValueChangedDelegate(ValueChangedDelegate del) { changeDelegates -= del; }
}
