/*
 * Checks that a record's code refers to an existing entry with content, asking the user to choose
 * one when needed. Validate runs the checks in order and stops at the first that fails.
 * SelecionarItem, ExisteCodigo and PossuiConteudo each build a fresh ItemSearch for the item's
 * Priority() kind and reload its file. CarregarNivel then sets Depth from a DbfImporter table when
 * the item is Verbose(). The code is read and written through Footer().
 */
using System.Data;

using mon2kdbe;
using macchinaio;

    internal sealed class ItemValidator
    {
       // Variáveis internas
       private AppConfig context;
       private RecordStore pItem;

       // Variáveis de acesso
       public AppConfig Context
       { set { this.context = value; } get { return this.context; } }
       public RecordStore Item
       { set { this.pItem = value; } get { return this.pItem; } }

        public bool Validate()
        {
        bool bolProcesso = false;
        // When Wrapped() is false, the user must pick a code first. A cancelled pick ends
        // validation.
        if (this.Item.Wrapped() == false && SelecionarItem() == false)
            {
            return bolProcesso;
            }

        // An unknown code is reported and the user picks again. The new code comes from the loaded
        // rows, so existence is not checked a second time.
        if (ExisteCodigo() == false)
            {
            this.Context.ShowError(string.Format(PickerConstants.Aviso0017, this.Item.Footer()));
            if (SelecionarItem() == false)
                {
                return bolProcesso;
                }
            }

        if (PossuiConteudo() == false)
            {
            this.Context.ShowError(string.Format(PickerConstants.AvisoConteudoVazio, this.Item.Footer(), ItemSearch.KindLabel(this.Item.Priority())));
            return bolProcesso;
            }

        if (CarregarNivel() == false)
            {
            return bolProcesso;
            }

        bolProcesso = true;
        return bolProcesso;
        }

        private bool SelecionarItem()
        {
        bool bolProcesso = false;
        ItemSearch varPesquisa = new ItemSearch(this.Context, this.Item.Priority());
        if (varPesquisa.ShowDetailPicker())
            {
            // The picked row's wtexto holds the code field for every kind, as LoadRows fills it.
            this.Item.Footer(varPesquisa.Row[PickerConstants.wtexto].ToString());
            bolProcesso = true;
            }
        else
            {
            this.Context.ShowError(PickerConstants.AvisoSelecaoCancelada);
            }
        return bolProcesso;
        }

        private bool ExisteCodigo()
        {
        bool bolProcesso = false;
        ItemSearch varPesquisa = new ItemSearch(this.Context, this.Item.Priority());
        if (varPesquisa.LoadRows() == false)
            {
            return bolProcesso;
            }

        // Select takes a DataTable filter expression built from FiltroTexto with the current code.
        if (varPesquisa.Table.Select(string.Format(PickerConstants.FiltroTexto, this.Item.Footer())).Length > 0)
            {
            bolProcesso = true;
            }
        return bolProcesso;
        }

        private bool PossuiConteudo()
        {
        bool bolProcesso = false;
        ItemSearch varPesquisa = new ItemSearch(this.Context, this.Item.Priority());
        if (varPesquisa.LoadRows() == false)
            {
            return bolProcesso;
            }

        DataRow[] varLinhas = varPesquisa.Table.Select(string.Format(PickerConstants.FiltroTexto, this.Item.Footer()));
        // Only the first matching row's content is tested.
        if (varLinhas.Length > 0 && string.IsNullOrEmpty(varLinhas[0][PickerConstants.wconteudo].ToString()) == false)
            {
            bolProcesso = true;
            }
        return bolProcesso;
        }

        private bool CarregarNivel()
        {
        bool bolProcesso = false;
        // Items that are not Verbose() need no depth and pass this step.
        if (this.Item.Verbose() == false)
            {
            bolProcesso = true;
            return bolProcesso;
            }

        DbfImporter varImportador = new DbfImporter(this.Context);
        if (varImportador.LoadFromDbf() == false)
            {
            return bolProcesso;
            }

        DataRow[] varLinhas = varImportador.GetTable().Select(string.Format(PickerConstants.FiltroPrefixo, this.Item.Prefix()));
        if (varLinhas.Length == 0)
            {
            this.Context.ShowError(string.Format(PickerConstants.AvisoPrefixoInexistente, this.Item.Prefix()));
            return bolProcesso;
            }

        // The cast unboxes, so the wnivel value in the first matching row must be a boxed int.
        this.Item.Depth((int)varLinhas[0][PickerConstants.wnivel]);
        bolProcesso = true;
        return bolProcesso;
        }
    }
