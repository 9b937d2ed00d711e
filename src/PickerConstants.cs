namespace macchinaio
{
    /// <summary>
    /// Names and texts of the reference-table pickers: table columns, DBF field and file names,
    /// group codes, filters, messages and designer names. Where another file names the same
    /// column through the string table, the member takes that value, so both names are one.
    /// </summary>
    internal static class PickerConstants
    {
        // Columns of the picker tables.
        public static readonly string idrecor = "IDRECOR";
        /// <summary>
        /// FiltroTexto is built from this member, so renaming the column also changes that filter.
        /// </summary>
        public static readonly string wtexto = "WTEXTO";
        public static readonly string wtitulo = "WTITULO";
        public static readonly string wconteudo = "WCONTEUDO";
        public static readonly string nome = StringTable.Get(-438501196);
        public static readonly string idassoc = StringTable.Get(-438498408);
        public static readonly string kodeti = "KODETI";
        public static readonly string wnivel = StringTable.amk(-438498186);

        // DBF fields read by ItemSearch and RecordLookup.
        public static readonly string wtipo = "WTIPO";
        public static readonly string wconteudoTexto = "WCONTTEXTO";
        public static readonly string wconteudoCodigo = "WCONTCOD";
        public static readonly string wcodigo = "WCODIGO";
        public static readonly string wdescricao = "WDESCRICAO";
        public static readonly string wgrupo = "WGRUPO";
        public static readonly string wstatus = "WSTATUS";
        public static readonly string dsnome = "DSNOME";
        /// <summary>
        /// Same text as idrecor under a second name; changing only one makes the two differ.
        /// </summary>
        public static readonly string idRecor = "IDRECOR";

        // DBF file names, appended to the data folder prefix.
        public static readonly string arqTabela0 = "WNOTAS.DBF";
        public static readonly string arqTabela1 = "WOBSERV.DBF";
        public static readonly string arqTabela2 = "WCODIGOS.DBF";
        public static readonly string arqTabela3 = "WGRUPOS.DBF";

        // Values of the status and group fields.
        public static readonly string flagSim = "S";
        /// <summary>
        /// Group codes are two-digit text with a leading zero, so they match "02" but not "2".
        /// </summary>
        public static readonly string codGrupo02 = "02";
        public static readonly string codGrupo03 = "03";
        public static readonly string codGrupo04 = "04";
        public static readonly string codGrupo05 = "05";
        public static readonly string codGrupo06 = "06";
        public static readonly string codGrupo07 = "07";
        public static readonly string codGrupo09 = "09";
        public static readonly string codGrupo10 = "10";
        public static readonly string codGrupo12 = "12";

        // Select filters, {0} being the value looked for.
        public static readonly string FiltroTexto = wtexto + " = '{0}'";
        /// <summary>
        /// {0} sits inside single quotes, so callers pass the bare value, not a quoted one.
        /// </summary>
        public static readonly string FiltroPrefixo = StringTable.amk(-438498196) + " = '{0}'";

        // Messages.
        public static readonly string Aviso0012 = "Cannot open the table {0}.";
        public static readonly string Aviso0017 = "The code {0} is not in the reference table.";
        /// <summary>
        /// This message takes two arguments; String.Format throws FormatException when given fewer
        /// than the highest placeholder needs.
        /// </summary>
        public static readonly string AvisoConteudoVazio = "The code {0} ({1}) has no content.";
        public static readonly string AvisoPrefixoInexistente = "The prefix {0} is not in the table.";
        public static readonly string AvisoSelecaoCancelada = "The selection was cancelled.";
        public static readonly string strTipDocto1 = "Document type: {0}";

        // Kind labels.
        public static readonly string rotuloTipo00 = "Note";
        public static readonly string rotuloTipo01 = "Remark";
        public static readonly string rotuloTipo07 = "Code A";
        public static readonly string rotuloTipo08 = "Code B";
        public static readonly string rotuloTipo09 = "Code C";
        public static readonly string rotuloTipo10 = "Code D";
        public static readonly string rotuloTipo11 = "Code E";
        public static readonly string rotuloTipo12 = "Code F";
        public static readonly string rotuloGrupo = "Group";

        // Grid and designer names and captions.
        public static readonly string MG = "MG";
        public static readonly string capNome = "Name";
        public static readonly string nmToolStrip = "toolStrip";
        public static readonly string nmBtnConfirmar = "btnConfirmar";
        public static readonly string nmBtnCancelar = "btnCancelar";
        public static readonly string txtConfirmar = "Confirm";
        public static readonly string txtCancelar = "Cancel";
        public static readonly string nmLcdgTexto = "lcdgTexto";
        public static readonly string nmLcdgMain = "lcdgMain";
        public static readonly string nmPnlInfo = "pnlInfo";
        public static readonly string nmLblTipoDoc = "lblTipoDoc";
        public static readonly string txtLblTipoDoc = "Document type";
        public static readonly string nmPicInfo = "picInfo";
        public static readonly string nmDetailPickerForm = "DetailPickerForm";
        public static readonly string txtDetailPickerForm = "Select an item";
        public static readonly string nmItemPickerForm = "ItemPickerForm";
        public static readonly string txtItemPickerForm = "Select a document type";

        // Resource keys.
        public static readonly string resBtnConfirmarImage = "btnConfirmar.Image";
        public static readonly string resBtnCancelarImage = "btnCancelar.Image";
        /// <summary>
        /// "$this" is the designer's key prefix for the form itself, so this entry holds the form's
        /// icon.
        /// </summary>
        public static readonly string resIcon = "$this.Icon";
        public static readonly string resPicInfoImage = "picInfo.Image";
    }
}
