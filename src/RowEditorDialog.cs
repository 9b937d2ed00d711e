/*
 * Modal form that edits the values held by a RowEditor. On load it copies the editor's values into
 * the controls, derives the unit text, the status text and colour, and whether tax is shown, then
 * sets which inputs are enabled. OK, or Enter, runs SaveValues, which checks the inputs against
 * the row and product and either reports the first failure or copies the inputs into the editor
 * and closes. Cancel, or Escape, closes without touching the editor.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

internal sealed class RowEditorDialog : Form
{
    /// <summary>
    /// True only while FormLoad fills the controls. Setting the import box raises CheckedChanged,
    /// and this flag keeps that from running UpdateEnabled before LoadValues calls it once at the
    /// end.
    /// </summary>
    private bool _loading;
    private IContainer components;
    private ToolStrip toolStrip1;
    private ToolStripButton _dialogOkButton;
    private ToolStripButton _dialogCancelButton;
    private Panel panel1;
    private SectionHeader headerLabel;
    private TextBox _name;
    private Label _nameLabel;
    private TextBox _note;
    private CheckBox _importCheckBox;
    private Label _quantityLabel;
    private Label _statusLabel;
    private DecimalBox _priceTextbox;
    private Label _priceLabel;
    private DecimalBox _quantityTextbox;
    private Label _status;
    private Label _unitLabel;
    private Label _taxLabel;
    private DecimalBox _taxTextbox;
    private RowEditor _editor;

    public RowEditorDialog()
    {
        this.InitializeComponent();
    }

    public RowEditor GetEditor()
    {
        return this._editor;
    }

    public void SetEditor(RowEditor value)
    {
        this._editor = value;
    }

    private void OkButtonClick(object sender, EventArgs e)
    {
        this.Accept();
    }

    /// <summary>
    /// Sets DialogResult only after SaveValues succeeds, which closes the modal form; when a check
    /// fails, the form stays open with the user's input intact.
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
        this._loading = true;
        this.LoadValues();
        this._loading = false;
    }

    private bool LoadValues()
    {
        bool flag = false;
        this._name.Text = this.GetEditor().GetName();
        this._quantityTextbox.SetValue(this.GetEditor().GetQuantity());
        // The unit text comes from the product's Prefix when its Verbose flag is set, and
        // otherwise from the reporter's session currency.
        this._unitLabel.Text = this.GetEditor().GetProduct().Verbose() ? this.GetEditor().GetProduct().Prefix() : this.GetEditor().GetReporter().SessionData().Currency();
        this._priceTextbox.SetValue(this.GetEditor().GetPrice());
        this._status.Text = this.GetEditor().GetStatus() == ItemStatus.aTransfer ? StringTable.amk(-438483776) : StringTable.amk(-438483725);
        this._status.ForeColor = this.GetEditor().GetStatus() == ItemStatus.aTransfer ? Color.OrangeRed : Color.Green;
        this._importCheckBox.Checked = this.GetEditor().GetImportMode() == ImportMode.ReadyToImport;
        this._note.Text = this.GetEditor().GetNote();
        this._taxTextbox.SetValue(this.GetEditor().GetTax());
        // The tax box and its label are shown only when the product's Bold flag is set. When
        // hidden, the loaded tax value is still validated and saved.
        this._taxTextbox.Visible = this.GetEditor().GetProduct().Bold();
        this._taxLabel.Visible = this._taxTextbox.Visible;
        this.UpdateEnabled();
        flag = true;
        return flag;
    }

    /// <summary>
    /// Checks run in order and stop at the first failure, which is shown through the reporter and
    /// returns false before any editor value changes.
    /// </summary>
    private bool SaveValues()
    {
        bool flag = false;
        if (string.IsNullOrEmpty(this._name.Text))
        {
            this.GetEditor().GetReporter().ShowError(StringTable.amk(-438483749));
            return flag;
        }
        if (this._priceTextbox.GetValue() <= 0M)
        {
            this.GetEditor().GetReporter().ShowError(StringTable.amk(-438483616));
            return flag;
        }
        // Zero tax is allowed, unlike price, which must be strictly above zero.
        if (this._taxTextbox.GetValue() < 0M)
        {
            this.GetEditor().GetReporter().ShowError(StringTable.amk(-438483653));
            return flag;
        }
        if ((this.GetEditor().GetStatus() == ItemStatus.aTransfer) && ProductRules.BindingHelper.RequiresMapping(this.GetEditor().GetProduct().Priority()))
        {
            this.GetEditor().GetReporter().ShowError(StringTable.amk(-438483483));
            return flag;
        }
        // The price cap applies only when status is aFalse, the row's boolean column is false, the
        // product kind is one of the four listed, and the row's field type is neither Manual nor
        // Calculated. With a cap of 10, a price of 12.5 is rejected and 10 passes, because the
        // test is strictly less than.
        if ((this.GetEditor().GetStatus() == ItemStatus.aFalse) && !(bool)this.GetEditor().GetRow()[StringTable.amk(-438478961)])
        {
            switch (this.GetEditor().GetProduct().Priority())
            {
                case ItemKind.Goods:
                case ItemKind.Service:
                case ItemKind.Material:
                case ItemKind.Package:
                    if ((FieldType)this.GetEditor().GetRow()[StringTable.amk(-438478901)] != FieldType.Manual
                        && (FieldType)this.GetEditor().GetRow()[StringTable.amk(-438478901)] != FieldType.Calculated
                        && (decimal)this.GetEditor().GetRow()[StringTable.amk(-438478943)] < this._priceTextbox.GetValue())
                    {
                        string format = StringTable.amk(-438483340);
                        string limit = this.GetEditor().GetRow()[StringTable.amk(-438478943)].ToString();
                        decimal price = this._priceTextbox.GetValue();
                        this.GetEditor().GetReporter().ShowError(string.Format(format, limit, price.ToString()));
                        return flag;
                    }
                    break;
            }
        }
        this.GetEditor().SetName(this._name.Text);
        this.GetEditor().SetQuantity(this._quantityTextbox.GetValue());
        this.GetEditor().SetPrice(this._priceTextbox.GetValue());
        // Status and note are not copied back from the form; status appears only as a label, and
        // the note box is read-only.
        this.GetEditor().SetImportMode(this._importCheckBox.Checked ? ImportMode.ReadyToImport : ImportMode.DoNotImport);
        this.GetEditor().SetTax(this._taxTextbox.GetValue());
        flag = true;
        return flag;
    }

    /// <summary>
    /// Unchecking import disables name, quantity, price and tax, but SaveValues still validates
    /// whatever values they hold.
    /// </summary>
    private void UpdateEnabled()
    {
        this._name.Enabled = this._importCheckBox.Checked;
        this._quantityTextbox.Enabled = this._importCheckBox.Checked;
        this._priceTextbox.Enabled = this._importCheckBox.Checked;
        this._taxTextbox.Enabled = this._importCheckBox.Checked;
    }

    private void FormKeyDown(object sender, KeyEventArgs e)
    {
        // KeyPreview lets the form see Enter and Escape before the focused control.
        if (e.KeyCode == Keys.Enter)
        {
            this._dialogOkButton.PerformClick();
        }
        if (e.KeyCode == Keys.Escape)
        {
            this._dialogCancelButton.PerformClick();
        }
    }

    private void ImportCheckedChanged(object sender, EventArgs e)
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

    /// <summary>
    /// Builds the form layout. The decimal constructors with 0x40000 and 0x30000 give zero with a
    /// scale of four and three, which matches the four and three decimal places set on the price
    /// and quantity boxes and on the tax box.
    /// </summary>
    private void InitializeComponent()
    {
        ComponentResourceManager resources = new ComponentResourceManager(typeof(RowEditorDialog));
        this.toolStrip1 = new ToolStrip();
        this._dialogOkButton = new ToolStripButton();
        this._dialogCancelButton = new ToolStripButton();
        this.panel1 = new Panel();
        this._unitLabel = new Label();
        this._status = new Label();
        this._statusLabel = new Label();
        this._priceTextbox = new DecimalBox();
        this._priceLabel = new Label();
        this._quantityTextbox = new DecimalBox();
        this._quantityLabel = new Label();
        this._importCheckBox = new CheckBox();
        this._note = new TextBox();
        this._nameLabel = new Label();
        this._name = new TextBox();
        this.headerLabel = new SectionHeader();
        this._taxTextbox = new DecimalBox();
        this._taxLabel = new Label();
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
        this.panel1.Controls.Add(this._taxLabel);
        this.panel1.Controls.Add(this._taxTextbox);
        this.panel1.Controls.Add(this._unitLabel);
        this.panel1.Controls.Add(this._status);
        this.panel1.Controls.Add(this._statusLabel);
        this.panel1.Controls.Add(this._priceTextbox);
        this.panel1.Controls.Add(this._priceLabel);
        this.panel1.Controls.Add(this._quantityTextbox);
        this.panel1.Controls.Add(this._quantityLabel);
        this.panel1.Controls.Add(this._importCheckBox);
        this.panel1.Controls.Add(this._note);
        this.panel1.Controls.Add(this._nameLabel);
        this.panel1.Controls.Add(this._name);
        this.panel1.Controls.Add(this.headerLabel);
        this.panel1.Dock = DockStyle.Fill;
        this.panel1.Location = new Point(0, 0x19);
        this.panel1.Name = StringTable.amk(-438496219);
        this.panel1.Size = new Size(430, 0xf5);
        this.panel1.TabIndex = 1;
        this._unitLabel.AutoSize = true;
        this._unitLabel.Location = new Point(0xb8, 0x34);
        this._unitLabel.Name = StringTable.amk(-438483293);
        this._unitLabel.Size = new Size(13, 13);
        this._unitLabel.TabIndex = 15;
        this._unitLabel.Text = StringTable.amk(-438496018);
        this._status.AutoSize = true;
        this._status.Font = new Font(StringTable.amk(-438496916), 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0xee);
        this._status.ForeColor = Color.Black;
        this._status.Location = new Point(0x51, 0x4b);
        this._status.Name = StringTable.amk(-438483265);
        this._status.Size = new Size(15, 13);
        this._status.TabIndex = 13;
        this._status.Text = StringTable.amk(-438496018);
        this._statusLabel.AutoSize = true;
        this._statusLabel.Location = new Point(15, 0x4b);
        this._statusLabel.Name = StringTable.amk(-438486527);
        this._statusLabel.Size = new Size(64, 13);
        this._statusLabel.TabIndex = 11;
        this._statusLabel.Text = StringTable.amk(-438483306);
        this._priceTextbox.SetAutoSelect(true);
        this._priceTextbox.SetDecimalPlaces(4);
        this._priceTextbox.SetDisplayFormat(StringTable.amk(-438497004));
        this._priceTextbox.SetEditFormat(StringTable.amk(-438496996));
        this._priceTextbox.SetValue(new decimal(new int[] { 0, 0, 0, 0x40000 }));
        this._priceTextbox.Location = new Point(0x13e, 0x31);
        this._priceTextbox.SetMaxText(StringTable.amk(-438492630));
        this._priceTextbox.SetMinText(StringTable.amk(-438483083));
        this._priceTextbox.Name = StringTable.amk(-438483136);
        this._priceTextbox.SetResetValue(new decimal(new int[] { 0, 0, 0, 0x40000 }));
        this._priceTextbox.Size = new Size(100, 20);
        this._priceTextbox.TabIndex = 10;
        this._priceTextbox.Text = StringTable.amk(-438483117);
        this._priceTextbox.TextAlign = HorizontalAlignment.Right;
        this._priceLabel.AutoSize = true;
        this._priceLabel.Location = new Point(0x105, 0x34);
        this._priceLabel.Name = StringTable.amk(-438483162);
        this._priceLabel.Size = new Size(0x36, 13);
        this._priceLabel.TabIndex = 9;
        this._priceLabel.Text = StringTable.amk(-438500435);
        this._quantityTextbox.SetAutoSelect(true);
        this._quantityTextbox.SetDecimalPlaces(4);
        this._quantityTextbox.SetDisplayFormat(StringTable.amk(-438497004));
        this._quantityTextbox.SetEditFormat(StringTable.amk(-438496996));
        this._quantityTextbox.SetValue(new decimal(new int[] { 0, 0, 0, 0x40000 }));
        this._quantityTextbox.Location = new Point(0x51, 0x31);
        this._quantityTextbox.SetMaxText(StringTable.amk(-438492630));
        this._quantityTextbox.SetMinText(StringTable.amk(-438483083));
        this._quantityTextbox.Name = StringTable.amk(-438483147);
        this._quantityTextbox.SetResetValue(new decimal(new int[] { 0, 0, 0, 0x40000 }));
        this._quantityTextbox.Size = new Size(100, 20);
        this._quantityTextbox.TabIndex = 8;
        this._quantityTextbox.Text = StringTable.amk(-438483117);
        this._quantityTextbox.TextAlign = HorizontalAlignment.Right;
        this._quantityLabel.AutoSize = true;
        this._quantityLabel.Location = new Point(13, 0x34);
        this._quantityLabel.Name = StringTable.amk(-438498007);
        this._quantityLabel.Size = new Size(0x41, 13);
        this._quantityLabel.TabIndex = 7;
        this._quantityLabel.Text = StringTable.amk(-438500416);
        this._importCheckBox.AutoSize = true;
        this._importCheckBox.Location = new Point(12, 0xdb);
        this._importCheckBox.Name = StringTable.amk(-438483141);
        this._importCheckBox.Size = new Size(0x88, 0x11);
        this._importCheckBox.TabIndex = 6;
        this._importCheckBox.Text = StringTable.amk(-438483190);
        this._importCheckBox.UseVisualStyleBackColor = true;
        this._importCheckBox.CheckedChanged += new EventHandler(this.ImportCheckedChanged);
        this._note.Location = new Point(12, 0x6f);
        this._note.MaxLength = 50;
        this._note.Multiline = true;
        this._note.Name = StringTable.amk(-438483007);
        this._note.ReadOnly = true;
        this._note.Size = new Size(0x196, 0x61);
        this._note.TabIndex = 5;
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
        this._taxTextbox.SetAutoSelect(true);
        this._taxTextbox.SetDecimalPlaces(3);
        this._taxTextbox.SetDisplayFormat(StringTable.amk(-438497004));
        this._taxTextbox.SetEditFormat(StringTable.amk(-438496996));
        this._taxTextbox.SetValue(new decimal(new int[] { 0, 0, 0, 0x30000 }));
        this._taxTextbox.Location = new Point(0x13e, 0x47);
        this._taxTextbox.SetMaxText(StringTable.amk(-438492630));
        this._taxTextbox.SetMinText(StringTable.amk(-438483083));
        this._taxTextbox.Name = StringTable.amk(-438483021);
        this._taxTextbox.SetResetValue(new decimal(new int[] { 0, 0, 0, 0x30000 }));
        this._taxTextbox.Size = new Size(100, 20);
        this._taxTextbox.TabIndex = 0x10;
        this._taxTextbox.Text = StringTable.amk(-438483059);
        this._taxTextbox.TextAlign = HorizontalAlignment.Right;
        this._taxLabel.AutoSize = true;
        this._taxLabel.Location = new Point(0x107, 0x4a);
        this._taxLabel.Name = StringTable.amk(-438483055);
        this._taxLabel.Size = new Size(0x34, 13);
        this._taxLabel.TabIndex = 0x11;
        this._taxLabel.Text = StringTable.amk(-438500329);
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
