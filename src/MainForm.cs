using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using FlexCel.XlsAdapter;

/// <summary>
/// The main window. It holds the current profile and offers the program's jobs: the profile
/// catalog, an import through the current profile, a plug-in run, the building-act export and the
/// account periods. BatchRunner writes its progress into its title.
/// </summary>
internal sealed class MainForm : Form
{
    private AppConfig config;
    private RecordStore profile;
    private bool showCount;
    private string title = "Program";

    private Label profileLabel;
    private CheckBox draftCheck;
    private TextBox filterText;
    private DateTimePicker periodDate;

    public MainForm(AppConfig config)
    {
        this.config = config;
        this.profile = new RecordStore(config);
        InitializeComponent();
        ShowProfile();
        Application.ThreadException += OnThreadException;
    }

    /// <summary>
    /// An error a command does not handle is reported, and the program goes on, as it does where
    /// the framework shows its own error dialog.
    /// </summary>
    private void OnThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
    {
        config.ShowError(e.Exception.Message);
    }

    protected override void Dispose(bool disposing)
    {
        Application.ThreadException -= OnThreadException;
        base.Dispose(disposing);
    }

    public AppConfig Config()
    {
        return config;
    }

    public RecordStore Profile()
    {
        return profile;
    }

    public void Profile(RecordStore value)
    {
        profile = value;
        ShowProfile();
    }

    private void ShowProfile()
    {
        profileLabel.Text = "Profile: " + profile.Host();
    }

    /// <summary>
    /// Opens the catalog; a confirmed profile becomes the current one.
    /// </summary>
    private void OnProfilesClick(object sender, EventArgs e)
    {
        ItemCatalog catalog = new ItemCatalog(config);
        if (catalog.ShowEditor(profile.RecordId()))
        {
            RecordStore store = new RecordStore(config);
            if (store.LoadRecord(catalog.SelectedId(), true))
            {
                Profile(store);
            }
        }
    }

