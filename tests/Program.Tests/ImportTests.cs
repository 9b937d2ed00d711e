using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using FlexCel.XlsAdapter;
using Xunit;

/// <summary>
/// Import through a profile: ItemValidator, SpreadsheetImporter and the review in ResultsForm, as
/// MainForm.ImportFile joins them, on tables and files made here as a user's data would hold them.
/// </summary>
public class ImportTests
{
    private static string S(int id)
    {
        return StringTable.Get(id);
    }

    /// <summary>
    /// The company's four tables (codes, links, items, variants), the Note footer items and the
    /// level table, at the paths the program computes.
    /// </summary>
    private static TestConfig Setup()
    {
        TestConfig config = new TestConfig();
        string company = config.Company().DataFolder();
        // Each code row sets up one case in the first test: D1 appears twice, IN has its logical
        // field true, L1 has no row in the links table, and R1's link value of 2 is below the
        // sheet's quantity of 5.
        Dbf.Write(company + S(-438484159),
            new[] { S(-438500841) + ",C,10", S(-438498408) + ",N,6", S(-438494747) + ",L,1", S(-438478901) + ",N,1", S(-438500356) + ",C,30", S(-438479524) + ",C,38" },
            new object[] { "A1", 1, false, 0, "Apples", Guid.NewGuid().ToString("B") },
            new object[] { "D1", 3, false, 0, "Dates", Guid.NewGuid().ToString("B") },
            new object[] { "D1", 4, false, 0, "Dates, dried", Guid.NewGuid().ToString("B") },
            new object[] { "IN", 5, true, 0, "Figs", Guid.NewGuid().ToString("B") },
            new object[] { "L1", 6, false, 0, "Lemons", Guid.NewGuid().ToString("B") },
            new object[] { "R1", 7, false, 0, "Rice", Guid.NewGuid().ToString("B") });
        Dbf.Write(company + S(-438484070), new[] { S(-438479173) + ",N,6", S(-438498408) + ",N,6", S(-438478920) + ",N,10,3" },
            new object[] { 100, 1, 10m }, new object[] { 100, 3, 1m }, new object[] { 100, 5, 1m }, new object[] { 100, 7, 2m });
        File.WriteAllText(company + S(-438484070) + ".tags", S(-438483861) + "=" + S(-438479173) + "," + S(-438498408));
        Dbf.Write(company + S(-438483899), new[] { S(-438479173) + ",N,6", S(-438478752) + ",L,1", S(-438479524) + ",C,38" },
            new object[] { 100, false, Guid.NewGuid().ToString("B") });
        Dbf.Write(company + S(-438483894), new[] { S(-438479173) + ",N,6", "VARIANT,C,10", S(-438484530) + ",L,1" },
            new object[] { 100, "BOX", false });
        File.WriteAllText(company + S(-438483894) + ".tags", S(-438483877) + "=" + S(-438479173) + ",VARIANT");
        // N001 has content and passes the validator. N002 has none and is refused.
        Dbf.Write(config.SessionData().CommonDataFolder() + "WNOTAS.DBF", new[] { "WTEXTO,C,10", "WTITULO,C,30", "WTIPO,C,2", "WCONTTEXTO,C,40", "WSTATUS,C,1" },
            new object[] { "N001", "Delivery note", "", "Goods delivered.", "S" },
            new object[] { "N002", "Empty note", "", "", "" });
        // P1 with 3 is the level that Validate loads into profile.Depth().
        Dbf.Write(config.SessionData().UserDataFolder() + S(-438461637), new[] { S(-438498196) + ",C,10", S(-438461588) + ",C,20", S(-438498186) + ",N,3" },
            new object[] { "P1", "Pieces", 3 });
        Dbf.Write(config.SessionData().UserDataFolder() + "DtkAssc.DBF", new[] { "DSNOME,C,20", "IDRECOR,N,6", "KODETI,C,10" },
            new object[] { "Fruit", 100, "FR" });
        return config;
    }

