// Stand-in for the lcdgv grid control library: LCGrid, a user control holding one read-only,
// full-row-select DataGridView (dgwMain) that the program fills through AddColumn and binds through
// dgwMain.DataSource. ScrollDataChanged reports a change of the current row, of the data source or
// of the rows of a bound list (such as a BindingSource).
// The designer properties the program sets are kept; the zebra and selection colours style the grid,
// AllowSortColumns sets the columns' sort mode, the others are only stored.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace lcdgv
{
    public class LCGrid : UserControl
    {
        public DataGridView dgwMain;

        private Color zebraGridColor = Color.WhiteSmoke;
        private Color selectionGridColor = SystemColors.Highlight;
        private bool allowSortColumns = true;
        // The bound list, watched so that added, removed or reset rows raise ScrollDataChanged.
        private IBindingList boundList;

        public LCGrid()
        {
            dgwMain = new DataGridView();
            dgwMain.Dock = DockStyle.Fill;
            dgwMain.ReadOnly = true;
            dgwMain.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgwMain.MultiSelect = false;
            dgwMain.AutoGenerateColumns = false;
            dgwMain.AllowUserToAddRows = false;
            dgwMain.AllowUserToDeleteRows = false;
            dgwMain.RowHeadersWidth = 24;
            dgwMain.CurrentCellChanged += OnDataChanged;
            dgwMain.DataSourceChanged += OnDataSourceChanged;
            Controls.Add(dgwMain);
            ApplyColors();
        }

        public event EventHandler ScrollDataChanged;

        public string InterlockingSignal { get; set; }

        public bool AllowInsertKeyForSelectRows { get; set; }
        public bool AllowRowHeaderClickForSelectRows { get; set; }
        public bool AllowSearch { get; set; }
        public bool AllowSelectColumns { get; set; }
        public bool AllowSelectRows { get; set; }
        public bool AllowSpaceBarKeyForSelectRows { get; set; }
        public bool FullText { get; set; }
        public bool UseClasicDataGridViewMouseWheel { get; set; }
        public bool UseSimpleBackColor { get; set; }
        public bool VisibleFullTextButton { get; set; }
        public bool VisibleSearchColumnCaption { get; set; }
        public Color CustomBackColorSelection { get; set; }
        public Color FullRowGridColor { get; set; }
        public string PrimaryGUIDKeyName { get; set; }

        public bool AllowSortColumns
        {
            get { return allowSortColumns; }
            set
            {
                allowSortColumns = value;
                foreach (DataGridViewColumn column in dgwMain.Columns)
                {
                    column.SortMode = SortMode();
                }
            }
        }

        /// <summary>Back colour of every second row.</summary>
        public Color ZebraGridColor
        {
            get { return zebraGridColor; }
            set
            {
                zebraGridColor = value;
                ApplyColors();
            }
        }

        /// <summary>Back colour of the selected row.</summary>
        public Color SelectionGridColor
        {
            get { return selectionGridColor; }
            set
            {
                selectionGridColor = value;
                ApplyColors();
            }
        }

        /// <summary>Adds a text column bound to dataMember, also its Name, headed by caption.</summary>
        public void AddColumn(string dataMember, string caption, bool visible, int width)
        {
            DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
            column.Name = dataMember;
            column.DataPropertyName = dataMember;
            column.HeaderText = caption;
            column.Visible = visible;
            column.Width = width;
            column.ReadOnly = true;
            column.SortMode = SortMode();
            dgwMain.Columns.Add(column);
        }

        private DataGridViewColumnSortMode SortMode()
        {
            return allowSortColumns ? DataGridViewColumnSortMode.Automatic : DataGridViewColumnSortMode.NotSortable;
        }

        private void ApplyColors()
        {
            dgwMain.AlternatingRowsDefaultCellStyle.BackColor = zebraGridColor;
            dgwMain.DefaultCellStyle.SelectionBackColor = selectionGridColor;
            dgwMain.DefaultCellStyle.SelectionForeColor = Color.White;
            dgwMain.AlternatingRowsDefaultCellStyle.SelectionBackColor = selectionGridColor;
            dgwMain.AlternatingRowsDefaultCellStyle.SelectionForeColor = Color.White;
        }

        private void OnDataSourceChanged(object sender, EventArgs e)
        {
            if (boundList != null)
            {
                boundList.ListChanged -= OnDataChanged;
            }
            boundList = dgwMain.DataSource as IBindingList;
            if (boundList != null)
            {
                boundList.ListChanged += OnDataChanged;
            }
            OnDataChanged(sender, e);
        }

        private void OnDataChanged(object sender, EventArgs e)
        {
            EventHandler handler = ScrollDataChanged;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }
    }
}
