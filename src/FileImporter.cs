/*
 * Lists the files in the configured import folder and shows them in an ImportDialog.
 * ImportWithDialog first runs ScanFolder, then passes the importer itself to the dialog through
 * Objeto, so the dialog works on this object's Files() table and folder value. The table is
 * created once in the constructor and cleared on each scan, so the same DataTable instance is kept
 * for the importer's lifetime.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;

internal sealed partial class FileImporter
{
    private AppConfig config;

    /// <summary>
    /// Holds three columns, added in InitializeFiles: a Guid key, a value read from each file, and
    /// the file's path.
    /// </summary>
    private DataTable files = null;
    /// <summary>
    /// Read by callers through Folder() after the dialog returns OK. In this file only SetFolder
    /// writes it.
    /// </summary>
    private String folder = null;

    public FileImporter(AppConfig config)
    {
        SetConfig(config);
        InitializeFiles();
    }
    #region Accessors
    public AppConfig Config()
    {
        return config;
    }

    public void SetConfig(AppConfig contextEntry)
    {
        config = contextEntry;
    }

    public DataTable Files()
    {
        return files;
    }

    public void SetFiles(DataTable fileList)
    {
        files = fileList;
    }

    public String Folder()
    {
        return folder;
    }

    public void SetFolder(String selectedFile)
    {
        folder = selectedFile;
    }
    #endregion

    #region Logic
    /// <summary>
    /// Returns true only when the scan completed and the dialog closed with OK.
    /// </summary>
    public bool ImportWithDialog()
    {
        bool arvo = false;

        if (!(ScanFolder()))
        {
            return arvo;
        }

        using (ImportDialog dialog = new ImportDialog())
        {
            dialog.Objeto(this);

            if (dialog.ShowDialog() == DialogResult.OK)
            {
                arvo = true;
            }
        }

        return arvo;
    }
    #endregion

    #region Data Access Layer
    /// <summary>
    /// Directory.GetFiles with a pattern searches only the top level of the import folder. Every
    /// row gets a new Guid on each scan, so ids are not stable between scans.
    /// </summary>
    public bool ScanFolder()
    {
        bool result = false;

        Files().Clear();
        String[] fileNames = Directory.GetFiles(Config().ImportFolder(), StringTable.Get(-438480498));

        ConfigBuilder reader;

        foreach (string file in fileNames)
        {
            reader = new ConfigBuilder(file, true);

            DataRow row = Files().NewRow();
            row[StringTable.Get(-438491974)] = Guid.NewGuid();
            row[StringTable.Get(-438492019)] = reader.ReadValue(StringTable.Get(-438491371), StringTable.Get(-438492019), StringTable.Get(-438480494));
            row[StringTable.Get(-438480715)] = file;

            Files().Rows.Add(row);

            // Each reader is closed before the next file is opened.
            reader.Close();
            reader = null;
        }

        result = true;

        return result;
    }

    private void InitializeFiles()
    {
        SetFiles(new DataTable());
        Files().Columns.Add(StringTable.Get(-438491974), typeof(Guid));
        Files().Columns.Add(StringTable.Get(-438492019), typeof(string));
        Files().Columns.Add(StringTable.Get(-438480715), typeof(string));
    }
    #endregion
}
