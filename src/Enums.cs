// The program's enums. Settings persist them as ints and each combo box lists its items in enum
// order, so several names of one value are aliases that different parts of the program use.

/// <summary>Where the rows come from (cmb_importart).</summary>
internal enum ExportMode
{
    None = 0, FlexCelXlsx = 0, YES = 0,
    CsvWComaSep = 1, FlexCelTxt = 1, NO = 1,
    Downloaded = 2, FlexCelClipboard = 2,
    Internal = 3, CsvOnlyValues = 3
}

/// <summary>Document type (cmb_blatt): the footer item table it uses and its XML family.</summary>
internal enum ItemKind
{
    Note = 0, IssuedInvoice = 0, Goods = 0, SalesAndIncludeNegativesAbsoluteValues = 0,
    Remark = 1, ReceivedInvoice = 1,
    GroupA = 2, TransferNote = 2,
    GroupB = 3, IssueNote = 3, Service = 3, SalesAndShrink = 3,
    GroupC = 4, ReceiptNote = 4,
    GroupD = 5, DeliveryNote = 5, Material = 5, Sales = 5,
    GroupE = 6, SalesReceipt = 6, Package = 6, PurchasesAndResellers = 6,
    CodeA = 7, ReturnNote = 7,
    CodeB = 8, ReceivedOffer = 8,
    CodeC = 9, IssuedOffer = 9,
    CodeD = 10, IssuedOrder = 10,
    CodeE = 11, ReceivedOrder = 11,
    CodeF = 12, Demand = 12
}

/// <summary>Source file format of the codes (cmb_fileType).</summary>
internal enum ColumnKind
{
    SENDING = 0, Owner = 0, Financial = 0,
    DONWLOADING = 1, Banner = 1, Excel = 1,
    ROMPU_SENDING = 2, Region = 2, CompuExceed = 2,
    ORDERING = 3, Tag = 3, Pueblo = 3,
    EDITING = 4, Header = 4, CompuCA = 4
}

/// <summary>Rate scope (cmb_Scope) and access kind (cmb_Access).</summary>
internal enum AccessScope
{
    Zero = 0, cs = 0,
    Low = 1,
    High = 2
}

/// <summary>Whether mapped columns are header texts (TK) or column numbers.</summary>
internal enum AnchorPoint
{
    TK = 0,
    ColumnIndex = 1
}

/// <summary>What happens to a row whose code is unknown (cmb_Alignment).</summary>
internal enum TargetKind
{
    CreateIfNotExists = 1,
    NAZAREVO = 2
}

/// <summary>Row status: 1 until the row matched the tables, then 0.</summary>
internal enum ItemStatus
{
    aFalse = 0,
    aTransfer = 1, StockItem = 1
}

/// <summary>Import state of a row; 2 and 3 queue a new code or a new link.</summary>
internal enum ImportMode
{
    ReadyToImport = 0,
    ExcludedFromImport = 1, DoNotImport = 1
}

/// <summary>Import run mode; 0 fills in the details of rows queued for creation.</summary>
internal enum ImportMode2
{
}

/// <summary>Kind of an item in the codes table; 0 is an ordinary item.</summary>
internal enum FieldType
{
    Manual = 1, RawMaterials = 1,
    Calculated = 2, Finishing = 2
}

/// <summary>Kind of a balance item of an account period.</summary>
internal enum FolderKind
{
    None, Primary, Secondary, Divisible, Indivisible, OFF_DATE_MSK, OFF_DATE_EKAT
}

internal enum MatchResult
{
    DoesNotExistsByNumber, MultipleWithSameCode, IdentifierFoundByNumber
}

internal enum ElementKind
{
    Order, Invoice, Stock
}

internal enum RoundingMode
{
    None, HalfUp, HalfDown
}
