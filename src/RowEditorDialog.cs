using System;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

/// <summary>
/// Modal dialog for one RowEditor; SetEditor must be called before it loads, because FormLoad reads
/// every value from that editor.
/// </summary>
internal sealed class RowEditorDialog : Form
{
    private bool _loading;
    private IContainer components;
    private ToolStrip toolStrip1;
    private ToolStripButton _dialogOkButton;
    private ToolStripButton _dialogCancelButton;
    private Panel panel1;
    private SectionHeader headerLabel;
    private TextBox _name;
    private Label _nameLabel;
    private TextBox _remarks;
    private CheckBox _doubleConfirmedCheckBox;
    private Label _rateLabel;
    private Label _banknameLabel;
    private DecimalBox _institutionCodeTextbox;
    private Label _institutionCodeLabel;
    private DecimalBox _exchangeRateTextbox;
    private Label _bankName;
    private Label _currencyCode;
    private Label _currencyCodeLabel;
    private DecimalBox _amount;
    private RowEditor _connectedControlRow;

    public RowEditorDialog()
    {
        this.InitializeComponent();
    }

    public RowEditor GetEditor()
    {
        return this._connectedControlRow;
    }

    public void SetEditor(RowEditor value)
    {
        this._connectedControlRow = value;
    }

    private void OkButtonClick(object sender, EventArgs e)
    {
        this.Accept();
    }

    /// <summary>
    /// The dialog stays open when validation fails, so the user can correct the entry that was
    /// reported.
    /// </summary>
    private void Accept()
    {
        if (!this.SaveValues())
        {
            return;
        }
        this.DialogResult = DialogResult.OK;
    }

    private void CancelButtonClick(object sender, EventArgs e)
    {
        this.Cancel();
    }

    private void Cancel()
    {
        this.DialogResult = DialogResult.Cancel;
    }

    private void FormLoad(object sender, EventArgs e)
    {
        // Setting the check box during loading raises CheckedChanged; the flag stops that handler
        // from running before all values are in place.
        this._loading = true;
        this.LoadValues();
        this._loading = false;
    }

    private bool LoadValues()
    {
        bool flag = false;
        this._name.Text = this.GetEditor().GetName();
        this._exchangeRateTextbox.SetValue(this.GetEditor().GetQuantity());
        // The unit shown next to the quantity comes from the product when its Verbose() is true,
        // otherwise from the configuration.
        this._currencyCode.Text = this.GetEditor().GetProduct().Verbose() ? this.GetEditor().GetProduct().Prefix() : this.GetEditor().GetReporter().SessionData().Currency();
        this._institutionCodeTextbox.SetValue(this.GetEditor().GetPrice());
        this._bankName.Text = this.GetEditor().GetStatus() == ItemStatus.aTransfer ? StringTable.amk(-438483776) : StringTable.amk(-438483725);
        this._bankName.ForeColor = this.GetEditor().GetStatus() == ItemStatus.aTransfer ? Color.OrangeRed : Color.Green;
        this._doubleConfirmedCheckBox.Checked = this.GetEditor().GetImportMode() == ImportMode.ReadyToImport;
        this._remarks.Text = this.GetEditor().GetNote();
        this._amount.SetValue(this.GetEditor().GetTax());
        // The tax box and its label are shown only when the product's Bold() is true; a hidden box
        // still supplies its value on save.
        this._amount.Visible = this.GetEditor().GetProduct().Bold();
        this._currencyCodeLabel.Visible = this._amount.Visible;
        this.UpdateEnabled();
        flag = true;
        return flag;
    }

