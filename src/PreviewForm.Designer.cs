partial class PreviewForm
{
    private System.ComponentModel.IContainer components = null;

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
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PreviewForm));
        this.tsMain = new System.Windows.Forms.ToolStrip();
        this.tbtnCancel = new System.Windows.Forms.ToolStripButton();
        this.tbtnAdministratorOpenPath = new System.Windows.Forms.ToolStripButton();
        this.pnlHeader = new System.Windows.Forms.Panel();
        this.lblMessage = new System.Windows.Forms.Label();
        this.lblTitle = new System.Windows.Forms.Label();
        this.picIcon = new System.Windows.Forms.PictureBox();
        this.wbMain = new System.Windows.Forms.WebBrowser();
        this.tsMain.SuspendLayout();
        this.pnlHeader.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.picIcon)).BeginInit();
        this.SuspendLayout();
        // 
        // tsMain
        // 
        this.tsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.tbtnCancel,
        this.tbtnAdministratorOpenPath});
        this.tsMain.Location = new System.Drawing.Point(0, 0);
        this.tsMain.Name = "tsMain";
        this.tsMain.Size = new System.Drawing.Size(656, 25);
        this.tsMain.TabIndex = 0;
        this.tsMain.Text = "tsMain";
        // 
        // tbtnCancel
        // 
        this.tbtnCancel.Image = ((System.Drawing.Image)(resources.GetObject("tbtnCancel.Image")));
        this.tbtnCancel.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.tbtnCancel.Name = "tbtnCancel";
        this.tbtnCancel.Size = new System.Drawing.Size(57, 22);
        this.tbtnCancel.Text = "Изход";
        this.tbtnCancel.Click += new System.EventHandler(this.tbtnCancel_Click);
        // 
        // tbtnAdministratorOpenPath
        // 
        this.tbtnAdministratorOpenPath.Image = ((System.Drawing.Image)(resources.GetObject("tbtnAdministratorOpenPath.Image")));
        this.tbtnAdministratorOpenPath.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.tbtnAdministratorOpenPath.Name = "tbtnAdministratorOpenPath";
        this.tbtnAdministratorOpenPath.Size = new System.Drawing.Size(268, 22);
        this.tbtnAdministratorOpenPath.Text = "Отваряне на файла от изпълнението";
        this.tbtnAdministratorOpenPath.Click += new System.EventHandler(this.tbtnAdministratorOpenPath_Click);
        // 
        // pnlHeader
        // 
        this.pnlHeader.Controls.Add(this.lblMessage);
        this.pnlHeader.Controls.Add(this.lblTitle);
        this.pnlHeader.Controls.Add(this.picIcon);
        this.pnlHeader.Dock = System.Windows.Forms.DockStyle.Top;
        this.pnlHeader.Location = new System.Drawing.Point(0, 25);
        this.pnlHeader.Name = "pnlHeader";
        this.pnlHeader.Size = new System.Drawing.Size(656, 66);
        this.pnlHeader.TabIndex = 1;
        // 
        // lblMessage
        // 
        this.lblMessage.AutoSize = true;
        this.lblMessage.Location = new System.Drawing.Point(68, 40);
        this.lblMessage.Name = "lblMessage";
        this.lblMessage.Size = new System.Drawing.Size(13, 13);
        this.lblMessage.TabIndex = 2;
        this.lblMessage.Text = "-";
        // 
        // lblTitle
        // 
        this.lblTitle.AutoSize = true;
        this.lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        this.lblTitle.ForeColor = System.Drawing.Color.SteelBlue;
        this.lblTitle.Location = new System.Drawing.Point(68, 12);
        this.lblTitle.Name = "lblTitle";
        this.lblTitle.Size = new System.Drawing.Size(15, 13);
        this.lblTitle.TabIndex = 1;
        this.lblTitle.Text = "-";
        // 
        // picIcon
        // 
        this.picIcon.Image = ((System.Drawing.Image)(resources.GetObject("picIcon.Image")));
        this.picIcon.Location = new System.Drawing.Point(12, 8);
        this.picIcon.Name = "picIcon";
        this.picIcon.Size = new System.Drawing.Size(48, 48);
        this.picIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
        this.picIcon.TabIndex = 0;
        this.picIcon.TabStop = false;
        // 
        // wbMain
        // 
        this.wbMain.Dock = System.Windows.Forms.DockStyle.Fill;
        this.wbMain.Location = new System.Drawing.Point(0, 91);
        this.wbMain.MinimumSize = new System.Drawing.Size(20, 20);
        this.wbMain.Name = "wbMain";
        this.wbMain.Size = new System.Drawing.Size(656, 340);
        this.wbMain.TabIndex = 4;
        // 
        // PreviewForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(656, 431);
        this.Controls.Add(this.wbMain);
        this.Controls.Add(this.pnlHeader);
        this.Controls.Add(this.tsMain);
        this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
        this.KeyPreview = true;
        this.MinimizeBox = false;
        this.Name = "PreviewForm";
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = "Преглед на резултата";
        this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
        this.Load += new System.EventHandler(this.PreviewForm_Load);
        this.tsMain.ResumeLayout(false);
        this.tsMain.PerformLayout();
        this.pnlHeader.ResumeLayout(false);
        this.pnlHeader.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.picIcon)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    private System.Windows.Forms.ToolStrip tsMain;
    private System.Windows.Forms.ToolStripButton tbtnCancel;
    private System.Windows.Forms.ToolStripButton tbtnAdministratorOpenPath;
    private System.Windows.Forms.Panel pnlHeader;
    private System.Windows.Forms.Label lblMessage;
    private System.Windows.Forms.Label lblTitle;
    private System.Windows.Forms.PictureBox picIcon;
    private System.Windows.Forms.WebBrowser wbMain;
}
