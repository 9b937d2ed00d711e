using macchinaio;
using Ucd;

partial class DetailPickerForm
{
    private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.ToolStrip toolStrip;
    private System.Windows.Forms.ToolStripButton btnConfirmar;
    private System.Windows.Forms.ToolStripButton btnCancelar;
    private lcdgv.LCGrid lcdgMain;
    private System.Windows.Forms.Panel pnlInfo;
    private System.Windows.Forms.Label lblTipoDoc;
    private System.Windows.Forms.PictureBox picInfo;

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
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DetailPickerForm));
        this.toolStrip = new System.Windows.Forms.ToolStrip();
        this.btnConfirmar = new System.Windows.Forms.ToolStripButton();
        this.btnCancelar = new System.Windows.Forms.ToolStripButton();
        this.lcdgMain = new lcdgv.LCGrid();
        this.pnlInfo = new System.Windows.Forms.Panel();
        this.lblTipoDoc = new System.Windows.Forms.Label();
        this.picInfo = new System.Windows.Forms.PictureBox();
        this.toolStrip.SuspendLayout();
        this.pnlInfo.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.picInfo)).BeginInit();
        this.SuspendLayout();
        // 
        // toolStrip
        // 
        this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnConfirmar,
            this.btnCancelar});
        this.toolStrip.Location = new System.Drawing.Point(0, 0);
        this.toolStrip.Name = PickerConstants.nmToolStrip;
        this.toolStrip.Size = new System.Drawing.Size(602, 25);
        this.toolStrip.TabIndex = 1;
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
        this.lcdgMain.Name = PickerConstants.nmLcdgTexto;
        this.lcdgMain.PrimaryGUIDKeyName = PickerConstants.idrecor;
        this.lcdgMain.SelectionGridColor = System.Drawing.Color.FromArgb(0, 32, 96);
        this.lcdgMain.Size = new System.Drawing.Size(602, 336);
        this.lcdgMain.TabIndex = 2;
        this.lcdgMain.UseClasicDataGridViewMouseWheel = false;
        this.lcdgMain.UseSimpleBackColor = false;
        this.lcdgMain.VisibleFullTextButton = true;
        this.lcdgMain.VisibleSearchColumnCaption = true;
        this.lcdgMain.ZebraGridColor = System.Drawing.Color.WhiteSmoke;
        // 
        // pnlInfo
        // 
        this.pnlInfo.BackColor = System.Drawing.Color.White;
        this.pnlInfo.Controls.Add(this.lblTipoDoc);
        this.pnlInfo.Controls.Add(this.picInfo);
        this.pnlInfo.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.pnlInfo.Location = new System.Drawing.Point(0, 361);
        this.pnlInfo.Name = PickerConstants.nmPnlInfo;
        this.pnlInfo.Size = new System.Drawing.Size(602, 40);
        this.pnlInfo.TabIndex = 3;
        // 
        // lblTipoDoc
        // 
        this.lblTipoDoc.Location = new System.Drawing.Point(25, 6);
        this.lblTipoDoc.Name = PickerConstants.nmLblTipoDoc;
        this.lblTipoDoc.Size = new System.Drawing.Size(574, 30);
        this.lblTipoDoc.TabIndex = 1;
        this.lblTipoDoc.Text = PickerConstants.txtLblTipoDoc;
        // 
        // picInfo
        // 
        this.picInfo.Image = ((System.Drawing.Image)(resources.GetObject(PickerConstants.resPicInfoImage)));
        this.picInfo.Location = new System.Drawing.Point(4, 4);
        this.picInfo.Name = PickerConstants.nmPicInfo;
        this.picInfo.Size = new System.Drawing.Size(16, 16);
        this.picInfo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
        this.picInfo.TabIndex = 0;
        this.picInfo.TabStop = false;
        // 
        // DetailPickerForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(602, 401);
        this.Controls.Add(this.lcdgMain);
        this.Controls.Add(this.pnlInfo);
        this.Controls.Add(this.toolStrip);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
        this.Icon = ((System.Drawing.Icon)(resources.GetObject(PickerConstants.resIcon)));
        this.KeyPreview = true;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = PickerConstants.nmDetailPickerForm;
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = PickerConstants.txtDetailPickerForm;
        this.Load += new System.EventHandler(this.DetailPickerForm_Load);
        this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DetailPickerForm_KeyDown);
        this.toolStrip.ResumeLayout(false);
        this.toolStrip.PerformLayout();
        this.pnlInfo.ResumeLayout(false);
        this.pnlInfo.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.picInfo)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