    /// <summary>
    /// A profile of kind Note whose footer item is known, matching codes with one item number for
    /// every row, the columns found by their headers.
    /// </summary>
    private static RecordStore Profile(AppConfig config)
    {
        RecordStore profile = new RecordStore(config);
        profile.Wrapped(true);
        profile.Footer("N001");
        profile.Ready(true);
        profile.Loaded(true);
        profile.Timeout(100);
        profile.Owner("code");
        profile.Compressed(true);
        profile.Summary("NAME");
        profile.Visible(true);
        profile.Group("AMOUNT");
        profile.Flagged(true);
        profile.Url("QTY");
        return profile;
    }

    private static void Click(Form form, string text)
    {
        // Only ToolStrips sitting directly on the form are searched.
        foreach (Control control in form.Controls)
        {
            ToolStrip strip = control as ToolStrip;
            if (strip == null)
                continue;
            foreach (ToolStripItem item in strip.Items)
            {
                if (item.Text == text)
                {
                    item.PerformClick();
                    return;
                }
            }
        }
        // Throws so that a missing item fails the test instead of clicking nothing.
        throw new InvalidOperationException(text);
    }

    /// <summary>
    /// A spreadsheet of one order line under a header row.
    /// </summary>
    private static string Sheet(AppConfig config)
    {
        string file = config.ImportFolder() + "orders.xlsx";
        XlsFile sheet = new XlsFile();
        object[] cells = { "CODE", "NAME", "AMOUNT", "QTY", "A1", "Apples", 12.5, 2 };
        for (int i = 0; i < cells.Length; i++)
            sheet.SetCellValue(i / 4 + 1, i % 4 + 1, cells[i]);
        sheet.Save(file);
        return file;
    }

    private static DataTable Import(AppConfig config, RecordStore profile, string path)
    {
        SpreadsheetImporter importer = new SpreadsheetImporter();
        importer.Host(config);
        importer.SourceTable(MainForm.BuildImportTable());
        importer.TargetTable(MainForm.BuildImportTable());
        importer.Options(profile);
        Assert.True(importer.Import(path));
        // The source table is the one the import fills.
        return importer.SourceTable();
    }

    [Fact]
    public void ImportFromTheMainWindowMatchesTheRowsAndReviewsThem()
    {
        TestConfig config = Setup();
        RecordStore profile = Profile(config);
        profile.Kind(ExportMode.CsvWComaSep);
        profile.Ascending(true);
        profile.Suffix(",");
        string file = config.ImportFolder() + "orders.txt";
        // A header followed by nine rows, in the same order as the flags and modes asserted below.
        // The file uses ';' between fields and a decimal comma.
        File.WriteAllLines(file, new[] { "CODE;NAME;AMOUNT;QTY", "A1;Apples;12,5;2", "ZZ;Unknown;1;1", "D1;Dates;1;1",
            "IN;Figs;1;1", "L1;Lemons;1;1", "A1;Apples;abc;1", "A1;Apples;1;0", "R1;Rice;1;5", ";No code;1;1" });
        DataTable seen = null;
        int gridRows = 0;
        int left = 0;
        Dialogs.WhenShown<ResultsForm>(form =>
        {
            // Copied before the clicks, so that removing a row later does not change what is
            // asserted.
            seen = form.Context().Table().Copy();
            foreach (Control control in form.Controls.Find("asp", true))
                gridRows = ((lcdgv.LCGrid)control).dgwMain.Rows.Count;
            // One row goes (9 rows become 8) before "agc" closes the review, which is why
            // ImportFile returns false.
            Click(form, "agm");
            left = form.Context().Table().Select().Length;
            Click(form, "agc");
        });
        using (MainForm main = new MainForm(config))
        {
            main.Profile(profile);
            Assert.False(main.ImportFile(file));
        }

        Assert.Equal(9, gridRows);
        Assert.Equal(8, left);
        string[] flags = new string[9];
        string[] modes = new string[9];
        for (int i = 0; i < 9; i++)
        {
            flags[i] = seen.Rows[i][S(-438478571)].ToString();
            modes[i] = seen.Rows[i][S(-438480360)].ToString();
        }
        // Matched, unknown (kept in mode 0), two codes, inactive, no link, bad number,
        // zero quantity, link value below the quantity, no code.
        Assert.Equal(new[] { "0", "1", "1", "1", "1", "0", "0", "0", "1" }, flags);
        Assert.Equal(new[] { "0", "0", "1", "1", "1", "1", "1", "1", "0" }, modes);
        DataRow first = seen.Rows[0];
        Assert.Equal(12.5m, first[S(-438490930)]);
        Assert.Equal(2m, first[S(-438490807)]);
        Assert.Equal(1, first[S(-438490732)]);
        Assert.Equal(10m, first[S(-438478943)]);
        Assert.Equal("Apples", first[S(-438500356)]);
        Assert.Equal(string.Empty, first[S(-438480272)]);
        // The unreadable "abc" is stored as 0.
        Assert.Equal(0m, seen.Rows[5][S(-438490930)]);
        // Zero quantity is stored as 1. R1's quantity of 5 is stored as its link value of 2.
        Assert.Equal(1m, seen.Rows[6][S(-438490807)]);
        Assert.Equal(2m, seen.Rows[7][S(-438490807)]);
        // The unknown code and the row with no code both carry a note. The matched row's note is
        // empty.
        Assert.NotEqual(string.Empty, seen.Rows[1][S(-438480272)]);
        Assert.NotEqual(string.Empty, seen.Rows[8][S(-438480272)]);
    }

