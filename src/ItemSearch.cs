/*
 * Builds a table of pickable text or code entries for one ItemKind and can show them in
 * DetailPickerForm. The constructor fixes the context and kind and creates an empty four-column
 * table. LoadRows picks a data file and its field names from the kind, then appends each matching
 * record to Table. ShowDetailPicker runs LoadRows and then the modal form, which writes the chosen
 * DataRow back into Row. KindLabel is also used by the form and by ItemValidator to name the kind
 * in messages.
 */
using System;
using System.Data;
using System.Windows.Forms;

using ucd;
using mon2kdbe;
using macchinaio;

    internal sealed partial class ItemSearch
    {
       // Variáveis internas
       private AppConfig context;
       /// <summary>
       /// Rows shown by the picker. Columns: idrecor, wtexto, wtitulo and wconteudo.
       /// </summary>
       private DataTable pDadosGrid;
       /// <summary>
       /// Set by DetailPickerForm when the user confirms; it is left unset if the user cancels.
       /// </summary>
       private DataRow pIDRecor;
       private ItemKind pTipo;

       /// <summary>
       /// The table exists from construction on, so LoadRows can add rows straight away.
       /// </summary>
       public ItemSearch(AppConfig context, ItemKind kind)
       {
       this.Context = context;
       this.Kind = kind;
       LimparDT();
       }

       // Variáveis de acesso
       public AppConfig Context
       { set { this.context = value; } get { return this.context; } }
       public DataTable Table
       { set { this.pDadosGrid = value; } get { return this.pDadosGrid; } }
       public DataRow Row
       { set { this.pIDRecor = value; } get { return this.pIDRecor; } }
       public ItemKind Kind
       { set { this.pTipo = value; } get { return this.pTipo; } }

        /// <summary>
        /// Returns true only when rows loaded and the user confirmed. If the file fails to open,
        /// the form never appears.
        /// </summary>
        public bool ShowDetailPicker()
        {
        bool bolProcesso = false;
        if (LoadRows() == false)
            {
            return bolProcesso;
            }

        using (DetailPickerForm frmKDoctexto = new DetailPickerForm())
            {
            frmKDoctexto.Model = this;

            if (frmKDoctexto.ShowDialog() == DialogResult.OK)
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
            string strNomeArq = string.Empty;
            // Defaults used by Note and Remark; the code and group kinds override them in the
            // switch.
            string strCampoCodigo = PickerConstants.wtexto;
            string strCampoTitulo = PickerConstants.wtitulo;
            string strCampoConteudo = string.Empty;
            string strCampoFiltro = PickerConstants.wtipo;
            // Empty for Note and Remark, because FiltroTipo has no case for them, so no filter
            // applies to those two kinds.
            string strFiltro = FiltroTipo(this.Kind);
            // Only Note and Remark set this, which limits their rows to those whose status is
            // empty or flagSim.
            bool bolVerificaStatus = false;

            switch (this.Kind)
            {
                case ItemKind.Note:
                    strNomeArq = this.Context.SessionData().CommonDataFolder() + PickerConstants.arqTabela0;
                    strCampoConteudo = PickerConstants.wconteudoTexto;
                    bolVerificaStatus = true;
                    break;
                case ItemKind.Remark:
                    strNomeArq = this.Context.SessionData().CommonDataFolder() + PickerConstants.arqTabela1;
                    strCampoConteudo = PickerConstants.wconteudoTexto;
                    bolVerificaStatus = true;
                    break;
                case ItemKind.CodeA:
                case ItemKind.CodeB:
                case ItemKind.CodeC:
                case ItemKind.CodeD:
                case ItemKind.CodeE:
                case ItemKind.CodeF:
                    // The code kinds read a file under the UserDataFolder() prefix. The group kinds read a
                    // file under CommonDataFolder(), as Note and Remark do.
                    strNomeArq = this.Context.SessionData().UserDataFolder() + PickerConstants.arqTabela2;
                    // For the code and group kinds, the wcodigo, wdescricao and wconteudoCodigo
                    // fields feed the same wtexto, wtitulo and wconteudo columns, so the form and
                    // ItemValidator handle every kind the same way.
                    strCampoConteudo = PickerConstants.wconteudoCodigo;
                    strCampoCodigo = PickerConstants.wcodigo;
                    strCampoTitulo = PickerConstants.wdescricao;
                    strCampoFiltro = PickerConstants.wgrupo;
                    break;
                case ItemKind.GroupA:
                case ItemKind.GroupB:
                case ItemKind.GroupC:
                case ItemKind.GroupD:
                case ItemKind.GroupE:
                    strNomeArq = this.Context.SessionData().CommonDataFolder() + PickerConstants.arqTabela3;
                    strCampoConteudo = PickerConstants.wconteudoCodigo;
                    strCampoCodigo = PickerConstants.wcodigo;
                    strCampoTitulo = PickerConstants.wdescricao;
                    strCampoFiltro = PickerConstants.wgrupo;
                    break;
            }

            BFTableClass varTab = new BFTableClass();
            // A non-zero result from Open means failure; the error names the file and LoadRows
            // returns false.
            if (varTab.Open(strNomeArq) != 0)
            {
                this.Context.ShowError(string.Format(PickerConstants.Aviso0012, strNomeArq));
                varTab = null;
                return bolProcesso;
            }

            // The do-while reads a record before its first test, so an empty file must skip the
            // loop.
            if (varTab.RecCount > 0)
            {
                varTab.Top();
                do
                {
                    // A record is kept when no filter applies or when its filter field equals the
                    // kind's value, for example the wgrupo field equal to codGrupo07 for CodeA.
                    if (string.IsNullOrEmpty(strFiltro) || FieldReader.ReadString(varTab, strCampoFiltro) == strFiltro)
                    {
                        if (bolVerificaStatus == false
                            || FieldReader.ReadString(varTab, PickerConstants.wstatus) == string.Empty
                            || FieldReader.ReadString(varTab, PickerConstants.wstatus) == PickerConstants.flagSim)
                        {
                            DataRow varLinha = this.Table.NewRow();
                            // A fresh Guid per row serves as the grid's PrimaryGUIDKeyName key. It
                            // is not stable across loads.
                            varLinha[PickerConstants.idrecor] = Guid.NewGuid();
                            varLinha[PickerConstants.wtexto] = FieldReader.ReadString(varTab, strCampoCodigo);
                            varLinha[PickerConstants.wtitulo] = FieldReader.ReadString(varTab, strCampoTitulo);
                            varLinha[PickerConstants.wconteudo] = FieldReader.ReadString(varTab, strCampoConteudo);
                            // Rows are appended to whatever Table already holds.
                            this.Table.Rows.Add(varLinha);
                        }
                    }
                } while (varTab.Next() != 1);
            }

            varTab.Close();
            bolProcesso = true;
            return bolProcesso;
        }

        /// <summary>
        /// All five group kinds share one label. Any kind without a case gets an empty string.
        /// </summary>
        public static string KindLabel(ItemKind tipo)
        {
            string strRotulo = string.Empty;
            switch (tipo)
            {
                case ItemKind.Note:
                    strRotulo = PickerConstants.rotuloTipo00;
                    break;
                case ItemKind.Remark:
                    strRotulo = PickerConstants.rotuloTipo01;
                    break;
                case ItemKind.CodeE:
                    strRotulo = PickerConstants.rotuloTipo11;
                    break;
                case ItemKind.CodeB:
                    strRotulo = PickerConstants.rotuloTipo08;
                    break;
                case ItemKind.CodeA:
                    strRotulo = PickerConstants.rotuloTipo07;
                    break;
                case ItemKind.CodeD:
                    strRotulo = PickerConstants.rotuloTipo10;
                    break;
                case ItemKind.CodeC:
                    strRotulo = PickerConstants.rotuloTipo09;
                    break;
                case ItemKind.CodeF:
                    strRotulo = PickerConstants.rotuloTipo12;
                    break;
                case ItemKind.GroupA:
                case ItemKind.GroupB:
                case ItemKind.GroupC:
                case ItemKind.GroupD:
                case ItemKind.GroupE:
                    strRotulo = PickerConstants.rotuloGrupo;
                    break;
            }
            return strRotulo;
        }

        /// <summary>
        /// Gives the value the filter field must match. CodeE and GroupA share codGrupo02, and
        /// CodeB matches flagSim instead of a group code.
        /// </summary>
        private string FiltroTipo(ItemKind tipo)
        {
            string strFiltro = string.Empty;
            switch (tipo)
            {
                case ItemKind.CodeE:
                    strFiltro = PickerConstants.codGrupo02;
                    break;
                case ItemKind.CodeB:
                    strFiltro = PickerConstants.flagSim;
                    break;
                case ItemKind.CodeA:
                    strFiltro = PickerConstants.codGrupo07;
                    break;
                case ItemKind.CodeD:
                    strFiltro = PickerConstants.codGrupo10;
                    break;
                case ItemKind.CodeC:
                    strFiltro = PickerConstants.codGrupo09;
                    break;
                case ItemKind.CodeF:
                    strFiltro = PickerConstants.codGrupo12;
                    break;
                case ItemKind.GroupD:
                    strFiltro = PickerConstants.codGrupo05;
                    break;
                case ItemKind.GroupC:
                    strFiltro = PickerConstants.codGrupo04;
                    break;
                case ItemKind.GroupA:
                    strFiltro = PickerConstants.codGrupo02;
                    break;
                case ItemKind.GroupB:
                    strFiltro = PickerConstants.codGrupo03;
                    break;
                case ItemKind.GroupE:
                    strFiltro = PickerConstants.codGrupo06;
                    break;
            }
            return strFiltro;
        }

        /// <summary>
        /// Responsável em criar a estrutura do DataTable.
        /// </summary>
        private void LimparDT()
        {
        // Replaces any existing table with a new empty one of four columns; idrecor is typed Guid
        // and the rest are strings.
        this.Table = new DataTable();
        this.Table.Columns.Add(PickerConstants.idrecor, typeof(Guid));
        this.Table.Columns.Add(PickerConstants.wtexto, typeof(string));
        this.Table.Columns.Add(PickerConstants.wtitulo, typeof(string));
        this.Table.Columns.Add(PickerConstants.wconteudo, typeof(string));
        }
    }
