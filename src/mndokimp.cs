/*
 * Lets the user pick one record from a DBF file and writes table rows out as an XML file.
 * DbfImporter copies every record of a DBF file in the user data folder into an in-memory
 * DataTable, giving each row a fresh Guid. It then shows RecordPickerForm modally. The form binds
 * its grid to that table and, on OK, Enter or a double-click on a data row, stores the chosen
 * DataRow back on the importer. XmlExporter builds one XmlDocument from the rows of its table that
 * match a fixed filter, splits them into document elements of GetMaxRowsPerFile() rows each, picks
 * element names and optional elements from the RecordStore options, and saves the result under a
 * new name in the temp folder.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Data;
using System.Windows.Forms;

using mon2kdbe;

using lcdgv;
using System.ComponentModel;
using System.Drawing;

/// <summary>
/// Modal dialog that lists the rows of a DbfImporter's table and hands the chosen row back to it.
/// Setting DialogResult in the handlers closes the dialog and tells ShowPicker the outcome.
/// </summary>
internal sealed class RecordPickerForm : Form
{
    /// <summary>
    /// Created in InitializeGrid during Load, not in InitializeComponent, so it is null until the
    /// form has loaded; UpdateButtons and SelectCurrent depend on it.
    /// </summary>
    private BindingSource bindingSource;
    private IContainer components;
    private ToolStrip toolStrip;
    private ToolStripButton okButton;
    private ToolStripButton cancelButton;
    private LCGrid grid;
    /// <summary>
    /// The importer whose table is shown and whose selected row is set. It is read during Load, so
    /// SetSource must be called before ShowDialog.
    /// </summary>
    private DbfImporter source;

    public RecordPickerForm()
    {
        InitializeComponent();
    }

    public DbfImporter GetSource()
    {
        return source;
    }

    public void SetSource(DbfImporter value)
    {
        source = value;
    }

    private void RecordPickerForm_Load(object sender, EventArgs e)
    {
        InitializeGrid();
    }

    /// <summary>
    /// Runs once from the Load event. The first argument of each AddColumn is the same string-table
    /// entry as one of the two string columns DbfImporter creates, and the grid is bound through a
    /// BindingSource so bindingSource.Current follows the grid's current row.
    /// </summary>
    private void InitializeGrid()
    {
        this.grid.InterlockingSignal = StringTable.amk(-438489904);
        this.grid.AddColumn(StringTable.amk(-438498196), StringTable.amk(-438461798), true, 120);
        this.grid.AddColumn(StringTable.amk(-438461588), StringTable.amk(-438461583), true, 300);
        // Column index 1 is set to Fill, so it takes whatever width the other columns leave.
        this.grid.dgwMain.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        this.grid.dgwMain.CellMouseDoubleClick += new DataGridViewCellMouseEventHandler(Grid_CellMouseDoubleClick);
        // ScrollDataChanged re-runs UpdateButtons, so OK keeps following the number of rows in the
        // binding source.
        this.grid.ScrollDataChanged += new EventHandler(Grid_ScrollDataChanged);
        this.bindingSource = new BindingSource();
        // GetSource() must already be set here. The table is the one DbfImporter filled in
        // LoadFromDbf.
        this.bindingSource.DataSource = this.GetSource().GetTable();
        this.grid.dgwMain.DataSource = this.bindingSource;
        // Called once at load because the table may be empty, in which case OK starts disabled.
        this.UpdateButtons();
    }

    private void Grid_ScrollDataChanged(object sender, EventArgs e)
    {
        this.UpdateButtons();
    }

    /// <summary>
    /// OK is enabled only while the binding source holds at least one row. With zero rows
    /// bindingSource.Current is null, and SelectCurrent's cast could not yield a row. The Cancel
    /// button is never disabled by this code.
    /// </summary>
    private void UpdateButtons()
    {
        bool enabled = (this.bindingSource.Count > 0);
        this.okButton.Enabled = enabled;
    }

    private void Grid_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
    {
        // RowIndex -1 is the column header row, so double-clicking a header does nothing instead
        // of choosing a record.
        if(e.RowIndex == -1)
            return;
        
        this.SelectCurrent();
    }

    private void OkButton_Click(object sender, EventArgs e)
    {
        this.SelectCurrent();
    }

    /// <summary>
    /// Stores the DataRow behind the grid's current position on the importer, then sets
    /// DialogResult to OK, which closes the modal dialog. The caller reads the choice through
    /// DbfImporter.GetRow after ShowDialog returns.
    /// </summary>
    private void SelectCurrent()
    {
        this.GetSource().SetRow(((DataRowView)this.bindingSource.Current).Row);
        this.DialogResult = DialogResult.OK;
    }

    private void CancelButton_Click(object sender, EventArgs e)
    {
        this.CancelSelection();
    }

    /// <summary>
    /// Setting DialogResult to Cancel closes the dialog and makes ShowPicker return false; the
    /// importer's row is left as it was.
    /// </summary>
    private void CancelSelection()
    {
        this.DialogResult = DialogResult.Cancel;
    }

    /// <summary>
    /// KeyPreview is on, so the form sees Enter and Escape before the grid does.
    /// PerformClick goes through the buttons, so Enter does nothing while OK is disabled.
    /// </summary>
    private void RecordPickerForm_KeyDown(object sender, KeyEventArgs e)
    {
        if(e.KeyCode == Keys.Enter)
            this.okButton.PerformClick();
        if(e.KeyCode == Keys.Escape)
            this.cancelButton.PerformClick();
    }

    /// <summary>
    /// Disposes the component container when one exists, then lets Form release its own resources.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if(disposing && this.components != null)
            this.components.Dispose();
        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the tool strip with the OK and Cancel buttons and the grid, and wires the button
    /// Click, Load and KeyDown handlers. The grid's PrimaryGUIDKeyName is the same string-table
    /// entry as the Guid column that DbfImporter creates. InterlockingSignal is cleared here and
    /// set again in InitializeGrid.
    /// </summary>
    private void InitializeComponent()
    {
        var resources = new System.ComponentModel.ComponentResourceManager(typeof(RecordPickerForm));
        this.toolStrip = new System.Windows.Forms.ToolStrip();
        this.okButton = new System.Windows.Forms.ToolStripButton();
        this.cancelButton = new System.Windows.Forms.ToolStripButton();
        this.grid = new lcdgv.LCGrid();
        this.toolStrip.SuspendLayout();
        this.SuspendLayout();
        this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.okButton,
        this.cancelButton});
        this.toolStrip.Location = new System.Drawing.Point(0, 0);
        this.toolStrip.Name = StringTable.amk(-438494224);
        this.toolStrip.Size = new System.Drawing.Size(405, 25);
        this.toolStrip.TabIndex = 1;
        this.toolStrip.Text = StringTable.amk(-438494224);
        this.okButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.amk(-438494269))));
        this.okButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.okButton.Name = StringTable.amk(-438494243);
        this.okButton.Size = new System.Drawing.Size(43, 22);
        this.okButton.Text = StringTable.amk(-438494303);
        this.okButton.Click += new System.EventHandler(OkButton_Click);
        this.cancelButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.amk(-438494296))));
        this.cancelButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.cancelButton.Name = StringTable.amk(-438494330);
        this.cancelButton.Size = new System.Drawing.Size(51, 22);
        this.cancelButton.Text = StringTable.amk(-438480537);
        this.cancelButton.Click += new System.EventHandler(CancelButton_Click);
        this.grid.AllowInsertKeyForSelectRows = false;
        this.grid.AllowRowHeaderClickForSelectRows = true;
        this.grid.AllowSearch = true;
        this.grid.AllowSelectRows = false;
        this.grid.AllowSortColumns = true;
        this.grid.AllowSpaceBarKeyForSelectRows = false;
        this.grid.CustomBackColorSelection = System.Drawing.SystemColors.AppWorkspace;
        this.grid.Dock = System.Windows.Forms.DockStyle.Fill;
        this.grid.FullRowGridColor = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(196)))), ((int)(((byte)(222)))));
        this.grid.FullText = false;
        this.grid.InterlockingSignal = null;
        this.grid.Location = new System.Drawing.Point(0, 25);
        this.grid.Name = StringTable.amk(-438461626);
        this.grid.PrimaryGUIDKeyName = StringTable.amk(-438491974);
        this.grid.SelectionGridColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(32)))), ((int)(((byte)(96)))));
        this.grid.Size = new System.Drawing.Size(405, 237);
        this.grid.TabIndex = 2;
        this.grid.UseClasicDataGridViewMouseWheel = false;
        this.grid.UseSimpleBackColor = false;
        this.grid.VisibleFullTextButton = true;
        this.grid.VisibleSearchColumnCaption = true;
        this.grid.ZebraGridColor = System.Drawing.Color.WhiteSmoke;
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(405, 262);
        this.Controls.Add(this.grid);
        this.Controls.Add(this.toolStrip);
        this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringTable.amk(-438496015))));
        this.KeyPreview = true;
        this.MinimizeBox = false;
        this.Name = StringTable.amk(-438461611);
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = StringTable.amk(-438461658);
        this.Load += new System.EventHandler(RecordPickerForm_Load);
        this.KeyDown += new System.Windows.Forms.KeyEventHandler(RecordPickerForm_KeyDown);
        this.toolStrip.ResumeLayout(false);
        this.toolStrip.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();
    }

}

/// <summary>
/// Reads a DBF file into a DataTable and lets the user pick one of its rows. Construct it, call
/// ShowPicker, and on true read the chosen row from GetRow; the table and the row stay available
/// afterwards.
/// </summary>
internal sealed class DbfImporter
{
    /// <summary>
    /// Supplies the user data folder and the error display used by LoadFromDbf.
    /// </summary>
    private AppConfig config;
    private DataTable table;
    /// <summary>
    /// The row picked in RecordPickerForm; it stays null until a selection is made.
    /// </summary>
    private DataRow row;

    /// <summary>
    /// The table is built empty here, so GetTable does not return null and LoadFromDbf can add rows
    /// without creating it.
    /// </summary>
    public DbfImporter(AppConfig config)
    {
        SetRecord(config);
        CreateTable();
    }

    public AppConfig GetRecord()
    {
        return config;
    }

    public void SetRecord(AppConfig value)
    {
        config = value;
    }

    public DataTable GetTable()
    {
        return table;
    }

    public void SetTable(DataTable value)
    {
        table = value;
    }

    public DataRow GetRow()
    {
        return row;
    }

    public void SetRow(DataRow value)
    {
        row = value;
    }

    /// <summary>
    /// Returns true only when the file loaded and the user confirmed a row with OK, Enter or a
    /// double-click. It returns false if the file could not be opened (the error has already been
    /// shown) or if the dialog was cancelled or closed. The using block disposes the form once
    /// ShowDialog returns.
    /// </summary>
    public bool ShowPicker()
    {
        bool value = false;

        if(!this.LoadFromDbf())
            return value;

        using(RecordPickerForm form = new RecordPickerForm())
        {
            // Must come before ShowDialog because the form's Load handler reads the source's
            // table.
            form.SetSource(this);
            
            if(form.ShowDialog() == DialogResult.OK)
                return true;
        }
        
        return value;
    }

    /// <summary>
    /// Builds the path from the user data folder and a fixed file name, opens it with BFTableClass
    /// and copies every record into the table. Returns true on success even when the file has no
    /// records.
    /// </summary>
    public bool LoadFromDbf()
    {
        bool value = false;
        string path = this.GetRecord().SessionData().UserDataFolder() + StringTable.amk(-438461637);
        BFTableClass dbf = new BFTableClass();

        // Any non-zero result from Open counts as failure. The path goes into the message passed
        // to ShowError, and the picker is not shown.
        if(dbf.Open(path) != 0)
        {
            this.GetRecord().ShowError(string.Format(StringTable.amk(-438484138), path));
            dbf = null;
            return value;
        }

        // Skipping the loop for zero records keeps the do-while from reading a record from an
        // empty file, since its body runs before Next is first tested.
        if(dbf.RecCount > 0)
        {
            dbf.Top();
            
            // Each pass copies the current record, then Next advances. A result of 1 from Next
            // ends the loop, so the last record is copied before the loop stops.
            do
            {
                DataRow newRow = GetTable().NewRow();
                // The Guid is new on every load and not read from the file, so it identifies a row
                // only within this table.
                newRow[StringTable.amk(-438491974)] = Guid.NewGuid();
                // Each field is read by the same string-table name used for its table column, so
                // file field names and column names come from the same entries.
                newRow[StringTable.amk(-438498196)] = FieldReader.ReadString(dbf, StringTable.amk(-438498196));
                newRow[StringTable.amk(-438461588)] = FieldReader.ReadString(dbf, StringTable.amk(-438461588));
                newRow[StringTable.amk(-438498186)] = FieldReader.ReadInt(dbf, StringTable.amk(-438498186));
                GetTable().Rows.Add(newRow);
            }
            while(dbf.Next() != 1);
        }
        
        dbf.Close();
        value = true;
        return value;
    }

    /// <summary>
    /// Defines four columns: a Guid key, two strings and an int. The Guid column's name matches the
    /// grid's PrimaryGUIDKeyName, and the two string columns are the ones the picker grid adds.
    /// </summary>
    private void CreateTable()
    {
        this.SetTable(new DataTable());
        this.GetTable().Columns.Add(StringTable.amk(-438491974), typeof(Guid));
        this.GetTable().Columns.Add(StringTable.amk(-438498196), typeof(string));
        this.GetTable().Columns.Add(StringTable.amk(-438461588), typeof(string));
        this.GetTable().Columns.Add(StringTable.amk(-438498186), typeof(int));
    }

}

internal sealed partial class XmlExporter
{
    /// <summary>
    /// The document being built. rootNode, listNode, documentNode and itemsNode point into it and
    /// are replaced when CreateDocument and AddDocumentNode run.
    /// </summary>
    private XmlDocument document;
    private XmlNode rootNode;
    /// <summary>
    /// List element chosen by ItemKind; every document element is added under it.
    /// </summary>
    private XmlNode listNode;
    /// <summary>
    /// The current document element. AddDocumentNode replaces it each time a new group of rows
    /// starts.
    /// </summary>
    private XmlNode documentNode;
    /// <summary>
    /// Where AddItem appends items: a child of documentNode for invoice kinds, otherwise
    /// documentNode itself.
    /// </summary>
    private XmlNode itemsNode;
    private AppConfig config;
    private DataTable table;
    /// <summary>
    /// Rows allowed in one document element before Export starts another. All elements still go
    /// into a single file.
    /// </summary>
    private int maxRowsPerFile;
    private RecordStore options;
    /// <summary>
    /// Receives the path of each saved file. SaveDocument adds to it, so it must be set before
    /// Export.
    /// </summary>
    private List<string> savedFiles;

    public AppConfig GetRecord()
    {
        return config;
    }

    public void SetRecord(AppConfig value)
    {
        config = value;
    }

    public DataTable GetTable()
    {
        return table;
    }

    public void SetTable(DataTable value)
    {
        table = value;
    }

    public int GetMaxRowsPerFile()
    {
        return maxRowsPerFile;
    }

    public void SetMaxRowsPerFile(int value)
    {
        maxRowsPerFile = value;
    }

    public RecordStore GetOptions()
    {
        return options;
    }

    public void SetOptions(RecordStore value)
    {
        options = value;
    }

    public List<string> GetSavedFiles()
    {
        return savedFiles;
    }

    public void SetSavedFiles(List<string> value)
    {
        savedFiles = value;
    }

    /// <summary>
    /// Returns false as soon as any step fails, and nothing is saved in that case. On success, one
    /// file holds all exported rows.
    /// </summary>
    public bool Export()
    {
        bool value = false;
        
        if(!this.CreateDocument())
            return value;

        if(!this.AddDocumentNode())
            return value;

        int rowsInDocument = 1;
        int rowCount = 1;
        // The filter text comes from the string table formatted with 0. Only matching rows are
        // exported, in the order Select returns them.
        DataRow[] rows = GetTable().Select(string.Format(StringTable.amk(-438482359), 0));

        foreach(DataRow row in rows)
        {
            // Unless ann() returns 2, the export stops after five rows: rowCount is 1 before the
            // first row and 6 before the sixth, which breaks the loop.
            if(this.GetRecord().ann() != 2 && rowCount > 5)
                break;
            
            // rowsInDocument is the next row's position in the current document element. With a
            // limit of 3, rows 1 to 3 go into the first element; before row 4 the count is 4, so a
            // new element starts and the count resets to 1. With a limit of 0, even the first row
            // starts a new element, leaving the first one empty.
            if(rowsInDocument > GetMaxRowsPerFile())
            {
                if(!AddDocumentNode())
                    return value;
                
                rowsInDocument = 1;
            }

            if(!this.AddItem(row))
                return value;

            rowsInDocument++;
            rowCount++;
        }

        // Saving happens once, after the loop, so every document element lands in the same file.
        if(!SaveDocument())
            return value;

        value = true;

        return value;
    }

    /// <summary>
    /// Appends one item element to itemsNode and fills it from the row. Element names follow the
    /// element kind of Priority(), and optional elements follow the option flags. The casts to
    /// decimal, DateTime and ItemStatus need the row to hold values of those exact types; a DBNull
    /// throws. Every path that completes returns true.
    /// </summary>
    private bool AddItem(DataRow row)
    {
        bool value = false;
        XmlNode node;
        var kind = this.GetElementKind(this.GetOptions().Priority());
        XmlNode itemNode = this.document.CreateElement(StringTable.amk(-438461423));
        this.itemsNode.AppendChild(itemNode);
        // Order kinds use a different element name for this field, but the text comes from the
        // same column either way.
        XmlElement nameElement = (kind == ElementKind.Order ? this.document.CreateElement(StringTable.amk(-438501196)) : this.document.CreateElement(StringTable.amk(-438500356)));

        node = nameElement;
        node.InnerText = row[StringTable.amk(-438500356)].ToString();
        itemNode.AppendChild(node);

        if(this.GetOptions().Italic())
        {
            node = this.document.CreateElement(StringTable.amk(-438498155));
            node.InnerText = row[StringTable.amk(-438498155)].ToString();
            itemNode.AppendChild(node);
        }

        // For invoice kinds the amount block is written even when Visible() is off.
        if(this.GetOptions().Visible() || kind == ElementKind.Invoice)
        {
            // With Verbose() the raw amount goes under the element name that AddDocumentNode also
            // uses for its currency block. The amount element then holds the value converted by
            // ConvertAmount with Ratio() and Depth() to 4 places.
            if(this.GetOptions().Verbose())
            {
                node = this.document.CreateElement(StringTable.amk(-438461209));
                node.InnerText = XmlConvert.ToString((decimal)row[StringTable.amk(-438490930)]);
                itemNode.AppendChild(node);
                node = this.document.CreateElement(StringTable.amk(-438490930));
                node.InnerText = XmlConvert.ToString(ProductRules.BindingHelper.ConvertAmount((decimal)row[StringTable.amk(-438490930)], this.GetOptions().Ratio(), this.GetOptions().Depth(), 4));
                itemNode.AppendChild(node);
            }
            else
            {
                node = this.document.CreateElement(StringTable.amk(-438490930));
                node.InnerText = XmlConvert.ToString((decimal)row[StringTable.amk(-438490930)]);
                itemNode.AppendChild(node);
            }

            // Written with fixed text whenever the amount block is written.
            node = this.document.CreateElement(StringTable.amk(-438461206));
            node.InnerText = StringTable.amk(-438496341);
            itemNode.AppendChild(node);
        }

        if(this.GetOptions().Visible())
        {
            node = (kind == ElementKind.Stock ? this.document.CreateElement(StringTable.amk(-438461238)) : this.document.CreateElement(StringTable.amk(-438461244)));

            // Only Zero, Low and High set text; any other Scope leaves the element empty but still
            // appends it.
            switch(this.GetOptions().Scope())
            {
                case AccessScope.Zero:
                    node.InnerText = StringTable.amk(-438496796);
                    break;
                case AccessScope.Low:
                    node.InnerText = StringTable.amk(-438496341);
                    break;
                case AccessScope.High:
                    node.InnerText = StringTable.amk(-438461224);
                    break;
            }

            itemNode.AppendChild(node);
        }

        node = this.document.CreateElement(StringTable.amk(-438490807));
        node.InnerText = XmlConvert.ToString((decimal)row[StringTable.amk(-438490807)]);
        itemNode.AppendChild(node);

        if(this.GetOptions().Pinned())
        {
            node = (kind == ElementKind.Order ? this.document.CreateElement(StringTable.amk(-438461280)) : this.document.CreateElement(StringTable.amk(-438490948)));
            node.InnerText = XmlConvert.ToString((decimal)row[StringTable.amk(-438490948)]);
            itemNode.AppendChild(node);
        }

        // A date equal to DateTime.MinValue means none, and no element is written. Otherwise the
        // value is serialized in local-time mode.
        if(kind == ElementKind.Stock && this.GetOptions().Reversed() && (DateTime)row[StringTable.amk(-438490035)] != DateTime.MinValue)
        {
            node = this.document.CreateElement(StringTable.amk(-438461270));
            node.InnerText = XmlConvert.ToString((DateTime)row[StringTable.amk(-438490035)], XmlDateTimeSerializationMode.Local);
            itemNode.AppendChild(node);
        }

        // Stock items get a sub-element that collects their extra fields. Other rows get the price
        // and two group elements instead.
        if((ItemStatus)row[StringTable.amk(-438478571)] == ItemStatus.StockItem)
        {
            XmlNode stockNode = this.document.CreateElement(StringTable.amk(-438461307));

            itemNode.AppendChild(stockNode);

            if(kind == ElementKind.Stock)
            {
                node = this.document.CreateElement(StringTable.amk(-438461290));
                node.InnerText = StringTable.amk(-438461087);
                stockNode.AppendChild(node);
            }

            if(this.GetOptions().Bold())
            {
                // For stock kinds this value is placed on the item itself rather than inside the
                // stock sub-element.
                if(kind == ElementKind.Stock)
                {
                    node = this.document.CreateElement(StringTable.amk(-438500329));
                    node.InnerText = XmlConvert.ToString((decimal)row[StringTable.amk(-438500329)]);
                    itemNode.AppendChild(node);
                }
                else
                {
                    node = this.document.CreateElement(StringTable.amk(-438500329));
                    node.InnerText = XmlConvert.ToString((decimal)row[StringTable.amk(-438500329)]);
                    stockNode.AppendChild(node);
                }
            }

            if(this.GetOptions().Cached())
            {
                node = this.document.CreateElement(StringTable.amk(-438461079));
                node.InnerText = row[StringTable.amk(-438490828)].ToString();
                stockNode.AppendChild(node);
            }

            if(this.GetOptions().Locked())
            {
                node = this.document.CreateElement(StringTable.amk(-438500841));
                node.InnerText = row[StringTable.amk(-438500841)].ToString();
                stockNode.AppendChild(node);
            }

            if(this.GetOptions().Shared())
            {
                node = this.document.CreateElement(StringTable.amk(-438483913));
                node.InnerText = row[StringTable.amk(-438490899)].ToString();
                stockNode.AppendChild(node);
            }

            if(this.GetOptions().Hidden())
            {
                node = this.document.CreateElement(StringTable.amk(-438483958));
                node.InnerText = row[StringTable.amk(-438500625)].ToString();
                stockNode.AppendChild(node);
            }

            if(this.GetOptions().Archived())
            {
                node = this.document.CreateElement(StringTable.amk(-438483963));
                node.InnerText = row[StringTable.amk(-438500635)].ToString();
                stockNode.AppendChild(node);
            }
        }
        else
        {
            XmlNode targetNode = null;

            // For invoice kinds these fields go into a child element; for other kinds they go
            // straight on the item.
            if(kind == ElementKind.Invoice)
            {
                targetNode = this.document.CreateElement(StringTable.amk(-438461072));
                itemNode.AppendChild(targetNode);
            }
            else
                targetNode = itemNode;

            ItemKind itemKind = this.GetOptions().Priority();

            // The price is written only for issued invoices, issued offers and received offers,
            // and only when Visible() is on.
            if(this.GetOptions().Visible() && (itemKind == ItemKind.IssuedInvoice || itemKind == ItemKind.IssuedOffer || itemKind == ItemKind.ReceivedOffer))
            {
                node = this.document.CreateElement(StringTable.amk(-438461117));
                RoundingMode mode;

                // Scope picks the rounding: Zero and any unlisted value give None, Low gives
                // HalfUp, and High gives HalfDown.
                switch(this.GetOptions().Scope())
                {
                    case AccessScope.Zero:
                        mode = RoundingMode.None;
                        break;
                    case AccessScope.Low:
                        mode = RoundingMode.HalfUp;
                        break;
                    case AccessScope.High:
                        mode = RoundingMode.HalfDown;
                        break;
                    default:
                        mode = RoundingMode.None;
                        break;
                }
                // With Verbose() the rounded gross price is then converted with Depth() and
                // Ratio(); otherwise it stays unconverted.
                if(this.GetOptions().Verbose())
                    node.InnerText = XmlConvert.ToString(this.CalculatePrice((decimal)row[StringTable.amk(-438490930)], mode, (decimal)row[StringTable.amk(-438490948)], this.GetOptions().Depth(), this.GetOptions().Ratio()));
                else
                    node.InnerText = XmlConvert.ToString(this.CalculatePrice((decimal)row[StringTable.amk(-438490930)], mode, (decimal)row[StringTable.amk(-438490948)]));

                targetNode.AppendChild(node);
            }

            // Each of the two groups holds one child with the same element name, filled from two
            // different columns.
            var firstGroup = this.document.CreateElement(StringTable.amk(-438461101));

            targetNode.AppendChild(firstGroup);
            
            node = this.document.CreateElement(StringTable.amk(-438479524));
            node.InnerText = row[StringTable.amk(-438479552)].ToString();
            firstGroup.AppendChild(node);
            
            var secondGroup = this.document.CreateElement(StringTable.amk(-438461145));
            targetNode.AppendChild(secondGroup);
            node = this.document.CreateElement(StringTable.amk(-438479524));
            node.InnerText = row[StringTable.amk(-438479583)].ToString();
            secondGroup.AppendChild(node);
        }

        value = true;

        return value;
    }

    /// <summary>
    /// The file name is the folder from TempFolder() followed by a new Guid, so each export writes a new
    /// file and never overwrites an old one. A failed save is reported and returns false; a saved
    /// path is recorded in both lists, and the document is dropped; a later export must call
    /// CreateDocument first.
    /// </summary>
    private bool SaveDocument()
    {
        bool value = false;
        // The Guid is appended straight to TempFolder() with no separator and no extension added,
        // so the folder string must end with a separator for the file to land inside it.
        string path = this.GetRecord().TempFolder() + Guid.NewGuid().ToString();

        try
        {
            this.document.Save(path);
            value = true;
        }
        catch(Exception ex)
        {
            this.GetRecord().ShowError(string.Format(StringTable.amk(-438461131), path, ex.Message));
            return value;
        }

        this.GetSavedFiles().Add(path);
        this.GetRecord().GeneratedFiles().Add(path);
        this.document = null;
        value = true;
        return value;
    }

    /// <summary>
    /// Starts a new XmlDocument with a declaration and a root element, then adds the list element
    /// whose name depends on Priority(). rootNode and listNode are set here, so this must run
    /// before AddDocumentNode. Every path shown returns true.
    /// </summary>
    private bool CreateDocument()
    {
        bool value = false;
        this.document = new XmlDocument();

        XmlNode declaration = this.document.CreateXmlDeclaration(StringTable.amk(-438461016), StringTable.amk(-438461006), null);
        this.document.AppendChild(declaration);
        this.rootNode = this.document.CreateElement(StringTable.amk(-438461041));
        this.document.AppendChild(this.rootNode);
        
        // Each of the thirteen listed ItemKind values picks its own list element name.
        switch(this.GetOptions().Priority())
        {
            case ItemKind.IssuedInvoice:
                this.listNode = this.document.CreateElement(StringTable.amk(-438461025));
                break;
            case ItemKind.ReceivedInvoice:
                this.listNode = this.document.CreateElement(StringTable.amk(-438460822));
                break;
            case ItemKind.TransferNote:
                this.listNode = this.document.CreateElement(StringTable.amk(-438460858));
                break;
            case ItemKind.IssueNote:
                this.listNode = this.document.CreateElement(StringTable.amk(-438460846));
                break;
            case ItemKind.ReceiptNote:
                this.listNode = this.document.CreateElement(StringTable.amk(-438460881));
                break;
            case ItemKind.DeliveryNote:
                this.listNode = this.document.CreateElement(StringTable.amk(-438460869));
                break;
            case ItemKind.SalesReceipt:
                this.listNode = this.document.CreateElement(StringTable.amk(-438460908));
                break;
            case ItemKind.ReturnNote:
                this.listNode = this.document.CreateElement(StringTable.amk(-438460701));
                break;
            case ItemKind.ReceivedOffer:
                this.listNode = this.document.CreateElement(StringTable.amk(-438460673));
                break;
            case ItemKind.IssuedOffer:
                this.listNode = this.document.CreateElement(StringTable.amk(-438460728));
                break;
            case ItemKind.IssuedOrder:
                this.listNode = this.document.CreateElement(StringTable.amk(-438460761));
                break;
            case ItemKind.ReceivedOrder:
                this.listNode = this.document.CreateElement(StringTable.amk(-438460750));
                break;
            case ItemKind.Demand:
                this.listNode = this.document.CreateElement(StringTable.amk(-438460786));
                break;
        }
        
        this.rootNode.AppendChild(this.listNode);
        value = true;
        return value;
    }

    /// <summary>
    /// Adds one document element under listNode, named by Priority(), and points documentNode and
    /// itemsNode at it. Export calls it once up front and again each time the row limit is passed.
    /// Each document element gets its own footer and, with Verbose(), its own currency block.
    /// </summary>
    private bool AddDocumentNode()
    {
        bool value = false;
        XmlNode node;
        ElementKind kind = this.GetElementKind(this.GetOptions().Priority());

        switch(this.GetOptions().Priority())
        {
            case ItemKind.IssuedInvoice:
                this.documentNode = this.document.CreateElement(StringTable.amk(-438460776));
                this.listNode.AppendChild(this.documentNode);
                break;
            case ItemKind.ReceivedInvoice:
                this.documentNode = this.document.CreateElement(StringTable.amk(-438460567));
                this.listNode.AppendChild(this.documentNode);
                break;
            case ItemKind.TransferNote:
                this.documentNode = this.document.CreateElement(StringTable.amk(-438460545));
                this.listNode.AppendChild(this.documentNode);
                break;
            case ItemKind.IssueNote:
                this.documentNode = this.document.CreateElement(StringTable.amk(-438460595));
                this.listNode.AppendChild(this.documentNode);
                break;
            case ItemKind.ReceiptNote:
                this.documentNode = this.document.CreateElement(StringTable.amk(-438460592));
                this.listNode.AppendChild(this.documentNode);
                break;
            case ItemKind.DeliveryNote:
                this.documentNode = this.document.CreateElement(StringTable.amk(-438460634));
                this.listNode.AppendChild(this.documentNode);
                break;
            case ItemKind.SalesReceipt:
                this.documentNode = this.document.CreateElement(StringTable.amk(-438460619));
                this.listNode.AppendChild(this.documentNode);
                break;
            case ItemKind.ReturnNote:
                this.documentNode = this.document.CreateElement(StringTable.amk(-438460614));
                this.listNode.AppendChild(this.documentNode);
                break;
            case ItemKind.ReceivedOffer:
                this.documentNode = this.document.CreateElement(StringTable.amk(-438460664));
                this.listNode.AppendChild(this.documentNode);
                break;
            case ItemKind.IssuedOffer:
                this.documentNode = this.document.CreateElement(StringTable.amk(-438460641));
                this.listNode.AppendChild(this.documentNode);
                break;
            case ItemKind.IssuedOrder:
                this.documentNode = this.document.CreateElement(StringTable.amk(-438460436));
                this.listNode.AppendChild(this.documentNode);
                break;
            case ItemKind.ReceivedOrder:
                this.documentNode = this.document.CreateElement(StringTable.amk(-438460419));
                this.listNode.AppendChild(this.documentNode);
                break;
            case ItemKind.Demand:
                this.documentNode = this.document.CreateElement(StringTable.amk(-438460477));
                this.listNode.AppendChild(this.documentNode);
                break;
        }
        
        // Invoice kinds nest items in their own child element. Other kinds put items directly in
        // the document element, next to the footer.
        if(kind == ElementKind.Invoice)
        {
            this.itemsNode = this.document.CreateElement(StringTable.amk(-438460457));
            this.documentNode.AppendChild(this.itemsNode);
        }
        else
            this.itemsNode = this.documentNode;
        
        // The three kinds differ only in the footer element's name; each gets the text of
        // Footer().
        switch(kind)
        {
            case ElementKind.Invoice:
                node = this.document.CreateElement(StringTable.amk(-438460509));
                node.InnerText = this.GetOptions().Footer();
                this.documentNode.AppendChild(node);
                break;
            case ElementKind.Stock:
                node = this.document.CreateElement(StringTable.amk(-438460491));
                node.InnerText = this.GetOptions().Footer();
                this.documentNode.AppendChild(node);
                break;
            case ElementKind.Order:
                node = this.document.CreateElement(StringTable.amk(-438460540));
                node.InnerText = this.GetOptions().Footer();
                this.documentNode.AppendChild(node);
                break;
        }

        // Records Prefix(), Depth() and Ratio(), the same values AddItem uses to convert amounts
        // when Verbose() is on.
        if(this.GetOptions().Verbose())
        {
            var currencyNode = this.document.CreateElement(StringTable.amk(-438461209));
            this.documentNode.AppendChild(currencyNode);
            var rateNode = this.document.CreateElement(StringTable.amk(-438460521));
            currencyNode.AppendChild(rateNode);

            node = this.document.CreateElement(StringTable.amk(-438498196));
            node.InnerText = this.GetOptions().Prefix();
            rateNode.AppendChild(node);
            node = this.document.CreateElement(StringTable.amk(-438498186));
            node.InnerText = XmlConvert.ToString(this.GetOptions().Depth());
            rateNode.AppendChild(node);
            node = this.document.CreateElement(StringTable.amk(-438460520));
            node.InnerText = XmlConvert.ToString(this.GetOptions().Ratio());
            rateNode.AppendChild(node);
        }
        value = true;
        return value;
    }

    /// <summary>
    /// Passes the price, the rounding mode and the VAT rate to DecimalMath.GrossPrice with 4 decimal
    /// places. RoundingMode.None is passed as the second mode.
    /// </summary>
    private decimal CalculatePrice(decimal value, RoundingMode mode, decimal rate)
    {
        return DecimalMath.GrossPrice(value, mode, rate, RoundingMode.None, 4);
    }

    /// <summary>
    /// Computes the price first and converts it with ConvertAmount only afterwards, so the rounding is applied
    /// to the amount before conversion.
    /// </summary>
    private decimal CalculatePrice(decimal value, RoundingMode mode, decimal rate, int depth, decimal ratio)
    {
        decimal num = this.CalculatePrice(value, mode, rate);
        
        return ProductRules.BindingHelper.ConvertAmount(num, ratio, depth, 4);
    }

    /// <summary>
    /// Maps ItemKind to an element layout: the two invoice kinds to Invoice, the six note and
    /// receipt kinds to Stock, and all others, including offers, orders and Demand, to Order.
    /// </summary>
    private ElementKind GetElementKind(ItemKind itemKind)
    {
        ElementKind result = ElementKind.Order;

        switch(itemKind)
        {
            case ItemKind.IssuedInvoice:
            case ItemKind.ReceivedInvoice:
                result = ElementKind.Invoice;
                break;
            case ItemKind.ReceiptNote:
            case ItemKind.IssueNote:
            case ItemKind.SalesReceipt:
            case ItemKind.DeliveryNote:
            case ItemKind.TransferNote:
            case ItemKind.ReturnNote:
                result = ElementKind.Stock;
                break;
            default:
                result = ElementKind.Order;
                break;
        }

        return result;
    }

}