    [Fact]
    public void ValidatorPassesAKnownItemRefusesAnUnknownOneAndLoadsTheLevel()
    {
        TestConfig config = Setup();
        RecordStore profile = new RecordStore(config);
        profile.Wrapped(true);
        profile.Footer("N001");
        ItemValidator validator = new ItemValidator();
        validator.Context = config;
        validator.Item = profile;
        Assert.True(validator.Validate());
        Assert.Empty(config.Messages);

        profile.Footer("N999");
        Dialogs.WhenShown<DetailPickerForm>(form => form.DialogResult = DialogResult.Cancel);
        Assert.False(validator.Validate());
        Assert.Equal(new[] { "The code N999 is not in the reference table.", "The selection was cancelled." }, config.Messages);

        config.Messages.Clear();
        // Confirming the picker replaces N999 with N001.
        Dialogs.WhenShown<DetailPickerForm>(form => Click(form, "Confirm"));
        profile.Verbose(true);
        profile.Prefix("P1");
        Assert.True(validator.Validate());
        Assert.Equal("N001", profile.Footer());
        Assert.Equal(3, profile.Depth());
        Assert.Single(config.Messages);

        config.Messages.Clear();
        profile.Prefix("P9");
        Assert.False(validator.Validate());
        // Prefix is still P9, yet only the footer's message follows. The footer is checked first,
        // and Validate stops at its first refusal.
        profile.Footer("N002");
        Assert.False(validator.Validate());
        Assert.Equal(new[] { "The prefix P9 is not in the table.", "The code N002 (Note) has no content." }, config.Messages);
    }

