/*
 * A modal picker dialog over an ItemCatalog. It lists the catalog's items in a grid and lets the
 * user choose one, returning OK with the catalog's SelectedId set. From the same dialog the user
 * can add, edit, delete, import or export records through RecordStore. The caller must call
 * SetCatalog before the form loads, because OnFormLoad binds the grid to Catalog().Items() and
 * restores Catalog().SelectedId(). After every change, ReloadAndSelect rereads the catalog's table
 * from its file and reselects a row by its Guid.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

internal sealed class CatalogForm : Form
{
    /// <summary>
    /// Created in InitializeGrid and shared by the grid and every action. Its Current row supplies
    /// the Guid key that select, edit, delete and export work on.
    /// </summary>
    private BindingSource bindingSource;
    private IContainer components = null;
    #region Windows Designer

    private ToolStrip toolStrip;

    private ToolStripButton selectButton;

    private ToolStripButton cancelButton;

    private ToolStripButton addButton;

    private ToolStripButton editButton;

    private ToolStripButton deleteButton;

    private lcdgv.LCGrid grid;

    private Panel infoPanel;

    private Label infoLabel;

    private PictureBox infoPicture;

    private ToolStripDropDownButton moreButton;

    private ToolStripMenuItem importFileItem;

    private ToolStripMenuItem exportItem;

    private ToolStripMenuItem importFolderItem;

    private ToolStripSeparator separator;
    #endregion

    #region Presenter Data
    /// <summary>
    /// Set through SetCatalog before the form is shown. The form reads its table and settings and
    /// writes the chosen id back into it.
    /// </summary>
    private ItemCatalog catalog = null;
    #endregion

    public CatalogForm()
    {
        InitializeComponent();
    }

    #region Accessors
    public ItemCatalog Catalog()
    {
        return catalog;
    }

    public void SetCatalog(ItemCatalog n)
    {
        catalog = n;
    }
    #endregion
    #region Events
    /// <summary>
    /// Runs on Load instead of in the constructor, so that SetCatalog, called after construction,
    /// has already supplied the catalog the grid binds to.
    /// </summary>
    private void OnFormLoad(object sender, EventArgs e)
    {
        InitializeGrid();
    }
    #endregion

    #region Logic
    private void InitializeGrid()
    {
        grid.InterlockingSignal = StringTable.Get(-438489904);
        // The grid shows a single data column, and the next line makes it fill the grid's width.
        grid.AddColumn(StringTable.Get(-438492019), StringTable.Get(-438489948), true, 410);
        grid.dgwMain.Columns[0].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        grid.dgwMain.CellMouseDoubleClick += new DataGridViewCellMouseEventHandler(OnGridDoubleClick);
        // Keeps the button states in step with the grid whenever the grid raises
        // ScrollDataChanged.
        grid.ScrollDataChanged += new EventHandler(OnScrollDataChanged);

        bindingSource = new BindingSource();
        bindingSource.DataSource = Catalog().Items();
        grid.dgwMain.DataSource = bindingSource;
        // Restores the catalog's previously selected row when the dialog opens.
        ProductRules.BindingHelper.SelectRow(bindingSource, StringTable.Get(-438491974), Catalog().SelectedId());

        UpdateButtons();
    }

    private void OnGridDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
    {
        // A RowIndex of -1 is the column header row, so double-clicking a header does not make a
        // selection.
        if (e.RowIndex == -1)
        {
            return;
        }
        SelectCurrent();
    }

    private void OnScrollDataChanged(object sender, EventArgs e)
    {
        UpdateButtons();
    }

    private void UpdateButtons()
    {
        // Select, edit, delete and export all read bindingSource.Current, so they are disabled
        // when there are zero rows. Add and the two import items stay enabled.
        bool hasRows = bindingSource.Count > 0;
        selectButton.Enabled = hasRows;
        editButton.Enabled = hasRows;
        deleteButton.Enabled = hasRows;
        exportItem.Enabled = hasRows;
    }

    private void OnSelectClick(object sender, EventArgs e)
    {
        SelectCurrent();
    }

    private void SelectCurrent()
    {
        // Copies the current row's Guid key into the catalog. Setting DialogResult to OK then
        // closes the modal form, and ItemCatalog.ShowEditor sees OK.
        Catalog().SetSelectedId((Guid)((DataRowView)bindingSource.Current).Row[StringTable.Get(-438491974)]);

        DialogResult = DialogResult.OK;
    }

    private void OnCancelClick(object sender, EventArgs e)
    {
        CancelSelection();
    }

    private void CancelSelection()
    {
        DialogResult = DialogResult.Cancel;
    }

    private void OnAddClick(object sender, EventArgs e)
    {
        AddRecord();
    }

    private void AddRecord()
    {
        // A fresh RecordStore starts with no loaded record. The record is saved, the table
        // reloaded and the new id selected only if the editor is accepted.
        Cursor = Cursors.WaitCursor;

        RecordStore store = new RecordStore(Catalog().Config());

        if (store.ShowEditor())
        {
            store.SaveRecord();
            ReloadAndSelect(store.RecordId());
            UpdateButtons();
        }

        Cursor = Cursors.Default;
    }

    private void OnEditClick(object sender, EventArgs e)
    {
        EditRecord();
    }

    private void EditRecord()
    {
        Cursor = Cursors.WaitCursor;

        RecordStore store = new RecordStore(Catalog().Config());

        // If the current record cannot be loaded, the cursor is restored and the editor never
        // opens.
        if (!(store.LoadRecord((Guid)((DataRowView)bindingSource.Current).Row[StringTable.Get(-438491974)], true)))
        {
            Cursor = Cursors.Default;
            return;
        }

        if (store.ShowEditor())
        {
            store.SaveRecord();
            ReloadAndSelect(store.RecordId());
            UpdateButtons();
        }

        Cursor = Cursors.Default;
    }

    private void OnDeleteClick(object sender, EventArgs e)
    {
        DeleteSelected();
    }

    private void DeleteSelected()
    {
        // Any answer other than Yes leaves without changing the cursor or touching the data.
        if (Catalog().Config().ShowMessage(StringTable.Get(-438489933), StringTable.Get(-438489745),
                         MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) != DialogResult.Yes)
        {
            return;
        }

        Cursor = Cursors.WaitCursor;

        RecordStore store = new RecordStore(Catalog().Config());

        if (!(store.DeleteRecord((Guid)((DataRowView)bindingSource.Current).Row[StringTable.Get(-438491974)])))
        {
            Cursor = Cursors.Default;
            return;
        }

        // Removing the row moves Current to a neighbouring row, whose Guid is reselected after the
        // reload. When no rows remain, new Guid() equals Guid.Empty, so ReloadAndSelect skips the
        // reselect.
        bindingSource.RemoveCurrent();

        Guid nextId = (bindingSource.Count > 0) ? ((Guid)((DataRowView)bindingSource.Current).Row[StringTable.Get(-438491974)]) : new Guid();

        ReloadAndSelect(nextId);
        UpdateButtons();

        Cursor = Cursors.Default;
    }

    /// <summary>
    /// LoadItems clears and rereads the same DataTable, so bindingSource stays bound to it. An
    /// empty Guid leaves the selection to the binding source.
    /// </summary>
    private void ReloadAndSelect(Guid selectedId)
    {
        Catalog().LoadItems();

        if (selectedId != Guid.Empty)
        {
            ProductRules.BindingHelper.SelectRow(bindingSource, StringTable.Get(-438491974), selectedId);
        }
    }

    private void OnFormKeyDown(object sender, KeyEventArgs e)
    {
        // KeyPreview is on, so the form sees Enter and Escape before the grid does.
        if (e.KeyCode == Keys.Enter)
        {
            // Both keys go through the buttons' PerformClick, so the keyboard takes the same path
            // as clicks on the toolbar.
            selectButton.PerformClick();
        }

        if (e.KeyCode == Keys.Escape)
        {
            cancelButton.PerformClick();
        }
    }

    private void OnExportClick(object sender, EventArgs e)
    {
        ExportSelected();
    }

    /// <summary>
    /// Asks for the target file first. Only then does it load the current record and write it out,
    /// reporting the file name when SaveToFile succeeds.
    /// </summary>
    private void ExportSelected()
    {
        Cursor = Cursors.WaitCursor;

        SaveFileDialog dialog = new SaveFileDialog();
        dialog.Filter = StringTable.Get(-438489741);
        dialog.DefaultExt = StringTable.Get(-438489794);

        if (dialog.ShowDialog() == DialogResult.OK)
        {
            RecordStore store = new RecordStore(Catalog().Config());

            if (!(store.LoadRecord((Guid)((DataRowView)bindingSource.Current).Row[StringTable.Get(-438491974)], true)))
            {
                Cursor = Cursors.Default;
                return;
            }

            if (store.SaveToFile(dialog.FileName, true))
            {
                Catalog().Config().ShowInfo(String.Format(StringTable.Get(-438489856), dialog.FileName));
            }
        }

        Cursor = Cursors.Default;
    }

    private void OnImportFileClick(object sender, EventArgs e)
    {
        ImportFile();
    }

    private void ImportFile()
    {
        Cursor = Cursors.WaitCursor;

        OpenFileDialog dialog = new OpenFileDialog();
        dialog.Filter = StringTable.Get(-438489645);
        dialog.FilterIndex = 0;

        if (dialog.ShowDialog() == DialogResult.OK)
        {
            ImportFromFile(dialog.FileName);
        }
        dialog.Dispose();

        Cursor = Cursors.Default;
    }

    /// <summary>
    /// Shared by both import paths. A file is loaded into a new RecordStore and shown in the editor
    /// for review, and it reaches the catalog only if the editor is accepted.
    /// </summary>
    private void ImportFromFile(String fileName)
    {
        RecordStore store = new RecordStore(Catalog().Config());

        if (store.LoadFromFile(fileName, true))
        {
            if (store.ShowEditor())
            {
                store.SaveRecord();
                ReloadAndSelect(store.RecordId());
                UpdateButtons();
            }
        }
    }

    /// <summary>
    /// FileImporter scans the configured import folder and shows its own dialog. Only on OK is its
    /// Folder() value handed to ImportFromFile.
    /// </summary>
    private void OnImportFolderClick(object sender, EventArgs e)
    {
        Cursor = Cursors.WaitCursor;

        FileImporter importer = new FileImporter(Catalog().Config());

        if (importer.ImportWithDialog())
        {
            ImportFromFile(importer.Folder());
        }

        Cursor = Cursors.Default;
    }
    #endregion
    #region Framework
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the layout. KeyPreview is set so OnFormKeyDown sees keys before the grid, Load is
    /// wired to OnFormLoad, and the grid fills the space between the top toolbar and the bottom
    /// info panel.
    /// </summary>
    private void InitializeComponent()
    {
        ComponentResourceManager resources = new ComponentResourceManager(typeof(CatalogForm));
        toolStrip = new ToolStrip();
        selectButton = new ToolStripButton();
        cancelButton = new ToolStripButton();
        addButton = new ToolStripButton();
        editButton = new ToolStripButton();
        deleteButton = new ToolStripButton();
        moreButton = new ToolStripDropDownButton();
        importFileItem = new ToolStripMenuItem();
        exportItem = new ToolStripMenuItem();
        grid = new lcdgv.LCGrid();
        infoPanel = new Panel();
        infoLabel = new Label();
        infoPicture = new PictureBox();
        importFolderItem = new ToolStripMenuItem();
        separator = new ToolStripSeparator();
        toolStrip.SuspendLayout();
        infoPanel.SuspendLayout();
        ((ISupportInitialize)(infoPicture)).BeginInit();
        SuspendLayout();
        // 
        // toolStrip
        // 
        toolStrip.Items.AddRange(new ToolStripItem[] {
            selectButton,
            cancelButton,
            addButton,
            editButton,
            deleteButton,
            moreButton});
        toolStrip.Location = new Point(0, 0);
        toolStrip.Name = StringTable.Get(-438494227);
        toolStrip.Size = new Size(623, 25);
        toolStrip.TabIndex = 0;
        toolStrip.Text = StringTable.Get(-438494224);
        // 
        // selectButton
        // 
        selectButton.Image = ((Image)(resources.GetObject(StringTable.Get(-438494269))));
        selectButton.ImageTransparentColor = Color.Magenta;
        selectButton.Name = StringTable.Get(-438494243);
        selectButton.Size = new Size(43, 22);
        selectButton.Text = StringTable.Get(-438494303);
        selectButton.Click += new EventHandler(OnSelectClick);
        // 
        // cancelButton
        // 
        cancelButton.Image = ((Image)(resources.GetObject(StringTable.Get(-438494296))));
        cancelButton.ImageTransparentColor = Color.Magenta;
        cancelButton.Name = StringTable.Get(-438494330);
        cancelButton.Size = new Size(57, 22);
        cancelButton.Text = StringTable.Get(-438498150);
        cancelButton.Click += new EventHandler(OnCancelClick);
        // 
        // addButton
        // 
        addButton.Image = ((Image)(resources.GetObject(StringTable.Get(-438489526))));
        addButton.ImageTransparentColor = Color.Magenta;
        addButton.Name = StringTable.Get(-438489568);
        addButton.Size = new Size(58, 22);
        addButton.Text = StringTable.Get(-438489552);
        addButton.Click += new EventHandler(OnAddClick);
        // 
        // editButton
        // 
        editButton.Image = ((Image)(resources.GetObject(StringTable.Get(-438489587))));
        editButton.ImageTransparentColor = Color.Magenta;
        editButton.Name = StringTable.Get(-438489575);
        editButton.Size = new Size(66, 22);
        editButton.Text = StringTable.Get(-438489361);
        editButton.Click += new EventHandler(OnEditClick);
        // 
        // deleteButton
        // 
        deleteButton.Image = ((Image)(resources.GetObject(StringTable.Get(-438489347))));
        deleteButton.ImageTransparentColor = Color.Magenta;
        deleteButton.Name = StringTable.Get(-438489397);
        deleteButton.Size = new Size(76, 22);
        deleteButton.Text = StringTable.Get(-438489381);
        deleteButton.Click += new EventHandler(OnDeleteClick);
        // 
        // moreButton
        // 
        moreButton.Alignment = ToolStripItemAlignment.Right;
        moreButton.DropDownItems.AddRange(new ToolStripItem[] {
            importFolderItem,
            importFileItem,
            separator,
            exportItem});
        moreButton.Image = ((Image)(resources.GetObject(StringTable.Get(-438489429))));
        moreButton.ImageTransparentColor = Color.Magenta;
        moreButton.Name = StringTable.Get(-438489466);
        moreButton.Size = new Size(74, 22);
        moreButton.Text = StringTable.Get(-438489449);
        // 
        // importFileItem
        // 
        importFileItem.Name = StringTable.Get(-438489243);
        importFileItem.Size = new Size(282, 22);
        importFileItem.Text = StringTable.Get(-438489229);
        importFileItem.Click += new EventHandler(OnImportFileClick);
        // 
        // exportItem
        // 
        exportItem.Name = StringTable.Get(-438489292);
        exportItem.Size = new Size(282, 22);
        exportItem.Text = StringTable.Get(-438489341);
        exportItem.Click += new EventHandler(OnExportClick);
        // 
        // grid
        // 
        grid.AllowInsertKeyForSelectRows = false;
        grid.AllowRowHeaderClickForSelectRows = true;
        grid.AllowSearch = true;
        grid.AllowSelectColumns = true;
        grid.AllowSelectRows = false;
        grid.AllowSortColumns = true;
        grid.AllowSpaceBarKeyForSelectRows = false;
        grid.CustomBackColorSelection = SystemColors.AppWorkspace;
        grid.Dock = DockStyle.Fill;
        grid.FullRowGridColor = Color.FromArgb(176, 196, 222);
        grid.FullText = false;
        grid.InterlockingSignal = null;
        grid.Location = new Point(0, 25);
        grid.Name = StringTable.Get(-438489148);
        grid.PrimaryGUIDKeyName = StringTable.Get(-438491974);
        grid.SelectionGridColor = Color.FromArgb(0, 32, 96);
        grid.Size = new Size(623, 291);
        grid.TabIndex = 1;
        grid.UseClasicDataGridViewMouseWheel = false;
        grid.UseSimpleBackColor = false;
        grid.VisibleFullTextButton = true;
        grid.VisibleSearchColumnCaption = true;
        grid.ZebraGridColor = Color.WhiteSmoke;
        // 
        // infoPanel
        // 
        infoPanel.BackColor = Color.White;
        infoPanel.Controls.Add(infoLabel);
        infoPanel.Controls.Add(infoPicture);
        infoPanel.Dock = DockStyle.Bottom;
        infoPanel.Location = new Point(0, 316);
        infoPanel.Name = StringTable.Get(-438492464);
        infoPanel.Size = new Size(623, 92);
        infoPanel.TabIndex = 2;
        // 
        // infoLabel
        // 
        infoLabel.Location = new Point(25, 6);
        infoLabel.Name = StringTable.Get(-438497929);
        infoLabel.Size = new Size(591, 82);
        infoLabel.TabIndex = 1;
        infoLabel.Text = resources.GetString(StringTable.Get(-438489141));
        // 
        // infoPicture
        // 
        infoPicture.Image = ((Image)(resources.GetObject(StringTable.Get(-438489179))));
        infoPicture.Location = new Point(4, 4);
        infoPicture.Name = StringTable.Get(-438489155);
        infoPicture.Size = new Size(16, 16);
        infoPicture.SizeMode = PictureBoxSizeMode.AutoSize;
        infoPicture.TabIndex = 0;
        infoPicture.TabStop = false;
        // 
        // importFolderItem
        // 
        importFolderItem.Name = StringTable.Get(-438489201);
        importFolderItem.Size = new Size(282, 22);
        importFolderItem.Text = StringTable.Get(-438480799);
        importFolderItem.Click += new EventHandler(OnImportFolderClick);
        // 
        // separator
        // 
        separator.Name = StringTable.Get(-438480834);
        separator.Size = new Size(279, 6);
        // 
        // CatalogForm
        // 
        AutoScaleDimensions = new SizeF(6f, 13f);
        AutoScaleMode = AutoScaleMode.Font;
        ClientSize = new Size(623, 408);
        Controls.Add(grid);
        Controls.Add(infoPanel);
        Controls.Add(toolStrip);
        FormBorderStyle = FormBorderStyle.FixedSingle;
        Icon = ((Icon)(resources.GetObject(StringTable.Get(-438496015))));
        KeyPreview = true;
        MaximizeBox = false;
        MinimizeBox = false;
        Name = StringTable.Get(-438480879);
        ShowInTaskbar = false;
        StartPosition = FormStartPosition.CenterParent;
        Text = StringTable.Get(-438480663);
        Load += new EventHandler(OnFormLoad);
        KeyDown += new KeyEventHandler(OnFormKeyDown);
        toolStrip.ResumeLayout(false);
        toolStrip.PerformLayout();
        infoPanel.ResumeLayout(false);
        infoPanel.PerformLayout();
        ((ISupportInitialize)(infoPicture)).EndInit();
        ResumeLayout(false);
        PerformLayout();
    }
    #endregion
}
