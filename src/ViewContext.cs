/*
 * Holds the inputs and results of one ResultsForm session: the host, the data table, the settings,
 * a file path and two flags, each exposed as a getter and setter method pair. Set these before
 * calling ShowEditor, which passes this object to a new modal ResultsForm. The form reads and
 * writes the fields directly, and the method returns true only when the dialog closes with OK.
 */
using System.Data;
using System.Windows.Forms;

sealed class ViewContext {

    private AppConfig host;
    private DataTable table;
    private string filePath;
    private RecordStore settings;
    private bool showCount;
    private bool isNew;

    public AppConfig Host()
    {
        return this.host;
    }
    public void Host(AppConfig value)
    {
        this.host = value;
    }

    public DataTable Table()
    {
        return this.table;
    }
    public void Table(DataTable value)
    {
        this.table = value;
    }

    public string FilePath()
    {
        return this.filePath;
    }
    public void FilePath(string value)
    {
        this.filePath = value;
    }

    public RecordStore Settings()
    {
        return this.settings;
    }
    public void Settings(RecordStore value)
    {
        this.settings = value;
    }

    public bool ShowCount()
    {
        return this.showCount;
    }
    public void ShowCount(bool value)
    {
        this.showCount = value;
    }

    public bool IsNew()
    {
        return this.isNew;
    }
    public void IsNew(bool value)
    {
        this.isNew = value;
    }

    /// <summary>
    /// The form is disposed when the using block ends, but changes the form wrote into the table
    /// and settings remain on this object.
    /// </summary>
    public bool ShowEditor()
    {
        bool bln = false;
        using (ResultsForm form = new ResultsForm())
        {
            form.Context(this);
            if (form.ShowDialog() == DialogResult.OK)
                bln = true;
        }
        return bln;
    }
}