    [Fact]
    public void EditingARowRefusesBadValuesAndSavesGoodOnes()
    {
        TestConfig config = Setup();
        RecordStore profile = Profile(config);
        string file = Sheet(config);
        ViewContext context = new ViewContext();
        context.Host(config);
        context.Table(Import(config, profile, file));
        context.Settings(profile);
        context.FilePath(file);
        int refused = 0;
        Dialogs.WhenShown<ResultsForm>(form =>
        {
            Dialogs.WhenShown<RowEditorDialog>(dialog =>
            {
                DecimalBox price = (DecimalBox)dialog.Controls.Find(StringTable.amk(-438483136), true)[0];
                price.SetValue(0m);
                Click(dialog, StringTable.amk(-438494303));
                price.SetValue(11m);
                Click(dialog, StringTable.amk(-438494303));
                // Both 0 and 11 are refused: the dialog stays open and each refusal adds one
                // message.
                refused = dialog.DialogResult == DialogResult.None ? config.Messages.Count : -1;
                price.SetValue(2.5m);
                dialog.Controls.Find(StringTable.amk(-438482990), true)[0].Text = "Apples, checked";
                Click(dialog, StringTable.amk(-438494303));
            });
            Click(form, "ams");
            Click(form, "agc");
        });
        Assert.False(context.ShowEditor());

        Assert.Equal(2, refused);
        Assert.Equal(new[] { S(-438483616), S(-438483340) }, config.Messages);
        DataRow row = context.Table().Rows[0];
        Assert.Equal("Apples, checked", row[S(-438500356)]);
        Assert.Equal(2.5m, row[S(-438490807)]);
        // Editing one column leaves the other at its imported 12.5.
        Assert.Equal(12.5m, row[S(-438490930)]);
        RowEditor editor = new RowEditor(config, row, profile);
        Assert.True(editor.LoadFromRow());
        Assert.Equal(ImportMode.ReadyToImport, editor.GetImportMode());
        Assert.Equal(ItemStatus.aFalse, editor.GetStatus());
        editor.SetImportMode(ImportMode.DoNotImport);
        Assert.True(editor.SaveToRow());
        // DoNotImport is saved into the row as 1.
        Assert.Equal(1, row[S(-438480360)]);
    }

    [Fact]
    public void AcceptingRefusesAnEmptyListAndAsksAboutMoreThan500Rows()
    {
        TestConfig config = Setup();
        ViewContext context = new ViewContext();
        context.Host(config);
        context.Table(MainForm.BuildImportTable());
        context.Settings(new RecordStore(config));
        bool stayed = false;
        Dialogs.WhenShown<ResultsForm>(form =>
        {
            Click(form, "alx");
            stayed = form.DialogResult == DialogResult.None;
            Click(form, "agc");
        });
        Assert.False(context.ShowEditor());
        Assert.True(stayed);
        Assert.Equal(2, config.Messages.Count);
        Assert.StartsWith("The validity date", config.Messages[0]);
        // An empty list is refused with two messages, and the form stays open.
        Assert.Equal("Datoteka s popisom vozila je prazna", config.Messages[1]);

        // 501 rows puts the list over 500, so accepting asks first.
        for (int i = 0; i < 501; i++)
            context.Table().Rows.Add(context.Table().NewRow());
        config.Answer = DialogResult.Cancel;
        context.Settings().Ratio(2.5m);
        Dialogs.WhenShown<ResultsForm>(form =>
        {
            Click(form, "alx");
            stayed = form.DialogResult == DialogResult.None;
            // The answer changes between the two clicks: Cancel keeps the form open, Yes accepts.
            config.Answer = DialogResult.Yes;
            Click(form, "alx");
        });
        Assert.True(context.ShowEditor());
        Assert.True(stayed);
        Assert.True(context.Settings().Indexed());
        // Accepting sets the limit to 500 and leaves Ratio as it was.
        Assert.Equal(500, context.Settings().Limit());
        Assert.Equal(2.5m, context.Settings().Ratio());
    }

