using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Shows the first rows of a sample file (ColumnSelectionModel.Data(), columns named "1", "2", ...)
/// and lets the user pick one column, by OK or by a double click. The pick is written to the
/// model's Tag() as the column number, or, when the model's Options() anchor the columns by header
/// text (AnchorPoint.TK), as the text of that column in the file's first row; the import later
/// looks the column up the same way. A column with an empty header cannot be picked by its header.
/// </summary>
internal class ColumnPickerForm : Form
{
    private ColumnSelectionModel model;

    private readonly DataGridView grid = new DataGridView();

    public ColumnPickerForm()
    {
        Button okButton = new Button();
        okButton.Text = "OK";
        okButton.Click += new EventHandler(OnOkClick);
        Button cancelButton = new Button();
        cancelButton.Text = "Cancel";
        cancelButton.DialogResult = DialogResult.Cancel;
        FlowLayoutPanel buttons = new FlowLayoutPanel();
        buttons.FlowDirection = FlowDirection.RightToLeft;
        buttons.Dock = DockStyle.Bottom;
        buttons.Height = 34;
        buttons.Controls.Add(cancelButton);
        buttons.Controls.Add(okButton);

        this.grid.Dock = DockStyle.Fill;
        this.grid.ReadOnly = true;
        this.grid.AllowUserToAddRows = false;
        this.grid.AllowUserToDeleteRows = false;
        this.grid.AllowUserToResizeRows = false;
        this.grid.RowHeadersVisible = false;
        this.grid.MultiSelect = false;
        this.grid.MouseDoubleClick += new MouseEventHandler(OnGridDoubleClick);
        this.grid.KeyDown += new KeyEventHandler(OnGridKeyDown);

        this.Controls.Add(this.grid);
        this.Controls.Add(buttons);
        this.AcceptButton = okButton;
        this.CancelButton = cancelButton;
        this.ClientSize = new Size(600, 260);
        this.MinimizeBox = false;
        this.ShowInTaskbar = false;
        this.StartPosition = FormStartPosition.CenterParent;
    }

    public void Model(ColumnSelectionModel value)
    {
        this.model = value;
    }

    private ColumnSelectionModel Model()
    {
        return this.model;
    }

    /// <summary>
    /// Fills the grid with columns that cannot be sorted, so that whole columns can be selected.
    /// </summary>
    protected override void OnLoad(EventArgs e)
    {
        base.OnLoad(e);
        this.Text = Model().DisplayName();
        DataTable data = Model().Data();
        foreach (DataColumn column in data.Columns)
        {
            DataGridViewTextBoxColumn gridColumn = new DataGridViewTextBoxColumn();
            gridColumn.Name = column.ColumnName;
            gridColumn.HeaderText = column.ColumnName;
            gridColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.grid.Columns.Add(gridColumn);
        }
        foreach (DataRow row in data.Rows)
        {
            this.grid.Rows.Add(row.ItemArray);
        }
        this.grid.SelectionMode = DataGridViewSelectionMode.FullColumnSelect;
    }

    private void OnOkClick(object sender, EventArgs e)
    {
        if (this.grid.SelectedColumns.Count > 0)
        {
            Pick(this.grid.SelectedColumns[0].Index);
        }
        else if (this.grid.CurrentCell != null)
        {
            Pick(this.grid.CurrentCell.ColumnIndex);
        }
    }

    /// <summary>
    /// A double click on a cell or on a column header picks that column. The mouse event is used
    /// because Mono raises no cell event for a double click on a header.
    /// </summary>
    private void OnGridDoubleClick(object sender, MouseEventArgs e)
    {
        DataGridView.HitTestInfo hit = this.grid.HitTest(e.X, e.Y);
        if ((hit.Type == DataGridViewHitTestType.Cell || hit.Type == DataGridViewHitTestType.ColumnHeader) && hit.ColumnIndex >= 0)
        {
            Pick(hit.ColumnIndex);
        }
    }

    /// <summary>
    /// The grid keeps the Enter key from the form's OK button, so Enter is handled here.
    /// </summary>
    private void OnGridKeyDown(object sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.Enter)
        {
            e.Handled = true;
            OnOkClick(sender, e);
        }
    }

    /// <summary>
    /// Writes the pick to the model and closes with OK; returns false, leaving the form open, when
    /// the column has no header text to pick it by.
    /// </summary>
    private bool Pick(int columnIndex)
    {
        bool result = false;
        DataTable data = Model().Data();
        string tag = data.Columns[columnIndex].ColumnName;
        if (Model().Options() == AnchorPoint.TK)
        {
            tag = data.Rows.Count > 0 ? data.Rows[0][columnIndex].ToString().Trim() : string.Empty;
        }
        if (string.IsNullOrEmpty(tag))
        {
            return result;
        }
        Model().Tag(tag);
        this.DialogResult = DialogResult.OK;
        result = true;
        return result;
    }
}