    /// <summary>
    /// Returns false at the first failing rule after reporting it; the editor is updated only after
    /// all rules pass.
    /// </summary>
    private bool SaveValues()
    {
        bool flag = false;
        if (string.IsNullOrEmpty(this._name.Text))
        {
            this.GetEditor().GetReporter().ShowError(StringTable.amk(-438483749));
            return flag;
        }
        // Price must be strictly positive, while tax may be zero but not negative.
        if (this._institutionCodeTextbox.GetValue() <= 0M)
        {
            this.GetEditor().GetReporter().ShowError(StringTable.amk(-438483616));
            return flag;
        }
        if (this._amount.GetValue() < 0M)
        {
            this.GetEditor().GetReporter().ShowError(StringTable.amk(-438483653));
            return flag;
        }
        if ((this.GetEditor().GetStatus() == ItemStatus.aTransfer) && ProductRules.BindingHelper.RequiresMapping(this.GetEditor().GetProduct().Priority()))
        {
            this.GetEditor().GetReporter().ShowError(StringTable.amk(-438483483));
            return flag;
        }
        // Only applies to items with status aFalse whose boolean flag column is false.
        if ((this.GetEditor().GetStatus() == ItemStatus.aFalse) && !(bool)this.GetEditor().GetRow()[StringTable.amk(-438478961)])
        {
            switch (this.GetEditor().GetProduct().Priority())
            {
                case ItemKind.Goods:
                case ItemKind.Service:
                case ItemKind.Material:
                case ItemKind.Package:
                    // For these four kinds, a price above the row's limit column is rejected
                    // unless the field type is Manual or Calculated; a price equal to the limit
                    // passes.
                    if ((FieldType)this.GetEditor().GetRow()[StringTable.amk(-438478901)] != FieldType.Manual
                        && (FieldType)this.GetEditor().GetRow()[StringTable.amk(-438478901)] != FieldType.Calculated
                        && (decimal)this.GetEditor().GetRow()[StringTable.amk(-438478943)] < this._institutionCodeTextbox.GetValue())
                    {
                        string format = StringTable.amk(-438483340);
                        string limit = this.GetEditor().GetRow()[StringTable.amk(-438478943)].ToString();
                        decimal price = this._institutionCodeTextbox.GetValue();
                        this.GetEditor().GetReporter().ShowError(string.Format(format, limit, price.ToString()));
                        return flag;
                    }
                    break;
            }
        }
        this.GetEditor().SetName(this._name.Text);
        this.GetEditor().SetQuantity(this._exchangeRateTextbox.GetValue());
        this.GetEditor().SetPrice(this._institutionCodeTextbox.GetValue());
        // Unchecking the box marks the row DoNotImport even though the other fields are still
        // saved.
        this.GetEditor().SetImportMode(this._doubleConfirmedCheckBox.Checked ? ImportMode.ReadyToImport : ImportMode.DoNotImport);
        this.GetEditor().SetTax(this._amount.GetValue());
        flag = true;
        return flag;
    }

    /// <summary>
    /// Editable fields follow the import check box; the note box is read-only regardless.
    /// </summary>
    private void UpdateEnabled()
    {
        this._name.Enabled = this._doubleConfirmedCheckBox.Checked;
        this._exchangeRateTextbox.Enabled = this._doubleConfirmedCheckBox.Checked;
        this._institutionCodeTextbox.Enabled = this._doubleConfirmedCheckBox.Checked;
        this._amount.Enabled = this._doubleConfirmedCheckBox.Checked;
    }

    private void FormKeyDown(object sender, KeyEventArgs e)
    {
        KeyEventArgs args = e;

        // Key value 13 is Enter and 0x1b is Escape; KeyPreview lets the form see them before the
        // focused control.
        if (args.KeyValue == 13)
        {
            this._dialogOkButton.PerformClick();
        }
        if (e.KeyValue == 0x1b)
        {
            this._dialogCancelButton.PerformClick();
        }
    }