    /// <summary>
    /// Imports a file the user picks, or the clipboard for a profile that reads it.
    /// </summary>
    private void OnImportClick(object sender, EventArgs e)
    {
        string path = string.Empty;
        if (profile.Kind() != ExportMode.Downloaded)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                if (dialog.ShowDialog() != DialogResult.OK)
                    return;
                path = dialog.FileName;
            }
        }
        ImportFile(path);
    }

    /// <summary>
    /// Runs the profile's plug-in, then imports the file it hands back.
    /// </summary>
    private void OnPluginClick(object sender, EventArgs e)
    {
        string output = string.Empty;
        if (!profile.Bordered())
        {
            config.ShowInfo("The current profile uses no plug-in.");
            return;
        }
        PluginHost host = new PluginHost(config, profile.Color());
        if (host.ExecutePlugin(ref output, profile.Font()))
        {
            ImportFile(output);
        }
    }

    /// <summary>
    /// Validates the profile, reads the file, lets the user review the rows, writes the accepted
    /// rows as XML and hands the files to the importer.
    /// </summary>
    public bool ImportFile(string path)
    {
        bool result = false;
        ItemValidator validator = new ItemValidator();
        validator.Context = config;
        validator.Item = profile;
        if (!validator.Validate())
            return result;

        SpreadsheetImporter importer = new SpreadsheetImporter();
        importer.Host(config);
        importer.SourceTable(BuildImportTable());
        importer.TargetTable(BuildImportTable());
        importer.Options(profile);
        if (!importer.Import(path))
            return result;

        ViewContext context = new ViewContext();
        context.Host(config);
        context.Table(importer.SourceTable());
        context.FilePath(path);
        context.Settings(profile);
        context.ShowCount(showCount);
        context.IsNew(true);
        if (!context.ShowEditor())
            return result;
        showCount = context.ShowCount();

        XmlExporter exporter = new XmlExporter();
        exporter.SetRecord(config);
        exporter.SetTable(importer.SourceTable());
        exporter.SetOptions(profile);
        exporter.SetMaxRowsPerFile(profile.Indexed() ? profile.Limit() : int.MaxValue);
        exporter.SetSavedFiles(new List<string>());
        if (!exporter.Export())
            return result;

        result = RunAndPreview(exporter.GetSavedFiles());
        return result;
    }

    /// <summary>
    /// Writes the building acts of a spreadsheet as XML and hands the files to the importer.
    /// </summary>
    private void OnBuildingActsClick(object sender, EventArgs e)
    {
        using (OpenFileDialog dialog = new OpenFileDialog())
        {
            if (dialog.ShowDialog() != DialogResult.OK)
                return;
            XmlExporter2 exporter = new XmlExporter2();
            exporter.Session(config);
            exporter.Table(ReadSheet(dialog.FileName));
            exporter.RowsPerFile(profile.Limit());
            exporter.Schema(profile);
            exporter.SavedFiles(new List<string>());
            if (exporter.ExportTable())
                RunAndPreview(exporter.SavedFiles());
        }
    }

    /// <summary>
    /// Runs the importer on the files in turn, then previews the result of the last one run
    /// (BatchRunner.Caption()); a result that reports an error is reported and previewed as failed
    /// (the preview's warning header), any other as run (its success header).
    /// </summary>
    public bool RunAndPreview(List<string> files)
    {
        bool result = false;
        BatchRunner runner = new BatchRunner();
        runner.Session(config);
        runner.InputFiles(files);
        runner.OutputFiles(new List<string>());
        runner.ProgressForm(this);
        runner.SourceFile(profile.Url());
        runner.Overwrite(draftCheck.Checked);
        bool ran = runner.RunBatch();
        Text = title;
        if (!ran)
            return result;

        PreviewRequest request = new PreviewRequest();
        request.Session(config);
        request.FilePath(runner.Caption());
        request.IsDraft(draftCheck.Checked);
        request.IsValid(!request.CheckResult());
        if (!request.IsValid())
        {
            config.ShowError("The importer reported an error: " + runner.Caption());
            using (PreviewForm form = new PreviewForm())
            {
                form.Request(request);
                form.ShowDialog();
            }
            return result;
        }
        request.ShowPreview();
        result = true;
        return result;
    }

    /// <summary>
    /// Loads the account periods of a folder the user picks and shows the period holding the
    /// chosen date.
    /// </summary>
    private void OnPeriodsClick(object sender, EventArgs e)
    {
        using (FolderBrowserDialog dialog = new FolderBrowserDialog())
        {
            if (dialog.ShowDialog() != DialogResult.OK)
                return;
            AccountBook book = new AccountBook(dialog.SelectedPath, filterText.Text);
            if (!book.Load())
            {
                config.ShowWarning("The account periods of this folder could not be loaded.");
                return;
            }
            config.ShowInfo(DescribePeriod(book.FindPeriod(periodDate.Value)));
        }
    }

    private static string DescribePeriod(ReportCriteria period)
    {
        if (period == null)
            return "No period holds this date.";
        StringBuilder text = new StringBuilder();
        text.AppendFormat("Period {0}: {1} - {2}", period.Id(),
            period.StartDate() == DateTime.MinValue ? "open" : period.StartDate().ToShortDateString(),
            period.EndDate() == DateTime.MaxValue ? "open" : period.EndDate().ToShortDateString());
        foreach (ReportRow item in period.Items())
        {
            text.AppendLine().AppendFormat("{0} {1} ({2}): {3}", item.Index(), item.Label(), item.Kind(), item.Amount());
        }
        return text.ToString();
    }

    /// <summary>
    /// The table an import fills and the review, the row editor and the XML export read: one
    /// column per value, typed as their casts need.
    /// </summary>
    public static DataTable BuildImportTable()
    {
        DataTable table = new DataTable();
        AddColumns(table, typeof(Guid), -438491974);
        AddColumns(table, typeof(int), -438478412, -438478571, -438480360, -438480073, -438478901, -438490732);
        AddColumns(table, typeof(string), -438480284, -438500356, -438500625, -438500841, -438500635, -438490899,
            -438498155, -438490828, -438490640, -438490661, -438480272, -438479552, -438479583,
            -438484519, -438484552, -438484382, -438484396, -438484423, -438484254);
        AddColumns(table, typeof(decimal), -438490930, -438490948, -438478943, -438490807, -438500329, -438477760,
            -438490487, -438490335, -438484266, -438484338);
        AddColumns(table, typeof(bool), -438478961);
        AddColumns(table, typeof(DateTime), -438490035);
        return table;
    }

    private static void AddColumns(DataTable table, Type type, params int[] ids)
    {
        foreach (int id in ids)
        {
            table.Columns.Add(StringTable.Get(id), type);
        }
    }

    /// <summary>
    /// Reads the first sheet of a spreadsheet: its first row names the columns, and a column whose
    /// cells below are all numbers is a decimal column.
    /// </summary>
    public static DataTable ReadSheet(string path)
    {
        XlsFile file = new XlsFile();
        file.Open(path);
        DataTable table = new DataTable();
        for (int col = 1; col <= file.ColCount; col++)
        {
            bool numbers = file.RowCount > 1;
            for (int row = 2; row <= file.RowCount; row++)
            {
                numbers = numbers && file.GetCellValue(row, col) is double;
            }
            table.Columns.Add(XlsCellReader.ReadCellText(file, 1, col), numbers ? typeof(decimal) : typeof(string));
        }
        for (int row = 2; row <= file.RowCount; row++)
        {
            DataRow dataRow = table.NewRow();
            for (int col = 1; col <= file.ColCount; col++)
            {
                object value = file.GetCellValue(row, col);
                dataRow[col - 1] = value == null ? DBNull.Value : table.Columns[col - 1].DataType == typeof(decimal) ? (object)(decimal)(double)value : XlsCellReader.ReadCellText(file, row, col);
            }
            table.Rows.Add(dataRow);
        }
        return table;
    }

    private void InitializeComponent()
    {
        FlowLayoutPanel commands = new FlowLayoutPanel();
        commands.Dock = DockStyle.Fill;
        commands.FlowDirection = FlowDirection.TopDown;
        commands.Padding = new Padding(12);
        profileLabel = new Label();
        profileLabel.AutoSize = true;
        profileLabel.Margin = new Padding(3, 3, 3, 12);
        commands.Controls.Add(profileLabel);
        commands.Controls.Add(CommandButton("Profiles...", OnProfilesClick));
        commands.Controls.Add(CommandButton("Import file...", OnImportClick));
        commands.Controls.Add(CommandButton("Run plug-in", OnPluginClick));
        commands.Controls.Add(CommandButton("Building-act export...", OnBuildingActsClick));
        draftCheck = new CheckBox();
        draftCheck.Text = "Store only (draft)";
        draftCheck.AutoSize = true;
        commands.Controls.Add(draftCheck);
        commands.Controls.Add(new Label { Text = "Period date and filter:", AutoSize = true, Margin = new Padding(3, 12, 3, 3) });
        periodDate = new DateTimePicker();
        periodDate.Format = DateTimePickerFormat.Short;
        commands.Controls.Add(periodDate);
        filterText = new TextBox();
        commands.Controls.Add(filterText);
        commands.Controls.Add(CommandButton("Account periods...", OnPeriodsClick));
        Controls.Add(commands);
        ClientSize = new Size(320, 380);
        StartPosition = FormStartPosition.CenterScreen;
        Text = title;
    }

    private static Button CommandButton(string text, EventHandler handler)
    {
        Button button = new Button();
        button.Text = text;
        button.Width = 200;
        button.Click += handler;
        return button;
    }
}
