/*
 * Loads every record of the DtkAssc.DBF file in the user data folder into a DataTable and lets the
 * user choose one in ItemPickerForm. The constructor creates the empty table, LoadRows fills it,
 * and ShowPicker runs LoadRows and then the modal form, which stores the chosen row in Row. No
 * record is filtered out.
 */
using System;
using System.Data;
using System.Windows.Forms;

using ucd;
using mon2kdbe;
using macchinaio;

    internal sealed class RecordLookup
    {
        // Variáveis internas
        private AppConfig context;
        /// <summary>
        /// Columns: idrecor (Guid), nome, idassoc (int) and kodeti.
        /// </summary>
        private DataTable pDadosGrid;
        /// <summary>
        /// Set by ItemPickerForm on confirm; it stays unset after a cancel or a failed load.
        /// </summary>
        private DataRow pIDRecor;

        public RecordLookup(AppConfig context)
        {
        this.Context = context;
        LimparDT();
        }

        // Variáveis de acesso
        public AppConfig Context
        { set { this.context = value; } get { return this.context; } }
        public DataTable Table
        { set { this.pDadosGrid = value; } get { return this.pDadosGrid; } }
        public DataRow Row
        { set { this.pIDRecor = value; } get { return this.pIDRecor; } }

        /// <summary>
        /// True only if the file loaded and the user confirmed. On false, Row holds no new choice.
        /// </summary>
        public bool ShowPicker()
        {
        bool bolProcesso = false;
        if (LoadRows() == false)
            {
            return bolProcesso;
            }

        using (ItemPickerForm frmSubClasse = new ItemPickerForm())
            {
            frmSubClasse.Model = this;

            if (frmSubClasse.ShowDialog() == DialogResult.OK)
                bolProcesso = true;
            }
        return bolProcesso;
        }

        /// <summary>
        /// Responsável por montar DataTable.
        /// </summary>
        public bool LoadRows()
        {
        bool bolProcesso = false;
        string strAlias = this.Context.SessionData().UserDataFolder();
        // The file name is appended directly to the UserDataFolder() value.
        string strNomeArq = strAlias + "DtkAssc.DBF";

        BFTableClass varTab = new BFTableClass();
        // A non-zero return from Open signals failure; the user sees an error naming the file.
        if (varTab.Open(strNomeArq) != 0)
            {
            this.Context.ShowError(string.Format(PickerConstants.Aviso0012, strNomeArq));
            varTab = null;
            return bolProcesso;
            }

        // The do-while reads before testing, so an empty file skips it.
        if (varTab.RecCount > 0)
            {
            varTab.Top();
            do
                {
                DataRow varLinha = this.Table.NewRow();
                // A new Guid per row serves as the grid key named by PrimaryGUIDKeyName.
                varLinha[PickerConstants.idrecor] = Guid.NewGuid();
                varLinha[PickerConstants.nome] = FieldReader.ReadString(varTab, PickerConstants.dsnome);
                // The file's idRecor field is read as an integer to match the int-typed idassoc
                // column.
                varLinha[PickerConstants.idassoc] = FieldReader.ReadInt(varTab, PickerConstants.idRecor);
                varLinha[PickerConstants.kodeti] = FieldReader.ReadString(varTab, PickerConstants.kodeti);
                this.Table.Rows.Add(varLinha);
                } while (varTab.Next() != 1);
            }

        varTab.Close();
        bolProcesso = true;

        return bolProcesso;
        }

        /// <summary>
        /// Responsável em criar a estrutura do DataTable.
        /// </summary>
        private void LimparDT()
        {
        // Column names and types must match what LoadRows writes and what ItemPickerForm displays.
        this.Table = new DataTable();
        this.Table.Columns.Add(PickerConstants.idrecor, typeof(Guid));
        this.Table.Columns.Add(PickerConstants.nome, typeof(string));
        this.Table.Columns.Add(PickerConstants.idassoc, typeof(int));
        this.Table.Columns.Add(PickerConstants.kodeti, typeof(string));
        }
    }