    [Fact]
    public void ImportRefusesMissingTablesAndColumnsAndReadsColumnsByNumberAndTheClipboard()
    {
        TestConfig config = new TestConfig();
        RecordStore profile = Profile(config);
        SpreadsheetImporter importer = new SpreadsheetImporter();
        importer.Host(config);
        importer.SourceTable(MainForm.BuildImportTable());
        importer.TargetTable(MainForm.BuildImportTable());
        importer.Options(profile);
        // No company tables exist yet, so the import is refused with one message.
        Assert.False(importer.Import(config.ImportFolder() + "orders.xlsx"));
        Assert.Single(config.Messages);

        config = Setup();
        profile = Profile(config);
        string file = Sheet(config);
        // The importer still points at the first config and has to be pointed at the new one.
        importer.Host(config);
        importer.Options(profile);
        // "PRICE" is not a header in the sheet.
        profile.Group("PRICE");
        Assert.False(importer.Import(file));
        profile.Anchor(AnchorPoint.ColumnIndex);
        profile.Owner("1");
        profile.Summary("2");
        // Column 5 is past the sheet's four columns.
        profile.Group("5");
        Assert.False(importer.Import(file));
        Assert.Equal(2, config.Messages.Count);
        Assert.Empty(importer.SourceTable().Rows);

        profile.Group("3");
        profile.Url("4");
        Assert.True(importer.Import(file));
        DataRow row = importer.SourceTable().Rows[0];
        Assert.Equal(12.5m, row[S(-438490930)]);
        Assert.Equal(0, row[S(-438478571)]);
        Assert.Equal(2, row[S(-438478412)]);

        // This kind reads the clipboard, so the path is empty. The clipboard text is saved to a
        // file listed in TempFiles().
        profile.Kind(ExportMode.Downloaded);
        Clipboard.SetText("CODE\tNAME\tAMOUNT\tQTY\r\nA1\tApples\t7\t1\r\nZZ\tPears\t1\t1\r\n");
        // A fresh table on each run, so rows do not pile up across imports.
        importer.SourceTable(MainForm.BuildImportTable());
        Assert.True(importer.Import(string.Empty));
        Assert.Equal(2, importer.SourceTable().Rows.Count);
        Assert.Equal(7m, importer.SourceTable().Rows[0][S(-438490930)]);
        Assert.Single(config.TempFiles());
        Assert.True(File.Exists(config.TempFiles()[0]));

        // A header row alone gives no rows.
        Clipboard.SetText("CODE\tNAME\tAMOUNT\tQTY\r\n");
        importer.SourceTable(MainForm.BuildImportTable());
        Assert.True(importer.Import(string.Empty));
        Assert.Empty(importer.SourceTable().Rows);
    }

    [Fact]
    public void ExcelExportWritesTheShownColumnsIntoTheTemplate()
    {
        TestConfig config = Setup();
        DataTable table = MainForm.BuildImportTable();
        DataRow row = table.NewRow();
        row[S(-438500356)] = "Apples";
        row[S(-438490930)] = 12.5m;
        row[S(-438480272)] = "hidden";
        table.Rows.Add(row);
        string file = config.TempFolder() + "export.xls";
        File.Copy(config.TemplateFolder() + "dok1_1.xls", file, true);
        using (Form form = new Form())
        {
            lcdgv.LCGrid grid = new lcdgv.LCGrid();
            form.Controls.Add(grid);
            grid.AddColumn(S(-438500356), "Name", true, 100);
            // A hidden column is not written, so the result has 2 columns.
            grid.AddColumn(S(-438480272), "Note", false, 100);
            grid.AddColumn(S(-438490930), "Amount", true, 100);
            grid.dgwMain.DataSource = new BindingSource(table, null);
            // DataGridView builds its bound rows only once its handle is created, which is why the
            // form is shown.
            form.Show();
            ExcelExporter exporter = new ExcelExporter();
            // The first header cell is written as "Reg. oznaka" instead of the grid's "Name".
            Assert.True(exporter.Export(grid.dgwMain, file, 1, 1, 1, true, string.Empty, "Reg. oznaka"));
            // Without a template copy at this path the export fails and sets LastError.
            Assert.False(exporter.Export(grid.dgwMain, config.TempFolder() + "none.xls", 1, 1, 1, true, string.Empty, "Reg. oznaka"));
            Assert.NotEqual(string.Empty, exporter.LastError());
        }

        XlsFile written = new XlsFile();
        written.Open(file);
        Assert.Equal(2, written.RowCount);
        Assert.Equal(2, written.ColCount);
        Assert.Equal("Reg. oznaka", written.GetCellValue(1, 1));
        Assert.Equal("Amount", written.GetCellValue(1, 2));
        Assert.Equal("Apples", written.GetCellValue(2, 1));
        // FlexCel returns the number as a double.
        Assert.Equal(12.5, written.GetCellValue(2, 2));
    }
}
