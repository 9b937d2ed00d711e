/*
 * Lists the records loaded by a RecordLookup in a grid and returns the user's choice through that
 * same object. The caller must set Model before ShowDialog, because Load binds Model.Table.
 * Confirm, Enter or a double-click on a data row stores the current DataRow in Model.Row and
 * closes with OK. Cancel or Escape closes with Cancel.
 */
using System;
using System.Data;

using System.Windows.Forms;

using macchinaio;
using Ucd;
using mon2kdbe;

internal sealed partial class ItemPickerForm : Form
{
    private BindingSource bindingSourceGrid;

    /// <summary>
    /// The caller reads Row from this object after an OK result, including the kodeti value, which
    /// the grid does not show.
    /// </summary>
    private RecordLookup model;
    public RecordLookup Model
    { set { this.model = value; } get { return this.model; } }

    public ItemPickerForm()
    {
        InitializeComponent();
    }

    private void ItemPickerForm_Load(object sender, EventArgs e)
    {
        LoadData();
    }
    private void LoadData()
    {
        lcdgMain.InterlockingSignal = PickerConstants.MG;
        // Shows only the idassoc and nome columns, 100 and 300 wide.
        lcdgMain.AddColumn(PickerConstants.idassoc, PickerConstants.idRecor, true, 100);
        lcdgMain.AddColumn(PickerConstants.nome, PickerConstants.capNome, true, 300);
        // The second column fills whatever width the first leaves.
        lcdgMain.dgwMain.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        this.lcdgMain.dgwMain.CellMouseDoubleClick +=
            new DataGridViewCellMouseEventHandler(this.GlobalPropdgwPrincipalCellDoubleClick);
        this.lcdgMain.ScrollDataChanged += new EventHandler(this.GlobalPropscrReferenciaScroll);

        this.bindingSourceGrid = new BindingSource();
        this.bindingSourceGrid.DataSource = this.Model.Table;
        this.lcdgMain.dgwMain.DataSource = bindingSourceGrid;
        // Run once after binding so the button state matches a table that loaded empty.
        this.VerificarSelecoes();
    }

    private void GlobalPropscrReferenciaScroll(object sender, System.EventArgs e)
    {
        this.VerificarSelecoes();
    }

    /// <summary>
    /// Habilitar/Desabilitar o botão Confirmar, conforme existam linhas no Grid.
    /// </summary>
    private void VerificarSelecoes()
    {
        bool bolSelecionado = bindingSourceGrid.Count > 0;
        this.btnConfirmar.Enabled = bolSelecionado;
    }

    private void GlobalPropdgwPrincipalCellDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
    {
        // Index -1 is the column header row, which holds no record.
        if (e.RowIndex == -1) 
        {
            return;
        }
        this.SelecionarItem();
    }

    private void PropbtConfirmarClick(object sender, System.EventArgs e)
    {
        this.SelecionarItem();
    }

    private void SelecionarItem()
    {
        this.Model.Row = ((DataRowView)bindingSourceGrid.Current).Row;
        // On a modal form this closes the dialog, and ShowPicker sees OK.
        DialogResult = DialogResult.OK;
    }

    private void PropbtCancelarClick(object sender, System.EventArgs e)
    {
        this.Cancelar();
    }

    private void Cancelar()
    {
        DialogResult = DialogResult.Cancel;
    }

    private void ItemPickerForm_KeyDown(object sender, KeyEventArgs e)
    {
        // PerformClick sends the key through the same handlers as the toolbar buttons.
        if (e.KeyCode == Keys.Enter)
        {
            this.btnConfirmar.PerformClick();
        }
        if (e.KeyCode == Keys.Escape)
        {
            this.btnCancelar.PerformClick();
        }
    }
}
