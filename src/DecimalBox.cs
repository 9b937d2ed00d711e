using System;
using System.Globalization;
using System.Windows.Forms;

/// <summary>
/// A text box holding one decimal value. It shows the value with the display format while it has
/// no focus and with the edit format while it has. Only text the user types changes the value:
/// it is read when the box is left or GetValue is called, rounded to the decimal places and kept
/// within the minimum and maximum; text that is no number gives the reset value. Text set by code
/// (the designer's Text) leaves the value alone.
/// </summary>
internal class DecimalBox : TextBox
{
    private bool autoSelect;

    private int decimalPlaces;

    private string displayFormat;

    private string editFormat;

    private decimal value;

    private string maxText;

    private string minText;

    private decimal resetValue;

    // True while this box writes its own text, so that writing is not taken for typing.
    private bool writing;

    // True when the user changed the text since the value was last shown.
    private bool edited;

    /// <summary>
    /// Selects the whole text when the box is entered.
    /// </summary>
    public void SetAutoSelect(bool value)
    {
        this.autoSelect = value;
    }

    public void SetDecimalPlaces(int value)
    {
        this.decimalPlaces = Math.Max(0, Math.Min(28, value));
        ShowValue(this.Focused);
    }

    public void SetDisplayFormat(string value)
    {
        this.displayFormat = value;
        ShowValue(this.Focused);
    }

    public void SetEditFormat(string value)
    {
        this.editFormat = value;
        ShowValue(this.Focused);
    }

    public void SetValue(decimal value)
    {
        this.value = value;
        ShowValue(this.Focused);
    }

    /// <summary>
    /// The largest value the user may type, as invariant text; text that is no number sets no limit.
    /// </summary>
    public void SetMaxText(string value)
    {
        this.maxText = value;
    }

    /// <summary>
    /// The smallest value the user may type, as invariant text; text that is no number sets no limit.
    /// </summary>
    public void SetMinText(string value)
    {
        this.minText = value;
    }

    /// <summary>
    /// The value taken when the typed text is empty or no number.
    /// </summary>
    public void SetResetValue(decimal value)
    {
        this.resetValue = value;
    }

    public decimal GetValue()
    {
        ReadText();
        return this.value;
    }

    protected override void OnCreateControl()
    {
        base.OnCreateControl();
        ShowValue(this.Focused);
    }

    protected override void OnTextChanged(EventArgs e)
    {
        if (!this.writing && this.Focused)
        {
            this.edited = true;
        }
        base.OnTextChanged(e);
    }

    protected override void OnEnter(EventArgs e)
    {
        base.OnEnter(e);
        ShowValue(true);
        if (this.autoSelect && this.IsHandleCreated)
        {
            // Deferred, or the mouse click that entered the box would place the caret again.
            BeginInvoke(new MethodInvoker(SelectAll));
        }
    }

    protected override void OnLeave(EventArgs e)
    {
        ReadText();
        base.OnLeave(e);
        ShowValue(false);
    }

    private void ReadText()
    {
        if (!this.edited)
        {
            return;
        }
        this.edited = false;
        decimal parsed;
        if (!decimal.TryParse(this.Text, NumberStyles.Number, CultureInfo.CurrentCulture, out parsed))
        {
            this.value = this.resetValue;
            return;
        }
        parsed = Math.Round(parsed, this.decimalPlaces, MidpointRounding.AwayFromZero);
        decimal limit;
        if (decimal.TryParse(this.maxText, NumberStyles.Number, CultureInfo.InvariantCulture, out limit) && parsed > limit)
        {
            parsed = limit;
        }
        if (decimal.TryParse(this.minText, NumberStyles.Number, CultureInfo.InvariantCulture, out limit) && parsed < limit)
        {
            parsed = limit;
        }
        this.value = parsed;
    }

    /// <summary>
    /// Writes the value with the edit format while editing, else with the display format. A format
    /// that .NET rejects, or none, shows the value as a plain number with the decimal places.
    /// </summary>
    private void ShowValue(bool editing)
    {
        string format = editing ? this.editFormat : this.displayFormat;
        decimal shown = Math.Round(this.value, this.decimalPlaces, MidpointRounding.AwayFromZero);
        string text;
        try
        {
            text = shown.ToString(string.IsNullOrEmpty(format) ? "N" + this.decimalPlaces : format, CultureInfo.CurrentCulture);
        }
        catch (FormatException)
        {
            text = shown.ToString("N" + this.decimalPlaces, CultureInfo.CurrentCulture);
        }
        this.writing = true;
        this.Text = text;
        this.writing = false;
        this.edited = false;
    }
}
