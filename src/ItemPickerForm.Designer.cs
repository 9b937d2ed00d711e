using macchinaio;
using Ucd;

partial class ItemPickerForm
{
    private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.ToolStrip toolStrip;
    private System.Windows.Forms.ToolStripButton btnConfirmar;
    private System.Windows.Forms.ToolStripButton btnCancelar;
    private lcdgv.LCGrid lcdgMain;

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ItemPickerForm));
        this.toolStrip = new System.Windows.Forms.ToolStrip();
        this.btnConfirmar = new System.Windows.Forms.ToolStripButton();
        this.btnCancelar = new System.Windows.Forms.ToolStripButton();
        this.lcdgMain = new lcdgv.LCGrid();
        this.toolStrip.SuspendLayout();
        this.SuspendLayout();
        // 
        // toolStrip
        // 
        this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnConfirmar,
            this.btnCancelar});
        this.toolStrip.Location = new System.Drawing.Point(0, 0);
        this.toolStrip.Name = PickerConstants.nmToolStrip;
        this.toolStrip.Size = new System.Drawing.Size(453, 25);
        this.toolStrip.TabIndex = 0;
        this.toolStrip.Text = PickerConstants.nmToolStrip;
        // 
        // btnConfirmar
        // 
        this.btnConfirmar.Image = ((System.Drawing.Image)(resources.GetObject(PickerConstants.resBtnConfirmarImage)));
        this.btnConfirmar.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.btnConfirmar.Name = PickerConstants.nmBtnConfirmar;
        this.btnConfirmar.Size = new System.Drawing.Size(43, 22);
        this.btnConfirmar.Text = PickerConstants.txtConfirmar;
        this.btnConfirmar.Click += new System.EventHandler(this.PropbtConfirmarClick);
        // 
        // btnCancelar
        // 
        this.btnCancelar.Image = ((System.Drawing.Image)(resources.GetObject(PickerConstants.resBtnCancelarImage)));
        this.btnCancelar.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.btnCancelar.Name = PickerConstants.nmBtnCancelar;
        this.btnCancelar.Size = new System.Drawing.Size(51, 22);
        this.btnCancelar.Text = PickerConstants.txtCancelar;
        this.btnCancelar.Click += new System.EventHandler(this.PropbtCancelarClick);
        // 
        // lcdgMain
        // 
        this.lcdgMain.AllowInsertKeyForSelectRows = false;
        this.lcdgMain.AllowRowHeaderClickForSelectRows = true;
        this.lcdgMain.AllowSearch = true;
        this.lcdgMain.AllowSelectRows = false;
        this.lcdgMain.AllowSortColumns = true;
        this.lcdgMain.AllowSpaceBarKeyForSelectRows = false;
        this.lcdgMain.CustomBackColorSelection = System.Drawing.SystemColors.AppWorkspace;
        this.lcdgMain.Dock = System.Windows.Forms.DockStyle.Fill;
        this.lcdgMain.FullRowGridColor = System.Drawing.Color.FromArgb(176, 196, 222);
        this.lcdgMain.FullText = false;
        this.lcdgMain.InterlockingSignal = null;
        this.lcdgMain.Location = new System.Drawing.Point(0, 25);
        this.lcdgMain.Name = PickerConstants.nmLcdgMain;
        this.lcdgMain.PrimaryGUIDKeyName = PickerConstants.idrecor;
        this.lcdgMain.SelectionGridColor = System.Drawing.Color.FromArgb(0, 32, 96);
        this.lcdgMain.Size = new System.Drawing.Size(453, 281);
        this.lcdgMain.TabIndex = 1;
        this.lcdgMain.UseClasicDataGridViewMouseWheel = false;
        this.lcdgMain.UseSimpleBackColor = false;
        this.lcdgMain.VisibleFullTextButton = true;
        this.lcdgMain.VisibleSearchColumnCaption = true;
        this.lcdgMain.ZebraGridColor = System.Drawing.Color.WhiteSmoke;
        // 
        // ItemPickerForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(453, 306);
        this.Controls.Add(this.lcdgMain);
        this.Controls.Add(this.toolStrip);
        this.Icon = ((System.Drawing.Icon)(resources.GetObject(PickerConstants.resIcon)));
        this.KeyPreview = true;
        this.MinimizeBox = false;
        this.Name = PickerConstants.nmItemPickerForm;
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = PickerConstants.txtItemPickerForm;
        this.Load += new System.EventHandler(this.ItemPickerForm_Load);
        this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ItemPickerForm_KeyDown);
        this.toolStrip.ResumeLayout(false);
        this.toolStrip.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
