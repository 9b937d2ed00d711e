/*
 * Lets the user pick one row from the importer's Files() data shown in a grid, then passes a
 * column value from that row to the importer through SetFolder and closes with OK. Cancel closes
 * with Cancel instead. The caller must set the importer through Objeto(value) before the form
 * loads, because Load reads its Files and Config. The Accept button is enabled only while the
 * binding source holds rows, and Enter and Escape trigger the same actions as the toolbar buttons.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using PluginBase;

internal sealed class ImportDialog : Form
{
    private BindingSource bsDgwData;
    private System.ComponentModel.IContainer components;
    private ToolStrip tsrMainToolStrip;
    private ToolStripButton tsbAceptarForm;
    private ToolStripButton tsbCancelarForm;
    private Panel pnlFormFooter;
    private Label lblFormFooter;
    private PictureBox picFormFooter;
    private LinkLabel lnkClickDobleFooter;
    private lcdgv.LCGrid lcgDataGrid;

    /// <summary>
    /// Shared importer that every action reads from; if it is still null at Load, the first call on
    /// it throws.
    /// </summary>
    FileImporter objeto_;
    public FileImporter Objeto() { return objeto_; }
    public void Objeto(FileImporter value) { objeto_ = value; }

    public ImportDialog()
    {
        InitializeComponent();
    }


    private void ImportDialog_Load(object sender, EventArgs e)
    {
        CreacionObjetosControlesDatos();
    }

    /// <summary>
    /// Runs once, from Load. The binding source must be created before the last call, because that
    /// call reads its Count.
    /// </summary>
    private void CreacionObjetosControlesDatos()
    {
        lcgDataGrid.InterlockingSignal = "kdbengid";

        lcgDataGrid.AddColumn(StringTable.Get(-438492019), "Implementador", true, 410);


        // Column 0 is the column added just above; Fill makes it span the grid's width.
        lcgDataGrid.dgwMain.Columns[0].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;


        lcgDataGrid.dgwMain.CellMouseDoubleClick += new DataGridViewCellMouseEventHandler(dgwMain_CellMouseDoubleClick);
        lcgDataGrid.ScrollDataChanged += new System.EventHandler(lcgDataGrid_ScrollDataChanged);


        bsDgwData = new BindingSource();
        // Accept casts Current to DataRowView, so Files() must yield rows viewed that way, as a
        // DataTable does.
        bsDgwData.DataSource = Objeto().Files();
        lcgDataGrid.dgwMain.DataSource = bsDgwData;

        lnkClickDobleFooter.Text = Objeto().Config().NombreUsuario();

        MostrarBotonesImplementadorMultilote();
    }


    private void dgwMain_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
    {
        // Row index -1 is the column header, which has no record to select.
        if (e.RowIndex == -1) return;
        Accion_tsbAceptarForm();
    }

    #region ScrollDataChanged
    private void lcgDataGrid_ScrollDataChanged(object sender, EventArgs e)
    {
        MostrarBotonesImplementadorMultilote();
    }

    private void MostrarBotonesImplementadorMultilote()
    {
        // With zero rows Current is null, so Accept stays disabled and the cast in accept is never
        // reached.
        bool ExistenRegistros = bsDgwData.Count > 0;

        tsbAceptarForm.Enabled = ExistenRegistros;
    }
    #endregion

    #region Eventos de la barra de menu principal
    private void tsbAceptarForm_Click(object sender, EventArgs e)
    {
        Accion_tsbAceptarForm();
    }

    private void Accion_tsbAceptarForm()
    {
        // Hands back the full path of the current row's file, while the grid shows its name. Runs
        // only when a row exists.
        Objeto().SetFolder(((DataRowView)bsDgwData.Current).Row[StringTable.Get(-438480715)].ToString());
        // For a form shown modally, setting DialogResult closes it and hands OK to the caller.
        this.DialogResult = DialogResult.OK;
    }

    private void tsbCancelarForm_Click(object sender, EventArgs e)
    {
        Accion_tsbCancelarForm();
    }

    private void Accion_tsbCancelarForm()
    {
        //Cierra la busqueda de forma default
        this.DialogResult = DialogResult.Cancel;
    }

    #endregion

    private void ImportDialog_KeyDown(object sender, KeyEventArgs e)
    {
        // KeyPreview lets the form see these keys before its child controls do.
        if (e.KeyCode == Keys.Enter)
        {
            tsbAceptarForm.PerformClick();
        }
        if (e.KeyCode == Keys.Escape)
        {
            tsbCancelarForm.PerformClick();
        }            
    
    }

    private void lnkClickDobleFooter_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
        Accion_lnkClickDobleFooter();
    }

    private void Accion_lnkClickDobleFooter()
    {
        // The dialog stays open while the configuration form is shown.
        Objeto().Config().MostrarFormularioCargaRapida();
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Puts Accept before Cancel on the toolbar and wires the Load and KeyDown handlers that the
    /// rest of the class depends on.
    /// </summary>
    private void InitializeComponent()
    {
        System.Windows.Forms.ToolStripItem[] t1 = new System.Windows.Forms.ToolStripItem[2];
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImportDialog));
        tsrMainToolStrip = new System.Windows.Forms.ToolStrip();
        tsbAceptarForm = new System.Windows.Forms.ToolStripButton();
        tsbCancelarForm = new System.Windows.Forms.ToolStripButton();
        pnlFormFooter = new System.Windows.Forms.Panel();
        lblFormFooter = new System.Windows.Forms.Label();
        picFormFooter = new System.Windows.Forms.PictureBox();
        lcgDataGrid = new lcdgv.LCGrid();
        lnkClickDobleFooter = new System.Windows.Forms.LinkLabel();
        tsrMainToolStrip.SuspendLayout();
        pnlFormFooter.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(picFormFooter)).BeginInit();
        SuspendLayout();
        // 
        // tsrMainToolStrip
        // 
        System.Windows.Forms.ToolStripItemCollection tsrMiembros = tsrMainToolStrip.Items;
        t1[0] = tsbAceptarForm;
        t1[1] = tsbCancelarForm;
        tsrMiembros.AddRange(t1);
        tsrMainToolStrip.Location = new System.Drawing.Point(0, 0);
        tsrMainToolStrip.Name = "kdbengu9nt";
        tsrMainToolStrip.Size = new System.Drawing.Size(651, 25);
        tsrMainToolStrip.TabIndex = 1;
        tsrMainToolStrip.Text = "kdbenglt5";
        // 
        // tsbAceptarForm
        // 
        tsbAceptarForm.Image = ((System.Drawing.Image)(resources.GetObject("tsbAceptarForm.Image")));
        tsbAceptarForm.ImageTransparentColor = System.Drawing.Color.Magenta;
        tsbAceptarForm.Name = "kdbengenz";
        tsbAceptarForm.Size = new System.Drawing.Size(106, 22);
        tsbAceptarForm.Text = "Seleccionar";
        tsbAceptarForm.Click += new System.EventHandler(tsbAceptarForm_Click);
        // 
        // tsbCancelarForm
        // 
        tsbCancelarForm.Image = ((System.Drawing.Image)(resources.GetObject("tsbCancelarForm.Image")));
        tsbCancelarForm.ImageTransparentColor = System.Drawing.Color.Magenta;
        tsbCancelarForm.Name = "kdbengkr1";
        tsbCancelarForm.Size = new System.Drawing.Size(51, 22);
        tsbCancelarForm.Text = "Salir";
        tsbCancelarForm.Click += new System.EventHandler(tsbCancelarForm_Click);
        // 
        // pnlFormFooter
        // 
        pnlFormFooter.BackColor = System.Drawing.Color.White;
        pnlFormFooter.Controls.Add(lnkClickDobleFooter);
        pnlFormFooter.Controls.Add(lblFormFooter);
        pnlFormFooter.Controls.Add(picFormFooter);
        pnlFormFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
        pnlFormFooter.Location = new System.Drawing.Point(0, 406);
        pnlFormFooter.Name = "kdbengbon";
        pnlFormFooter.Size = new System.Drawing.Size(651, 26);
        pnlFormFooter.TabIndex = 3;
        // 
        // lblFormFooter
        // 
        lblFormFooter.AutoSize = true;
        lblFormFooter.Location = new System.Drawing.Point(25, 6);
        lblFormFooter.Name = "kdbengztq";
        lblFormFooter.Size = new System.Drawing.Size(319, 13);
        lblFormFooter.TabIndex = 1;
        lblFormFooter.Text = "Estos son los registros que se encontraron con su solicitud de busqueda.";
        // 
        // picFormFooter
        // 
        picFormFooter.Image = ((System.Drawing.Image)(resources.GetObject("picFormFooter.Image")));
        picFormFooter.Location = new System.Drawing.Point(4, 4);
        picFormFooter.Name = "kdbengrfv";
        picFormFooter.Size = new System.Drawing.Size(16, 16);
        picFormFooter.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
        picFormFooter.TabIndex = 0;
        picFormFooter.TabStop = false;
        // 
        // lcgDataGrid
        // 
        lcgDataGrid.AllowInsertKeyForSelectRows = false;
        lcgDataGrid.AllowRowHeaderClickForSelectRows = true;
        lcgDataGrid.AllowSearch = true;
        lcgDataGrid.AllowSelectColumns = true;
        lcgDataGrid.AllowSelectRows = false;
        lcgDataGrid.AllowSortColumns = true;
        lcgDataGrid.AllowSpaceBarKeyForSelectRows = false;
        lcgDataGrid.CustomBackColorSelection = System.Drawing.SystemColors.AppWorkspace;
        lcgDataGrid.Dock = System.Windows.Forms.DockStyle.Fill;
        lcgDataGrid.FullRowGridColor = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(196)))), ((int)(((byte)(222)))));
        lcgDataGrid.FullText = false;
        lcgDataGrid.InterlockingSignal = null;
        lcgDataGrid.Location = new System.Drawing.Point(0, 25);
        lcgDataGrid.Name = "kdbengeoa";
        lcgDataGrid.PrimaryGUIDKeyName = StringTable.Get(-438491974);
        lcgDataGrid.SelectionGridColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(32)))), ((int)(((byte)(96)))));
        lcgDataGrid.Size = new System.Drawing.Size(651, 381);
        lcgDataGrid.TabIndex = 4;
        lcgDataGrid.UseClasicDataGridViewMouseWheel = false;
        lcgDataGrid.UseSimpleBackColor = false;
        lcgDataGrid.VisibleFullTextButton = true;
        lcgDataGrid.VisibleSearchColumnCaption = true;
        lcgDataGrid.ZebraGridColor = System.Drawing.Color.WhiteSmoke;
        // 
        // lnkClickDobleFooter
        // 
        lnkClickDobleFooter.AutoSize = true;
        lnkClickDobleFooter.Location = new System.Drawing.Point(345, 6);
        lnkClickDobleFooter.Name = "kdbeng852";
        lnkClickDobleFooter.Size = new System.Drawing.Size(13, 13);
        lnkClickDobleFooter.TabIndex = 2;
        lnkClickDobleFooter.TabStop = true;
        lnkClickDobleFooter.Text = "ADMIN";
        lnkClickDobleFooter.LinkClicked += new LinkLabelLinkClickedEventHandler(lnkClickDobleFooter_LinkClicked);
        // 
        // ImportDialog
        // 
        AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        ClientSize = new System.Drawing.Size(651, 432);
        Controls.Add(lcgDataGrid);
        Controls.Add(pnlFormFooter);
        Controls.Add(tsrMainToolStrip);
        FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
        Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
        KeyPreview = true;
        MaximizeBox = false;
        MinimizeBox = false;
        Name = "kdbengz5j";
        ShowInTaskbar = false;
        StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        Text = "SELECCIONAR IMPLEMENTADOR";
        Load += new System.EventHandler(ImportDialog_Load);
        KeyDown += new KeyEventHandler(ImportDialog_KeyDown);
        tsrMainToolStrip.ResumeLayout(false);
        tsrMainToolStrip.PerformLayout();
        pnlFormFooter.ResumeLayout(false);
        pnlFormFooter.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(picFormFooter)).EndInit();
        ResumeLayout(false);
        PerformLayout();
    
    }
}
