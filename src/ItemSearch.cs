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
       private DataTable pDadosGrid;
       private DataRow pIDRecor;
       private ItemKind pTipo;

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
        /// Returns true only when the table loaded and the user confirmed. Row is then the chosen
        /// entry.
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
            // These defaults are the column names for Note and Remark. The code kinds override
            // them below.
            string strCampoCodigo = k.wtexto;
            string strCampoTitulo = k.wtitulo;
            string strCampoConteudo = string.Empty;
            string strCampoFiltro = k.wtipo;
            // Note and Remark have no case in FiltroTipo, so their filter is empty and every
            // record passes the group test.
            string strFiltro = FiltroTipo(this.Kind);
            bool bolVerificaStatus = false;

            // Each kind picks its file, its source columns and its filter column. A kind not
            // listed keeps an empty file name, so Open is called with an empty name.
            switch (this.Kind)
            {
                case ItemKind.Note:
                    strNomeArq = this.Context.SessionData().CommonDataFolder() + k.arqTabela0;
                    strCampoConteudo = k.wconteudoTexto;
                    bolVerificaStatus = true;
                    break;
                case ItemKind.Remark:
                    strNomeArq = this.Context.SessionData().CommonDataFolder() + k.arqTabela1;
                    strCampoConteudo = k.wconteudoTexto;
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
                    strNomeArq = this.Context.SessionData().UserDataFolder() + k.arqTabela2;
                    strCampoConteudo = k.wconteudoCodigo;
                    strCampoCodigo = k.wcodigo;
                    strCampoTitulo = k.wdescricao;
                    strCampoFiltro = k.wgrupo;
                    break;
                case ItemKind.GroupA:
                case ItemKind.GroupB:
                case ItemKind.GroupC:
                case ItemKind.GroupD:
                case ItemKind.GroupE:
                    strNomeArq = this.Context.SessionData().CommonDataFolder() + k.arqTabela3;
                    strCampoConteudo = k.wconteudoCodigo;
                    strCampoCodigo = k.wcodigo;
                    strCampoTitulo = k.wdescricao;
                    strCampoFiltro = k.wgrupo;
                    break;
            }

            BFTableClass varTab = new BFTableClass();
            if (varTab.Open(strNomeArq) != 0)
            {
                this.Context.ShowError(string.Format(k.Aviso0012, strNomeArq));
                varTab = null;
                return bolProcesso;
            }

            // This guard is needed because the do-while reads a record before the first Next. Next
            // returning 1 ends the loop.
            if (varTab.RecCount > 0)
            {
                varTab.Top();
                do
                {
                    // Keeps only the records whose group column equals the kind's filter value. An
                    // empty filter keeps every record.
                    if (string.IsNullOrEmpty(strFiltro) || FieldReader.ReadString(varTab, strCampoFiltro) == strFiltro)
                    {
                        // The status test applies only to Note and Remark. A record passes when
                        // its status is blank or equals flagSim.
                        if (bolVerificaStatus == false
                            || FieldReader.ReadString(varTab, k.wstatus) == string.Empty
                            || FieldReader.ReadString(varTab, k.wstatus) == k.flagSim)
                        {
                            DataRow varLinha = this.Table.NewRow();
                            varLinha[k.idrecor] = Guid.NewGuid();
                            // Whatever the source column names, every row is stored under the same
                            // four columns, so the grid and the validator read one layout.
                            varLinha[k.wtexto] = FieldReader.ReadString(varTab, strCampoCodigo);
                            varLinha[k.wtitulo] = FieldReader.ReadString(varTab, strCampoTitulo);
                            varLinha[k.wconteudo] = FieldReader.ReadString(varTab, strCampoConteudo);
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
        /// Gives the display label for a kind. All group kinds share one label, and any kind not
        /// listed gets an empty string.
        /// </summary>
        public static string KindLabel(ItemKind tipo)
        {
            string strRotulo = string.Empty;
            switch (tipo)
            {
                case ItemKind.Note:
                    strRotulo = k.rotuloTipo00;
                    break;
                case ItemKind.Remark:
                    strRotulo = k.rotuloTipo01;
                    break;
                case ItemKind.CodeE:
                    strRotulo = k.rotuloTipo11;
                    break;
                case ItemKind.CodeB:
                    strRotulo = k.rotuloTipo08;
                    break;
                case ItemKind.CodeA:
                    strRotulo = k.rotuloTipo07;
                    break;
                case ItemKind.CodeD:
                    strRotulo = k.rotuloTipo10;
                    break;
                case ItemKind.CodeC:
                    strRotulo = k.rotuloTipo09;
                    break;
                case ItemKind.CodeF:
                    strRotulo = k.rotuloTipo12;
                    break;
                case ItemKind.GroupA:
                case ItemKind.GroupB:
                case ItemKind.GroupC:
                case ItemKind.GroupD:
                case ItemKind.GroupE:
                    strRotulo = k.rotuloGrupo;
                    break;
            }
            return strRotulo;
        }

        /// <summary>
        /// Gives the group value a record must carry for the kind. Kinds with no case here, Note
        /// and Remark, get an empty filter, meaning no filtering.
        /// </summary>
        private string FiltroTipo(ItemKind tipo)
        {
            string strFiltro = string.Empty;
            switch (tipo)
            {
                case ItemKind.CodeE:
                    strFiltro = k.codGrupo02;
                    break;
                case ItemKind.CodeB:
                    // CodeB is filtered by flagSim instead of a group code.
                    strFiltro = k.flagSim;
                    break;
                case ItemKind.CodeA:
                    strFiltro = k.codGrupo07;
                    break;
                case ItemKind.CodeD:
                    strFiltro = k.codGrupo10;
                    break;
                case ItemKind.CodeC:
                    strFiltro = k.codGrupo09;
                    break;
                case ItemKind.CodeF:
                    strFiltro = k.codGrupo12;
                    break;
                case ItemKind.GroupD:
                    strFiltro = k.codGrupo05;
                    break;
                case ItemKind.GroupC:
                    strFiltro = k.codGrupo04;
                    break;
                // GroupA uses the same group code as CodeE, but it reads a different file, so the
                // two do not overlap.
                case ItemKind.GroupA:
                    strFiltro = k.codGrupo02;
                    break;
                case ItemKind.GroupB:
                    strFiltro = k.codGrupo03;
                    break;
                case ItemKind.GroupE:
                    strFiltro = k.codGrupo06;
                    break;
            }
            return strFiltro;
        }

        /// <summary>
        /// Responsável em criar a estrutura do DataTable.
        /// </summary>
        private void LimparDT()
        {
        this.Table = new DataTable();
        this.Table.Columns.Add(k.idrecor, typeof(Guid));
        this.Table.Columns.Add(k.wtexto, typeof(string));
        this.Table.Columns.Add(k.wtitulo, typeof(string));
        this.Table.Columns.Add(k.wconteudo, typeof(string));
        }
    }