    private void DoubleConfirmedCheckedChanged(object sender, EventArgs e)
    {
        if (!this._loading)
        {
            this.UpdateEnabled();
        }
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (this.components != null))
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        ComponentResourceManager resources = new ComponentResourceManager(typeof(RowEditorDialog));
        this.toolStrip1 = new ToolStrip();
        this._dialogOkButton = new ToolStripButton();
        this._dialogCancelButton = new ToolStripButton();
        this.panel1 = new Panel();
        this._currencyCode = new Label();
        this._bankName = new Label();
        this._banknameLabel = new Label();
        this._institutionCodeTextbox = new DecimalBox();
        this._institutionCodeLabel = new Label();
        this._exchangeRateTextbox = new DecimalBox();
        this._rateLabel = new Label();
        this._doubleConfirmedCheckBox = new CheckBox();
        this._remarks = new TextBox();
        this._nameLabel = new Label();
        this._name = new TextBox();
        this.headerLabel = new SectionHeader();
        this._amount = new DecimalBox();
        this._currencyCodeLabel = new Label();
        this.toolStrip1.SuspendLayout();
        this.panel1.SuspendLayout();
        base.SuspendLayout();
        this.toolStrip1.Items.AddRange(new ToolStripItem[] { this._dialogOkButton, this._dialogCancelButton });
        this.toolStrip1.Location = new Point(0, 0);
        this.toolStrip1.Name = StringTable.amk(-438494227);
        this.toolStrip1.Size = new Size(430, 0x19);
        this.toolStrip1.TabIndex = 0;
        this.toolStrip1.Text = StringTable.amk(-438494224);
        this._dialogOkButton.Image = (Image)resources.GetObject(StringTable.amk(-438494269));
        this._dialogOkButton.ImageTransparentColor = Color.Magenta;
        this._dialogOkButton.Name = StringTable.amk(-438494243);
        this._dialogOkButton.Size = new Size(0x2b, 0x16);
        this._dialogOkButton.Text = StringTable.amk(-438494303);
        this._dialogOkButton.Click += new EventHandler(this.OkButtonClick);
        this._dialogCancelButton.Image = (Image)resources.GetObject(StringTable.amk(-438494296));
        this._dialogCancelButton.ImageTransparentColor = Color.Magenta;
        this._dialogCancelButton.Name = StringTable.amk(-438494330);
        this._dialogCancelButton.Size = new Size(0x3e, 0x16);
        this._dialogCancelButton.Text = StringTable.amk(-438494314);
        this._dialogCancelButton.Click += new EventHandler(this.CancelButtonClick);
        this.panel1.Controls.Add(this._currencyCodeLabel);
        this.panel1.Controls.Add(this._amount);
        this.panel1.Controls.Add(this._currencyCode);
        this.panel1.Controls.Add(this._bankName);
        this.panel1.Controls.Add(this._banknameLabel);
        this.panel1.Controls.Add(this._institutionCodeTextbox);
        this.panel1.Controls.Add(this._institutionCodeLabel);
        this.panel1.Controls.Add(this._exchangeRateTextbox);
        this.panel1.Controls.Add(this._rateLabel);
        this.panel1.Controls.Add(this._doubleConfirmedCheckBox);
        this.panel1.Controls.Add(this._remarks);
        this.panel1.Controls.Add(this._nameLabel);
        this.panel1.Controls.Add(this._name);
        this.panel1.Controls.Add(this.headerLabel);
        this.panel1.Dock = DockStyle.Fill;
        this.panel1.Location = new Point(0, 0x19);
        this.panel1.Name = StringTable.amk(-438496219);
        this.panel1.Size = new Size(430, 0xf5);
        this.panel1.TabIndex = 1;
        this._currencyCode.AutoSize = true;
        this._currencyCode.Location = new Point(0xb8, 0x34);
        this._currencyCode.Name = StringTable.amk(-438483293);
        this._currencyCode.Size = new Size(13, 13);
        this._currencyCode.TabIndex = 15;
        this._currencyCode.Text = StringTable.amk(-438496018);
        this._bankName.AutoSize = true;
        this._bankName.Font = new Font(StringTable.amk(-438496916), 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0xee);
        this._bankName.ForeColor = Color.Black;
        this._bankName.Location = new Point(0x51, 0x4b);
        this._bankName.Name = StringTable.amk(-438483265);
        this._bankName.Size = new Size(15, 13);
        this._bankName.TabIndex = 13;
        this._bankName.Text = StringTable.amk(-438496018);
        this._banknameLabel.AutoSize = true;
        this._banknameLabel.Location = new Point(15, 0x4b);
        this._banknameLabel.Name = StringTable.amk(-438486527);
        this._banknameLabel.Size = new Size(64, 13);
        this._banknameLabel.TabIndex = 11;
        this._banknameLabel.Text = StringTable.amk(-438483306);
        this._institutionCodeTextbox.SetAutoSelect(true);
        this._institutionCodeTextbox.SetDecimalPlaces(4);
        this._institutionCodeTextbox.SetDisplayFormat(StringTable.amk(-438497004));
        this._institutionCodeTextbox.SetEditFormat(StringTable.amk(-438496996));
        this._institutionCodeTextbox.SetValue(new decimal(new int[] { 0, 0, 0, 0x40000 }));
        this._institutionCodeTextbox.Location = new Point(0x13e, 0x31);
        this._institutionCodeTextbox.SetMaxText(StringTable.amk(-438492630));
        this._institutionCodeTextbox.SetMinText(StringTable.amk(-438483083));
        this._institutionCodeTextbox.Name = StringTable.amk(-438483136);
        this._institutionCodeTextbox.SetResetValue(new decimal(new int[] { 0, 0, 0, 0x40000 }));
        this._institutionCodeTextbox.Size = new Size(100, 20);
        this._institutionCodeTextbox.TabIndex = 10;
        this._institutionCodeTextbox.Text = StringTable.amk(-438483117);
        this._institutionCodeTextbox.TextAlign = HorizontalAlignment.Right;
        this._institutionCodeLabel.AutoSize = true;
        this._institutionCodeLabel.Location = new Point(0x105, 0x34);
        this._institutionCodeLabel.Name = StringTable.amk(-438483162);
        this._institutionCodeLabel.Size = new Size(0x36, 13);
        this._institutionCodeLabel.TabIndex = 9;
        this._institutionCodeLabel.Text = StringTable.amk(-438500435);
        this._exchangeRateTextbox.SetAutoSelect(true);
        this._exchangeRateTextbox.SetDecimalPlaces(4);
        this._exchangeRateTextbox.SetDisplayFormat(StringTable.amk(-438497004));
        this._exchangeRateTextbox.SetEditFormat(StringTable.amk(-438496996));
        this._exchangeRateTextbox.SetValue(new decimal(new int[] { 0, 0, 0, 0x40000 }));
        this._exchangeRateTextbox.Location = new Point(0x51, 0x31);
        this._exchangeRateTextbox.SetMaxText(StringTable.amk(-438492630));
        this._exchangeRateTextbox.SetMinText(StringTable.amk(-438483083));
        this._exchangeRateTextbox.Name = StringTable.amk(-438483147);
        this._exchangeRateTextbox.SetResetValue(new decimal(new int[] { 0, 0, 0, 0x40000 }));
        this._exchangeRateTextbox.Size = new Size(100, 20);
        this._exchangeRateTextbox.TabIndex = 8;
        this._exchangeRateTextbox.Text = StringTable.amk(-438483117);
        this._exchangeRateTextbox.TextAlign = HorizontalAlignment.Right;
        this._rateLabel.AutoSize = true;
        this._rateLabel.Location = new Point(13, 0x34);
        this._rateLabel.Name = StringTable.amk(-438498007);
        this._rateLabel.Size = new Size(0x41, 13);
        this._rateLabel.TabIndex = 7;
        this._rateLabel.Text = StringTable.amk(-438500416);
        this._doubleConfirmedCheckBox.AutoSize = true;
        this._doubleConfirmedCheckBox.Location = new Point(12, 0xdb);
        this._doubleConfirmedCheckBox.Name = StringTable.amk(-438483141);
        this._doubleConfirmedCheckBox.Size = new Size(0x88, 0x11);
        this._doubleConfirmedCheckBox.TabIndex = 6;
        this._doubleConfirmedCheckBox.Text = StringTable.amk(-438483190);
        this._doubleConfirmedCheckBox.UseVisualStyleBackColor = true;
        this._doubleConfirmedCheckBox.CheckedChanged += new EventHandler(this.DoubleConfirmedCheckedChanged);
        this._remarks.Location = new Point(12, 0x6f);
        this._remarks.MaxLength = 50;
        this._remarks.Multiline = true;
        this._remarks.Name = StringTable.amk(-438483007);
        this._remarks.ReadOnly = true;
        this._remarks.Size = new Size(0x196, 0x61);
        this._remarks.TabIndex = 5;
        this._nameLabel.AutoSize = true;
        this._nameLabel.Location = new Point(0x2d, 30);
        this._nameLabel.Name = StringTable.amk(-438497929);
        this._nameLabel.Size = new Size(0x21, 13);
        this._nameLabel.TabIndex = 4;
        this._nameLabel.Text = StringTable.amk(-438500356);
        this._name.Location = new Point(0x51, 0x1b);
        this._name.MaxLength = 50;
        this._name.Name = StringTable.amk(-438482990);
        this._name.Size = new Size(0x151, 20);
        this._name.TabIndex = 3;
        this.headerLabel.BackColor = Color.Transparent;
        this.headerLabel.SetLineColor(Color.SteelBlue);
        this.headerLabel.ForeColor = Color.SteelBlue;
        this.headerLabel.Location = new Point(8, 8);
        this.headerLabel.Margin = new Padding(3, 0, 3, 0);
        this.headerLabel.Name = StringTable.amk(-438492101);
        this.headerLabel.Size = new Size(410, 0x10);
        this.headerLabel.TabIndex = 2;
        this.headerLabel.TabStop = false;
        this.headerLabel.Text = StringTable.amk(-438483040);
        this.headerLabel.SetCollapsible(false);
        this._amount.SetAutoSelect(true);
        this._amount.SetDecimalPlaces(3);
        this._amount.SetDisplayFormat(StringTable.amk(-438497004));
        this._amount.SetEditFormat(StringTable.amk(-438496996));
        this._amount.SetValue(new decimal(new int[] { 0, 0, 0, 0x30000 }));
        this._amount.Location = new Point(0x13e, 0x47);
        this._amount.SetMaxText(StringTable.amk(-438492630));
        this._amount.SetMinText(StringTable.amk(-438483083));
        this._amount.Name = StringTable.amk(-438483021);
        this._amount.SetResetValue(new decimal(new int[] { 0, 0, 0, 0x30000 }));
        this._amount.Size = new Size(100, 20);
        this._amount.TabIndex = 0x10;
        this._amount.Text = StringTable.amk(-438483059);
        this._amount.TextAlign = HorizontalAlignment.Right;
        this._currencyCodeLabel.AutoSize = true;
        this._currencyCodeLabel.Location = new Point(0x107, 0x4a);
        this._currencyCodeLabel.Name = StringTable.amk(-438483055);
        this._currencyCodeLabel.Size = new Size(0x34, 13);
        this._currencyCodeLabel.TabIndex = 0x11;
        this._currencyCodeLabel.Text = StringTable.amk(-438500329);
        base.AutoScaleDimensions = new SizeF(6f, 13f);
        base.AutoScaleMode = AutoScaleMode.Font;
        this.ClientSize = new Size(430, 270);
        base.Controls.Add(this.panel1);
        base.Controls.Add(this.toolStrip1);
        base.FormBorderStyle = FormBorderStyle.FixedSingle;
        base.Icon = (Icon)resources.GetObject(StringTable.amk(-438496015));
        base.KeyPreview = true;
        base.MaximizeBox = false;
        base.MinimizeBox = false;
        base.Name = StringTable.amk(-438482840);
        base.ShowInTaskbar = false;
        base.StartPosition = FormStartPosition.CenterParent;
        this.Text = StringTable.amk(-438482877);
        base.Load += new EventHandler(this.FormLoad);
        base.KeyDown += new KeyEventHandler(this.FormKeyDown);
        this.toolStrip1.ResumeLayout(false);
        this.toolStrip1.PerformLayout();
        this.panel1.ResumeLayout(false);
        this.panel1.PerformLayout();
        base.ResumeLayout(false);
        base.PerformLayout();
    }
}
