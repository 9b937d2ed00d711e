/*
 * Holds working copies of one DataRow's columns and runs a modal edit of them. ShowEditor copies
 * the row into the fields with LoadFromRow and passes this object to a RowEditorDialog. The dialog
 * reads the fields when it loads and, on a valid OK, updates them through the setters, after which
 * SaveToRow writes them back. The row changes only when the dialog closes with OK.
 */
using System.Data;
using System.Windows.Forms;

internal sealed class RowEditor
{
    /// <summary>
    /// Working copies of the row's columns, filled by LoadFromRow and written back by SaveToRow;
    /// the dialog touches them only through the getters and setters below.
    /// </summary>
    private AppConfig _choises;
    private DataRow _row;
    private string _custName;
    private decimal _conversionRate;
    private decimal _currentBalance;
    private ItemStatus _faFlag;
    private string _connectionString;
    private ImportMode _importStatus;
    private RecordStore _section;
    private decimal _faAmount;

    /// <summary>
    /// Only reporter, row and product are set here; the column values keep their defaults until
    /// LoadFromRow runs.
    /// </summary>
    public RowEditor(AppConfig reporter, DataRow row, RecordStore product)
    {
        this.SetReporter(reporter);
        this.SetRow(row);
        this.SetProduct(product);
    }

    public AppConfig GetReporter()
    {
        return this._choises;
    }

    public void SetReporter(AppConfig value)
    {
        this._choises = value;
    }

    public DataRow GetRow()
    {
        return this._row;
    }

    public void SetRow(DataRow value)
    {
        this._row = value;
    }

    public string GetName()
    {
        return this._custName;
    }

    public void SetName(string value)
    {
        this._custName = value;
    }

    public decimal GetQuantity()
    {
        return this._conversionRate;
    }

    public void SetQuantity(decimal value)
    {
        this._conversionRate = value;
    }

    public decimal GetPrice()
    {
        return this._currentBalance;
    }

    public void SetPrice(decimal value)
    {
        this._currentBalance = value;
    }

    public ItemStatus GetStatus()
    {
        return this._faFlag;
    }

    public void SetStatus(ItemStatus value)
    {
        this._faFlag = value;
    }

    public string GetNote()
    {
        return this._connectionString;
    }

    public void SetNote(string value)
    {
        this._connectionString = value;
    }

    public ImportMode GetImportMode()
    {
        return this._importStatus;
    }

    public void SetImportMode(ImportMode value)
    {
        this._importStatus = value;
    }

    public RecordStore GetProduct()
    {
        return this._section;
    }

    public void SetProduct(RecordStore value)
    {
        this._section = value;
    }

    public decimal GetTax()
    {
        return this._faAmount;
    }

    public void SetTax(decimal value)
    {
        this._faAmount = value;
    }

    /// <summary>
    /// Returns true only when the dialog returns OK and SaveToRow completes. A cancelled dialog
    /// leaves both the row and the working copies unchanged, because the dialog sets the copies
    /// only after its checks pass.
    /// </summary>
    public bool ShowEditor()
    {
        bool flag = false;
        if (!this.LoadFromRow())
        {
            return flag;
        }
        using (RowEditorDialog dialog = new RowEditorDialog())
        {
            dialog.SetEditor(this);
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                flag = this.SaveToRow();
            }
        }
        return flag;
    }

    /// <summary>
    /// Each column is cast straight to its type, so a DBNull or a value of another type throws
    /// instead of returning false; when the method does return, the result is true.
    /// </summary>
    public bool LoadFromRow()
    {
        bool flag = false;
        this.SetName(this.GetRow()[StringTable.amk(-438500356)].ToString());
        this.SetQuantity((decimal)this.GetRow()[StringTable.amk(-438490930)]);
        this.SetPrice((decimal)this.GetRow()[StringTable.amk(-438490807)]);
        this.SetStatus((ItemStatus)this.GetRow()[StringTable.amk(-438478571)]);
        this.SetNote(this.GetRow()[StringTable.amk(-438480272)].ToString());
        this.SetImportMode((ImportMode)this.GetRow()[StringTable.amk(-438480360)]);
        this.SetTax((decimal)this.GetRow()[StringTable.amk(-438500329)]);
        flag = true;
        return flag;
    }

    /// <summary>
    /// Writes back name, quantity, price, status, import mode and tax. Status is stored as its int
    /// value, while import mode is stored as the enum itself.
    /// </summary>
    public bool SaveToRow()
    {
        bool flag = false;
        this.GetRow()[StringTable.amk(-438500356)] = this.GetName();
        this.GetRow()[StringTable.amk(-438490930)] = this.GetQuantity();
        this.GetRow()[StringTable.amk(-438490807)] = this.GetPrice();
        this.GetRow()[StringTable.amk(-438478571)] = (int)this.GetStatus();
        this.GetRow()[StringTable.amk(-438480360)] = this.GetImportMode();
        this.GetRow()[StringTable.amk(-438500329)] = this.GetTax();
        flag = true;
        return flag;
    }
}
