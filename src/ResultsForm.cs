/*
 * Shows a table of records in a maximized modal dialog where the user can filter, edit, remove and
 * export rows, open a file, and then accept or cancel. The caller must set the ViewContext through
 * Context(value) before the form loads. The Load handler reads the table, settings and host from
 * it to build the grid columns, bind the data and fill the header labels. Accepting runs
 * ValidateInput, which checks the row count and host state. Only when every check passes does it
 * write the ratio and the count-label visibility back into the context and close the dialog with
 * OK. Removals and edits reach the context's DataTable through the shared BindingSource.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

sealed class ResultsForm : Form
{
    /// <summary>
    /// Created in LoadForm, so the handlers that use it depend on the form having already loaded.
    /// </summary>
    private BindingSource bindingSource;
    private IContainer components;
    private ToolStrip toolStrip;
    private ToolStripButton btnOk;
    private ToolStripButton btnCancel;
    private Panel pnlMain;
    private lcdgv.LCGrid grid;
    private Panel pnlHeader;
    private CheckBox chkChangedOnly;
    private Label lblStatus;
    private Label lblInfo;
    private ToolStripButton btnOpenFile;
    private ToolStripSeparator separator;
    private ToolStripButton btnRemove;
    private ToolStripButton btnEdit;
    private PictureBox picIcon;
    private Label lblDescription;
    private Label lblNoteTitle;
    private Label lblNote;
    private ToolStripLabel lblAllChanged;
    private Label lblRatio;
    private DecimalBox numRatio;
    private Label lblMode;
    private ToolStripButton btnExport;

    /// <summary>
    /// Null until the caller assigns it; nearly every handler dereferences it, so it must be set
    /// before the form is shown.
    /// </summary>
    private ViewContext context = null;

    public ResultsForm()
    {
        this.InitializeComponent();
    }

    public ViewContext Context()
    {
        return this.context;
    }
    public void Context(ViewContext value)
    {
        this.context = value;
    }

    /// <summary>
    /// Builds the columns, binds the table, sets the header labels from two row queries, and shows
    /// the verbose controls; it always returns true.
    /// </summary>
    private bool LoadForm()
    {
        bool result = false;
        grid.InterlockingSignal = "amc";

        grid.AddColumn("amd", "1", true, 80);
        grid.AddColumn("ama", "2", true, 210);
        // The third column is added only when settings report Ready, so the grid has either three
        // or four columns.
        if (Context().Settings().Ready())
        {
            grid.AddColumn("ame", string.Format("3", Context().Settings().GetFormatCode()), true, 200);
        }
        grid.AddColumn("aml", string.Empty, true, 500);
        // This works only because the column was added on the line above; it makes the last column
        // take the remaining width.
        grid.dgwMain.Columns["aml"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

        this.grid.dgwMain.CellMouseDoubleClick += this.Grid_CellMouseDoubleClick;

        // The grid binds through this BindingSource, so ApplyFilter, RemoveCurrent and EditCurrent
        // all act on the same view and current row of the context's table.
        this.bindingSource = new System.Windows.Forms.BindingSource();
        this.bindingSource.DataSource = Context().Table();
        this.grid.dgwMain.DataSource = this.bindingSource;

        if (Context().IsNew())
            this.lblMode.Text = "";
        else
            this.lblMode.Text = "";

        // There are three outcomes: red status with the filter box checked when the first query
        // finds rows, steel blue when only the second one does, and green with empty text
        // otherwise. Checking the box raises CheckedChanged, so the filter is applied at once.
        if (Context().Table().Select(string.Format("", 1)).Length > 0)
        {
            this.lblStatus.Text = "";
            this.lblStatus.ForeColor = Color.Red;
            this.chkChangedOnly.Checked = true;
            this.lblInfo.Text = "";
        }
        else
        {
            if (Context().Table().Select("").Length > 0)
            {
                this.lblStatus.Text = "";
                this.lblStatus.ForeColor = Color.SteelBlue;
            }
            else
            {
                this.lblStatus.Text = string.Empty;
                this.lblStatus.ForeColor = Color.Green;
            }
            this.lblInfo.Text = "";
        }

        // The ratio controls appear only in verbose mode, and their value is loaded here so that
        // ValidateInput can write the edited value back.
        this.lblRatio.Visible = Context().Settings().Verbose();
        this.numRatio.Visible = Context().Settings().Verbose();
        if (Context().Settings().Verbose())
        {
            this.lblRatio.Text = string.Format("", Context().Settings().Prefix());
            this.numRatio.SetValue(Context().Settings().Ratio());
        }

        // Restores the label's visibility from the context; F5 can reveal it, and ValidateInput
        // stores the state back on accept.
        this.lblAllChanged.Visible = Context().ShowCount();

        result = true;
        return result;
    }

    private void Grid_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
    {
        // A RowIndex of -1 means the column header row, which must not open the editor.
        if (e.RowIndex == -1)
            return;

        this.EditCurrent();
    }

    private void ResultsForm_Load(object sender, EventArgs e)
    {
        this.LoadForm();
    }

    private void chkChangedOnly_CheckedChanged(object sender, EventArgs e)
    {
        ApplyFilter();
    }
    /// <summary>
    /// Reads the BindingSource back from the grid and filters its view without deleting rows; an
    /// empty filter shows every row again.
    /// </summary>
    private void ApplyFilter()
    {
        BindingSource bindingSource1 = this.grid.dgwMain.DataSource as BindingSource;
        if (this.chkChangedOnly.Checked)
            bindingSource1.Filter = string.Format("", 1);
        else
            bindingSource1.Filter = string.Empty;
    }

    /// <summary>
    /// Runs a chain of gates and returns false at the first one that fails, which leaves the dialog
    /// open. State is written back to the context only after all gates pass.
    /// </summary>
    private bool ValidateInput()
    {
        DateTime datDat = new DateTime();
        bool result = false;
        string str = string.Empty;

        // A failed validity check only shows a warning; validation continues.
        if (!FileChecker.Check(Context().Host().ValidUntil(), Context().Host().Checks().ValidityRule(), out str))
        {
            Context().Host().ShowMessage(str, "OBAVJEST", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        if (!this.CheckRowCount())
            return result;

        // Mode 2 skips the host state validation; every other mode must pass it.
        if (this.Context().Host().Mode() != 2 && !this.Context().Host().ValidateState(false, true))
            return result;

        // In mode 1 the method shows a message and returns false, so the dialog cannot be accepted
        // with OK.
        if (this.Context().Host().Mode() == 1)
        {
            this.Context().Host().ShowInfo("Protokol Inspekcijski nadzor nad prometom iz klase nm-30 u 2020 i 2021");
            return result;
        }
        if (this.Context().Host().Mode() == 2)
        {
            if (!FileChecker.Check(this.Context().Host().RequestDate(), this.Context().Host().RequestRule(), out str))
            {
                MessageBox.Show(str, "IDO", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return result;
            }
            // For codes containing the marker, the host date is set to today with the time dropped
            // and then read back. If it is later than the request date, acceptance is refused.
            if (this.Context().Host().Code().Contains("XX999"))
            {
                datDat = DateTime.Now;
                this.Context().Host().SetDate(datDat.Date);
                DateTime inspCurrDate = this.Context().Host().CurrentDate();
                if (inspCurrDate > this.Context().Host().RequestDate())
                {
                    this.Context().Host().ShowInfo("Datum održavanja inspekcije mora biti manji ili jednak od datuma u dopisu na uslugu");
                    return result;
                }
            }
        }
        // In mode 2 an unsigned order must pass the signer rule; otherwise acceptance is refused.
        if (this.Context().Host().Mode() == 2 && !this.Context().Host().IsSigned() && !FileChecker.Check("Nalog mora sadržavati potpisane strane. Nedostaje potpisnik " + this.Context().Host().Signer(), this.Context().Host().Checks().SignerRule(), out str))
        {
            MessageBox.Show(str, "IDO", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            return result;
        }
        // These writes happen only on success, so Cancel leaves ShowCount and Ratio unchanged in
        // the context.
        this.Context().ShowCount(this.lblAllChanged.Visible);
        if (Context().Settings().Verbose())
            this.Context().Settings().Ratio(this.numRatio.GetValue());
        result = true;
        return result;
    }

    /// <summary>
    /// Counts the rows that match the query. Zero rows blocks acceptance. More than 500 rows
    /// triggers a three-way prompt, unless indexing is already on with a limit of at most 500.
    /// </summary>
    private bool CheckRowCount()
    {
        bool result = false;
        int count = Context().Table().Select(string.Format("", 0)).Length;
        int num1 = 1;
        if (count < num1)
        {
            this.Context().Host().ShowInfo("Datoteka s popisom vozila je prazna");
            return result;
        }
        int num2 = 500;
        // With 800 rows, the prompt appears when Indexed is false or Limit is 1000, but not when
        // Indexed is true and Limit is 500.
        if (count > num2 && (!Context().Settings().Indexed() || Context().Settings().Limit() > num2))
        {
            switch (this.Context().Host().ShowMessage(string.Format("", num2.ToString(), Environment.NewLine + Environment.NewLine, num2.ToString()), "OBAVJEST", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question))
            {
                // Yes turns indexing on with a limit of 500, No proceeds unchanged, and Cancel or
                // closing the box returns false.
                case DialogResult.Yes:
                    Context().Settings().Indexed(true);
                    Context().Settings().Limit(num2);
                    break;
                case DialogResult.No:
                    break;
                default:
                    return result;
            }
        }
        result = true;
        return result;
    }

    private void btnOk_Click(object sender, EventArgs e)
    {
        this.Accept();
    }

    /// <summary>
    /// Setting DialogResult to OK closes the modal form, which makes ViewContext.ShowEditor return
    /// true.
    /// </summary>
    private void Accept()
    {
        if (!this.ValidateInput())
            return;

        // Every mode except 2 shows one more message before closing.
        if (this.Context().Host().Mode() != 2)
        {
            this.Context().Host().ShowInfo("");
        }
        this.DialogResult = DialogResult.OK;
    }

    private void btnCancel_Click(object sender, EventArgs e)
    {
        this.CancelForm();
    }

    private void CancelForm()
    {
        this.DialogResult = DialogResult.Cancel;
    }

    private void btnOpenFile_Click(object sender, EventArgs e)
    {
        this.OpenFile();
    }

    private void OpenFile()
    {
        // In Internal mode the file is not opened and only a message is shown. Otherwise FilePath
        // is started as a process, and any exception is reported through the host instead of being
        // thrown.
        if (Context().Settings().Kind() == ExportMode.Internal)
        {
            this.Context().Host().ShowInfo("Nije moguće otvoriti obrazac" + Environment.NewLine + "iz inspekcijskog programa uspjelo.");
        }
        else
        {
            ProcessStartInfo procStartInfo = new ProcessStartInfo();
            procStartInfo.FileName = this.Context().FilePath();

            try
            {
                Process.Start(procStartInfo);
            }
            catch (Exception ex)
            {
                this.Context().Host().ShowError(string.Format("Unable to open file '{0}'.{1}", this.Context().FilePath(), Environment.NewLine + Environment.NewLine + ex.Message));
            }
        }
    }

    /// <summary>
    /// KeyPreview is set in InitializeComponent, so these keys reach the form before the focused
    /// control does. Enter and Escape go through PerformClick, so they follow the same path as a
    /// toolbar click.
    /// </summary>
    private void ResultsForm_KeyDown(object sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.F5)
            this.lblAllChanged.Visible = true;

        if (e.KeyCode == Keys.Enter)
            this.btnOk.PerformClick();
        if (e.KeyCode != Keys.Escape)
            return;
        this.btnCancel.PerformClick();
    }

    private void btnRemove_Click(object sender, EventArgs e)
    {
        this.RemoveCurrent();
    }

    private void RemoveCurrent()
    {
        // This guard keeps RemoveCurrent from running on an empty view.
        if (this.bindingSource.Count <= 0)
            return;
        // Deletes the current row from the bound table through its view, so the removal remains in
        // the table even if the dialog is cancelled.
        this.bindingSource.RemoveCurrent();
    }

    private void btnEdit_Click(object sender, EventArgs e)
    {
        this.EditCurrent();
    }

    /// <summary>
    /// Passes the underlying DataRow itself to RowEditor, so the editor works on the context's
    /// table row. The Count check keeps the cast of Current from running on an empty view.
    /// </summary>
    private void EditCurrent()
    {
        if (this.bindingSource.Count == 0)
            return;

        DataRow datRad = ((DataRowView)this.bindingSource.Current).Row;
        RowEditor editor = new RowEditor(Context().Host(), datRad, Context().Settings());
        editor.ShowEditor();
    }

    private void btnExport_Click(object sender, EventArgs e)
    {
        this.ExportToExcel();
    }

    /// <summary>
    /// Asks for a target path, copies the template over it, fills it from the grid, and then opens
    /// it. Each step stops with an error message on failure, and cancelling the save dialog does
    /// nothing.
    /// </summary>
    private void ExportToExcel()
    {
        string templatePath = "";
        SaveFileDialog saveFileDialog;

        saveFileDialog = new SaveFileDialog();
        saveFileDialog.Filter = "Excel document (*.xls)|*.xls";
        saveFileDialog.FilterIndex = 0;
        if (saveFileDialog.ShowDialog() != DialogResult.OK)
            return;
        // The template path is joined without a separator, so TemplateFolder must end with one.
        templatePath = this.Context().Host().TemplateFolder() + "dok1_1.xls";

        string fileName1 = saveFileDialog.FileName;
        try
        {
            // The true argument overwrites any existing file at the chosen path.
            File.Copy(templatePath, fileName1, true);
        }
        catch (Exception ex)
        {
            this.Context().Host().ShowError(string.Format("Neuspješno kopiranje datoteke iz direktorija: 1 " +
                Environment.NewLine + Environment.NewLine +
                "GRSKI/DOKS/DOK1_1.xls" +
                Environment.NewLine + Environment.NewLine +
                "u korisnički direktorij " + Environment.NewLine + Environment.NewLine + " pod nazivom :{0}{1}", fileName1, Environment.NewLine + Environment.NewLine + ex.Message));
            return;
        }

        ExcelExporter exporter = new ExcelExporter();

        // The exporter reads from the grid control, not from the DataTable, and reports failure
        // through LastError instead of throwing.
        if (!exporter.Export(this.grid.dgwMain, fileName1, 1, 1, 1, true, string.Empty, "Reg. oznaka"))
        {
            this.Context().Host().ShowError(string.Format("Neuspješno kopiranje datoteke iz direktorija: 1 " +
                Environment.NewLine + Environment.NewLine +
                "GRSKI/DOKS/DOK1_1.xls" +
                Environment.NewLine + Environment.NewLine +
                "u korisnički direktorij " + Environment.NewLine + Environment.NewLine + " pod nazivom :{0}{1}", fileName1, Environment.NewLine + Environment.NewLine + exporter.LastError()));
            return;
        }

        // A failure to open the finished file is only reported; the exported file stays on disk.
        ProcessStartInfo procStartInfo = new ProcessStartInfo();
        procStartInfo.FileName = fileName1;
        try
        {
            Process.Start(procStartInfo);
        }
        catch (Exception ex)
        {
            this.Context().Host().ShowError(string.Format("Unable to open file '{0}'.{1}", fileName1, Environment.NewLine + Environment.NewLine + ex.Message));
        }
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && this.components != null)
            this.components.Dispose();
        base.Dispose(disposing);
    }

    /// <summary>
    /// Creates the controls and sets their properties while layout is suspended, and wires the
    /// Click, CheckedChanged, Load and KeyDown handlers. The numRatio default and reset value built
    /// from bits {10000,0,0,262144} has scale 4, which gives 1.0000.
    /// </summary>
    private void InitializeComponent()
    {
        ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(ResultsForm));
        this.toolStrip = new ToolStrip();
        this.btnOk = new ToolStripButton();
        this.btnCancel = new ToolStripButton();
        this.separator = new ToolStripSeparator();
        this.btnOpenFile = new ToolStripButton();
        this.btnRemove = new ToolStripButton();
        this.btnEdit = new ToolStripButton();
        this.lblAllChanged = new ToolStripLabel();
        this.btnExport = new ToolStripButton();
        this.pnlMain = new Panel();
        this.grid = new lcdgv.LCGrid();
        this.pnlHeader = new Panel();
        this.lblMode = new Label();
        this.numRatio = new DecimalBox();
        this.lblRatio = new Label();
        this.lblNoteTitle = new Label();
        this.lblNote = new Label();
        this.lblDescription = new Label();
        this.picIcon = new PictureBox();
        this.lblInfo = new Label();
        this.lblStatus = new Label();
        this.chkChangedOnly = new CheckBox();
        this.toolStrip.SuspendLayout();
        this.pnlMain.SuspendLayout();
        this.pnlHeader.SuspendLayout();
        ((ISupportInitialize)this.picIcon).BeginInit();
        this.SuspendLayout();
        this.toolStrip.Items.AddRange(new ToolStripItem[8]
        {
    this.btnOk,
    this.btnCancel,
    this.separator,
    this.btnOpenFile,
    this.btnRemove,
    this.btnEdit,
    this.lblAllChanged,
    this.btnExport
        });
        this.toolStrip.Location = new Point(0, 0);
        this.toolStrip.Name = "pas";
        this.toolStrip.Size = new Size(1001, 25);
        this.toolStrip.TabIndex = 0;
        this.toolStrip.Text = "agb";
        this.btnOk.Image = (Image)componentResourceManager.GetObject("agc");
        this.btnOk.ImageTransparentColor = Color.Magenta;
        this.btnOk.Name = "alw";
        this.btnOk.Size = new Size(86, 22);
        this.btnOk.Text = "alx";
        this.btnOk.Click += new EventHandler(this.btnOk_Click);
        this.btnCancel.Image = (Image)componentResourceManager.GetObject("aly");
        this.btnCancel.ImageTransparentColor = Color.Magenta;
        this.btnCancel.Name = "alz";
        this.btnCancel.Size = new Size(62, 22);
        this.btnCancel.Text = "agc";
        this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
        this.separator.Name = "ama";
        this.separator.Size = new Size(6, 25);
        this.btnOpenFile.Alignment = ToolStripItemAlignment.Right;
        this.btnOpenFile.Image = (Image)componentResourceManager.GetObject("amb");
        this.btnOpenFile.ImageTransparentColor = Color.Magenta;
        this.btnOpenFile.Name = "amc";
        this.btnOpenFile.Size = new Size(203, 22);
        this.btnOpenFile.Text = "amd";
        this.btnOpenFile.Click += new EventHandler(this.btnOpenFile_Click);
        this.btnRemove.Image = (Image)componentResourceManager.GetObject("ame");
        this.btnRemove.ImageTransparentColor = Color.Magenta;
        this.btnRemove.Name = "ama";
        this.btnRemove.Size = new Size(117, 22);
        this.btnRemove.Text = "agm";
        this.btnRemove.Click += new EventHandler(this.btnRemove_Click);
        this.btnEdit.Image = (Image)componentResourceManager.GetObject("amf");
        this.btnEdit.ImageTransparentColor = Color.Magenta;
        this.btnEdit.Name = "amg";
        this.btnEdit.Size = new Size(136, 22);
        this.btnEdit.Text = "ams";
        this.btnEdit.Click += new EventHandler(this.btnEdit_Click);
        this.lblAllChanged.Alignment = ToolStripItemAlignment.Right;
        this.lblAllChanged.ForeColor = Color.MediumOrchid;
        this.lblAllChanged.Name = "amh";
        this.lblAllChanged.Size = new Size(178, 22);
        this.lblAllChanged.Text = "sva izmjenjena vozila";
        this.btnExport.Image = (Image)componentResourceManager.GetObject("asm");
        this.btnExport.ImageTransparentColor = Color.Magenta;
        this.btnExport.Name = "amj";
        this.btnExport.Size = new Size(184, 22);
        this.btnExport.Text = "amk";
        this.btnExport.Click += new EventHandler(this.btnExport_Click);
        this.pnlMain.Controls.Add(this.grid);
        this.pnlMain.Controls.Add(this.pnlHeader);
        this.pnlMain.Dock = DockStyle.Fill;
        this.pnlMain.Location = new Point(0, 25);
        this.pnlMain.Name = "amp";
        this.pnlMain.Size = new Size(1001, 530);
        this.pnlMain.TabIndex = 1;
        this.grid.AllowInsertKeyForSelectRows = false;
        this.grid.AllowRowHeaderClickForSelectRows = true;
        this.grid.AllowSearch = true;
        this.grid.AllowSelectColumns = true;
        this.grid.AllowSelectRows = false;
        this.grid.AllowSortColumns = true;
        this.grid.AllowSpaceBarKeyForSelectRows = false;
        this.grid.CustomBackColorSelection = SystemColors.AppWorkspace;
        this.grid.Dock = DockStyle.Fill;
        this.grid.FullRowGridColor = Color.FromArgb(176, 196, 222);
        this.grid.FullText = false;
        this.grid.InterlockingSignal = null;
        this.grid.Location = new Point(0, 139);
        this.grid.Name = "asp";
        this.grid.PrimaryGUIDKeyName = "GuidKey";
        this.grid.SelectionGridColor = Color.FromArgb(0, 32, 96);
        this.grid.Size = new Size(1001, 391);
        this.grid.TabIndex = 1;
        this.grid.UseClasicDataGridViewMouseWheel = false;
        this.grid.UseSimpleBackColor = false;
        this.grid.VisibleFullTextButton = true;
        this.grid.VisibleSearchColumnCaption = true;
        this.grid.ZebraGridColor = Color.WhiteSmoke;
        this.pnlHeader.BackColor = SystemColors.Control;
        this.pnlHeader.Controls.Add(this.lblMode);
        this.pnlHeader.Controls.Add(this.numRatio);
        this.pnlHeader.Controls.Add(this.lblRatio);
        this.pnlHeader.Controls.Add(this.lblNoteTitle);
        this.pnlHeader.Controls.Add(this.lblNote);
        this.pnlHeader.Controls.Add(this.lblDescription);
        this.pnlHeader.Controls.Add(this.picIcon);
        this.pnlHeader.Controls.Add(this.lblInfo);
        this.pnlHeader.Controls.Add(this.lblStatus);
        this.pnlHeader.Controls.Add(this.chkChangedOnly);
        this.pnlHeader.Dock = DockStyle.Top;
        this.pnlHeader.Location = new Point(0, 0);
        this.pnlHeader.Name = "amm";
        this.pnlHeader.Size = new Size(1001, 139);
        this.pnlHeader.TabIndex = 0;
        this.lblMode.AutoSize = true;
        this.lblMode.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)238);
        this.lblMode.ForeColor = Color.SteelBlue;
        this.lblMode.Location = new Point(59, 8);
        this.lblMode.Name = "amq";
        this.lblMode.Size = new Size(15, 13);
        this.lblMode.TabIndex = 10;
        this.lblMode.Text = "inf";
        this.numRatio.SetAutoSelect(true);
        this.numRatio.SetDecimalPlaces(4);
        this.numRatio.SetDisplayFormat("amt");
        this.numRatio.SetEditFormat("amu");
        this.numRatio.SetValue(new decimal(new int[4]
        {
    10000,
    0,
    0,
    262144
        }));
        this.numRatio.Location = new Point(394, 114);
        this.numRatio.SetMaxText("amv");
        this.numRatio.SetMinText("amw");
        this.numRatio.Name = "amx";
        this.numRatio.SetResetValue(new decimal(new int[4]
        {
    10000,
    0,
    0,
    262144
        }));
        this.numRatio.Size = new Size(79, 20);
        this.numRatio.TabIndex = 9;
        this.numRatio.Text = "f2Rok";
        this.numRatio.TextAlign = HorizontalAlignment.Right;
        this.lblRatio.AutoSize = true;
        this.lblRatio.Location = new Point(287, 117);
        this.lblRatio.Name = "amy";
        this.lblRatio.Size = new Size(13, 13);
        this.lblRatio.TabIndex = 7;
        this.lblRatio.Text = "inf";
        this.lblNoteTitle.AutoSize = true;
        this.lblNoteTitle.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)238);
        this.lblNoteTitle.ForeColor = Color.DarkGoldenrod;
        this.lblNoteTitle.Location = new Point(59, 88);
        this.lblNoteTitle.Name = "amz";
        this.lblNoteTitle.Size = new Size(77, 13);
        this.lblNoteTitle.TabIndex = 6;
        this.lblNoteTitle.Text = "Važnost:";
        this.lblNote.Location = new Point(59, 88);
        this.lblNote.Name = "aoa";
        this.lblNote.Size = new Size(930, 17);
        this.lblNote.TabIndex = 5;
        this.lblNote.Text = "Da za svaki izvršenje procedure u nadležnom lučkom kapetaniji";
        this.lblDescription.Location = new Point(59, 56);
        this.lblDescription.Name = "aob";
        this.lblDescription.Size = new Size(902, 29);
        this.lblDescription.TabIndex = 4;
        this.lblDescription.Text = componentResourceManager.GetString("ajh");
        this.picIcon.Image = (Image)componentResourceManager.GetObject("aoc");
        this.picIcon.Location = new Point(4, 4);
        this.picIcon.Name = "aod";
        this.picIcon.Size = new Size(48, 48);
        this.picIcon.SizeMode = PictureBoxSizeMode.AutoSize;
        this.picIcon.TabIndex = 3;
        this.picIcon.TabStop = false;
        this.lblInfo.AutoSize = true;
        this.lblInfo.Location = new Point(59, 40);
        this.lblInfo.Name = "aoe";
        this.lblInfo.Size = new Size(13, 13);
        this.lblInfo.TabIndex = 2;
        this.lblInfo.Text = "inf";
        this.lblStatus.AutoSize = true;
        this.lblStatus.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)238);
        this.lblStatus.Location = new Point(59, 24);
        this.lblStatus.Name = "aof";
        this.lblStatus.Size = new Size(15, 13);
        this.lblStatus.TabIndex = 1;
        this.lblStatus.Text = "inf";
        this.chkChangedOnly.AutoSize = true;
        this.chkChangedOnly.Location = new Point(7, 115);
        this.chkChangedOnly.Name = "aog";
        this.chkChangedOnly.Size = new Size(248, 17);
        this.chkChangedOnly.TabIndex = 0;
        this.chkChangedOnly.Text = "Prikaži samo vozila koja su SVA izmjenjena";
        this.chkChangedOnly.UseVisualStyleBackColor = true;
        this.chkChangedOnly.CheckedChanged += new EventHandler(this.chkChangedOnly_CheckedChanged);
        this.AutoScaleDimensions = new SizeF(6f, 13f);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.ClientSize = new Size(1001, 555);
        this.Controls.Add(this.pnlMain);
        this.Controls.Add(this.toolStrip);
        this.Icon = (Icon)componentResourceManager.GetObject("agp");
        this.KeyPreview = true;
        this.MinimizeBox = false;
        this.Name = "aoh";
        this.ShowInTaskbar = false;
        this.StartPosition = FormStartPosition.CenterParent;
        this.Text = "aoi";
        this.WindowState = FormWindowState.Maximized;
        this.Load += new EventHandler(this.ResultsForm_Load);
        this.KeyDown += new KeyEventHandler(this.ResultsForm_KeyDown);
        this.toolStrip.ResumeLayout(false);
        this.toolStrip.PerformLayout();
        this.pnlMain.ResumeLayout(false);
        this.pnlHeader.ResumeLayout(false);
        this.pnlHeader.PerformLayout();
        ((ISupportInitialize)this.picIcon).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
