using System;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// A text box with an optional button at its right, used for paths and picked values. The button
/// calls the handlers given to AddButtonClick with this control as sender; the button stays usable
/// when the text is read-only, so a value can still be picked.
/// </summary>
internal class PathTextBox : UserControl
{
    private readonly TextBox textBox = new TextBox();

    private readonly Button button = new Button();

    private readonly ToolTip toolTip = new ToolTip();

    private EventHandler buttonClick;

    public PathTextBox()
    {
        this.textBox.Dock = DockStyle.Fill;
        this.button.Dock = DockStyle.Right;
        this.button.Width = 24;
        this.button.TabStop = false;
        this.button.UseVisualStyleBackColor = true;
        this.button.Click += new EventHandler(OnButtonClick);
        this.button.Paint += new PaintEventHandler(OnButtonPaint);
        // The text box is added first so that it fills the width the docked button leaves.
        this.Controls.Add(this.textBox);
        this.Controls.Add(this.button);
    }

    public void SetText(string value)
    {
        this.textBox.Text = value;
    }

    public string GetText()
    {
        return this.textBox.Text;
    }

    public void SetReadOnly(bool value)
    {
        this.textBox.ReadOnly = value;
    }

    public void SetMaxLength(int value)
    {
        this.textBox.MaxLength = value;
    }

    public void SetShowButton(bool value)
    {
        this.button.Visible = value;
    }

    /// <summary>
    /// Without an image (null) the button shows three dots instead.
    /// </summary>
    public void SetButtonImage(Image value)
    {
        this.button.Image = value;
        this.button.Invalidate();
    }

    /// <summary>
    /// Null or empty text removes the tool tip.
    /// </summary>
    public void SetToolTipText(string value)
    {
        this.toolTip.SetToolTip(this.textBox, value);
        this.toolTip.SetToolTip(this.button, value);
    }

    public void AddButtonClick(EventHandler handler)
    {
        this.buttonClick += handler;
    }

    private void OnButtonClick(object sender, EventArgs e)
    {
        if (this.buttonClick != null)
        {
            this.buttonClick(this, e);
        }
    }

    /// <summary>
    /// The dots are drawn here rather than set as the button's text, which Mono does not draw on a
    /// button only 20 pixels high.
    /// </summary>
    private void OnButtonPaint(object sender, PaintEventArgs e)
    {
        if (this.button.Image == null)
        {
            TextRenderer.DrawText(e.Graphics, "...", this.button.Font, this.button.ClientRectangle, this.button.ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            this.toolTip.Dispose();
        }
        base.Dispose(disposing);
    }
}
