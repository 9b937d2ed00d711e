/*
 * Shows the rows that an ItemSearch has loaded and lets the user pick one. The caller sets Model
 * before ShowDialog, because Load reads Model.Kind and Model.Table. Confirm, Enter or a
 * double-click on a data row stores the current row in Model.Row and closes with OK. Cancel or
 * Escape closes with Cancel.
 */
using System;
using System.Data;

using System.Windows.Forms;

using macchinaio;
using Ucd;
using mon2kdbe;

internal sealed partial class DetailPickerForm : Form
{
    private BindingSource bindingSourceGrid;

    /// <summary>
    /// Shared with the caller: its Table feeds the grid and its Row receives the choice.
    /// </summary>
    private ItemSearch model;
    public ItemSearch Model
    { set { this.model = value; } get { return this.model; } }

    public DetailPickerForm()
    {
        InitializeComponent();
    }

    private void DetailPickerForm_Load(object sender, EventArgs e)
    {
        LoadData();
    }

    private void LoadData()
    {
        lblTipoDoc.Text = string.Format(PickerConstants.strTipDocto1, ItemSearch.KindLabel(this.Model.Kind));
        lcdgMain.InterlockingSignal = PickerConstants.MG;
        lcdgMain.AddColumn(PickerConstants.wtexto, PickerConstants.wtexto, true, 150);
        lcdgMain.AddColumn(PickerConstants.wtitulo, PickerConstants.dsnome, true, 300);
        // The second column, the title, stretches to fill the width left by the 150-wide first
        // column.
        lcdgMain.dgwMain.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        this.lcdgMain.dgwMain.CellMouseDoubleClick += new DataGridViewCellMouseEventHandler(this.GlobalPropdgwPrincipalCellDoubleClick);
        this.lcdgMain.ScrollDataChanged += new EventHandler(this.GlobalPropscrReferenciaScroll);

        // The BindingSource supplies the Current row that SelecionarItem reads.
        this.bindingSourceGrid = new BindingSource();
        this.bindingSourceGrid.DataSource = this.Model.Table;
        this.lcdgMain.dgwMain.DataSource = bindingSourceGrid;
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
        // Counts the rows in the bound table, not the selected ones.
        bool bolSelecionado = bindingSourceGrid.Count > 0;
        this.btnConfirmar.Enabled = bolSelecionado;
    }

    private void GlobalPropdgwPrincipalCellDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
    {
        // Row index -1 is the column header, so a double-click there picks nothing.
        if (e.RowIndex == -1) 
        {
            return;
        }
        SelecionarItem();
    }

    private void PropbtConfirmarClick(object sender, System.EventArgs e)
    {
        this.SelecionarItem();
    }

    private void SelecionarItem()
    {
        this.Model.Row = ((DataRowView)bindingSourceGrid.Current).Row;
        // Setting DialogResult on a modal form closes it and becomes the value that ShowDialog
        // returns.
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

    private void DetailPickerForm_KeyDown(object sender, KeyEventArgs e)
    {
        // KeyPreview is on, so these keys reach the form even while the grid has focus.
        if (e.KeyCode == Keys.Enter)
        {
            btnConfirmar.PerformClick();
        }
        if (e.KeyCode == Keys.Escape)
        {
            btnCancelar.PerformClick();
        }
    }
    }
