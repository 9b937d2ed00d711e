using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

/// <summary>
/// Job 7, account periods. The table, its exists-check file and the period settings XML are found
/// at their bare placeholder names in the current directory (their patterns hold no {0}); each test
/// runs in its own empty current directory. The period folders are looked for in the chosen folder.
/// </summary>
public class AccountBookTests : IDisposable
{
    // Start date (the index), period number, filter column, item slot number, amount, label, kind.
    private static readonly string[] Fields = { "S438496885,D,8", "S438496871,N,4", "S438496758,N,2", "S438496539,N,12,2", "S438496523,C,20", "S438496571,N,2" };
    private static readonly string[] FilteredFields = Fields.Concat(new[] { "S438496890,C,4" }).ToArray();

    private readonly string oldDirectory = Environment.CurrentDirectory;
    private readonly string directory = Path.Combine(Path.GetTempPath(), "periods-" + Guid.NewGuid().ToString("N"));

    public AccountBookTests()
    {
        Directory.CreateDirectory(directory);
        // CurrentDirectory is process-wide; xUnit runs the tests of one class one after another,
        // each on a new instance, so each test sees only its own directory.
        Environment.CurrentDirectory = directory;
    }

    public void Dispose()
    {
        // The old directory is restored before the delete, since on Windows a directory that is
        // still current cannot be deleted.
        Environment.CurrentDirectory = oldDirectory;
        Directory.Delete(directory, true);
    }

    private static void WriteTable(string[] fields, params object[][] rows)
    {
        Dbf.Write("S438496844", fields, rows);
        // The table and its exists-check file are looked for under two names, so the same bytes
        // are written once and copied.
        File.Copy("S438496844", "S438496802");
    }

    private static object[] Row(int year, int month, int id, int slot, decimal amount, string label, int kind, string filter = null)
    {
        return new object[] { new DateTime(year, month, 1), id, slot, amount, label, kind, filter };
    }

    private static string Choose(MainForm form, DateTime date, string filter, string folder)
    {
        TestConfig config = (TestConfig)form.Config();
        // Cleared first so the returned text holds only this command's messages.
        config.Messages.Clear();
        ((DateTimePicker)Field(form, "periodDate")).Value = date;
        ((TextBox)Field(form, "filterText")).Text = filter;
        // Registered before the command runs, since the folder dialog is modal and the command
        // waits on it.
        Dialogs.WhenShown<Form>(dialog =>
        {
            // The shown form keeps its FolderBrowserDialog in the private owner field; setting
            // SelectedPath there and closing with OK picks the folder.
            FolderBrowserDialog picker = (FolderBrowserDialog)dialog.GetType().GetField("owner", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog);
            picker.SelectedPath = folder;
            dialog.DialogResult = DialogResult.OK;
        });
        typeof(MainForm).GetMethod("OnPeriodsClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { form, EventArgs.Empty });
        return string.Join("|", config.Messages);
    }

    private static object Field(MainForm form, string name)
    {
        return typeof(MainForm).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
    }

    [Fact]
    public void PeriodsCommandShowsThePeriodOfTheChosenDate()
    {
        WriteTable(FilteredFields,
            Row(2024, 7, 3, 3, 300.25m, "Wages", 1, "A"),
            Row(2024, 1, 1, 1, 100.5m, "", 0, "A"),
            Row(2024, 4, 2, 0, 0m, "", 0, "B"));
        using (MainForm form = new MainForm(new TestConfig()))
        {
            // Filter A skips the April row, so period 1 runs from 1 Jan to 30 Jun, the day before
            // the July row, and 10 May falls inside it.
            string text = Choose(form, new DateTime(2024, 5, 10, 15, 0, 0), "A", directory);
            Assert.Contains("Period 1: " + new DateTime(2024, 1, 1).ToShortDateString() + " - " + new DateTime(2024, 6, 30).ToShortDateString(), text);
            Assert.Contains("1 S438496689 (Primary): 100.5", text);
            Assert.Contains("Period 3: " + new DateTime(2024, 7, 1).ToShortDateString() + " - open", Choose(form, new DateTime(2030, 1, 1), "A", directory));
            Assert.Equal("No period holds this date.", Choose(form, new DateTime(2023, 12, 31), "A", directory));

            // The exists check passes but the table does not open: the command says so.
            File.Delete("S438496844");
            Assert.Equal("The account periods of this folder could not be loaded.", Choose(form, new DateTime(2024, 5, 10), "A", directory));
        }
    }

    [Fact]
    public void TableEndsEachPeriodTheDayBeforeTheNextAndLeavesTheLastOpen()
    {
        WriteTable(Fields,
            Row(2024, 7, 3, 3, 300.25m, "Wages", 1),
            Row(2024, 1, 1, 1, 100.5m, "", 0),
            Row(2024, 4, 2, 3, 200m, "Rent", 2),
            Row(2024, 10, 4, 0, 5m, "", 0));
        AccountBook book = new AccountBook(directory, "A");
        Assert.True(book.Load());
        Assert.True(book.FileExists());
        Assert.False(book.IsFiltered());
        // The rows were written out of order and come back as ids 1 to 4, whose start dates rise
        // with them.
        Assert.Equal(new[] { 1, 2, 3, 4 }, book.Periods().Select(p => p.Id()));

        Assert.Null(book.FindPeriod(new DateTime(2023, 12, 31, 23, 59, 0)));
        Assert.Equal(1, book.FindPeriod(new DateTime(2024, 1, 1)).Id());
        // Period 1 ends 31 Mar, the day before 1 Apr; 23:59 that day still falls in it, so the end
        // covers the whole day.
        Assert.Equal(1, book.FindPeriod(new DateTime(2024, 3, 31, 23, 59, 0)).Id());
        Assert.Equal(2, book.FindPeriod(new DateTime(2024, 4, 1)).Id());
        Assert.Equal(3, book.FindPeriod(new DateTime(2024, 9, 30)).Id());
        Assert.Equal(4, book.FindPeriod(new DateTime(2024, 10, 1)).Id());
        Assert.Equal(DateTime.MaxValue, book.FindPeriod(DateTime.MaxValue).EndDate());

        // Slot 1 has a fixed label and kind, higher slots take theirs from the row, 0 ends the list.
        // Every slot reads the same columns (their patterns hold no {0}), so a row gives six alike.
        ReportRow[] first = book.Periods()[0].Items().ToArray();
        // One item of kind None comes before the six slot items: 1 + 6 = 7.
        Assert.Equal(7, first.Length);
        Assert.Equal(FolderKind.None, first[0].Kind());
        Assert.Equal("S438496689", first[1].Label());
        Assert.Equal(FolderKind.Primary, first[1].Kind());
        Assert.Equal(100.5m, first[1].Amount());
        ReportRow rent = book.Periods()[1].Items()[1];
        // Kind 2 on the row maps to Indivisible and kind 1 to Divisible, while slot 1 gave Primary
        // with a row kind of 0.
        Assert.Equal(new object[] { "Rent", FolderKind.Indivisible, 200m, 3 }, new object[] { rent.Label(), rent.Kind(), rent.Amount(), rent.Index() });
        Assert.Equal(FolderKind.Divisible, book.Periods()[2].Items()[1].Kind());
        // Slot 0 on the last row leaves only the leading item.
        Assert.Single(book.Periods()[3].Items());
    }

    [Fact]
    public void FilteredTableSkipsRowsOfOtherValues()
    {
        WriteTable(FilteredFields,
            Row(2024, 1, 1, 0, 0m, "", 0, "A"),
            Row(2024, 4, 2, 0, 0m, "", 0, "B"),
            Row(2024, 7, 3, 0, 0m, "", 0, "A"),
            Row(2024, 10, 4, 0, 0m, "", 0, "B"));
        AccountBook book = new AccountBook(directory, "A");
        Assert.True(book.Load());
        Assert.True(book.IsFiltered());
        Assert.Equal(new[] { 1, 3 }, book.Periods().Select(p => p.Id()));
        // With filter A, period 1 ends the day before the next kept row (1 Jul), not before the
        // skipped April row.
        Assert.Equal(new DateTime(2024, 6, 30), book.Periods()[0].EndDate());
        Assert.Equal(DateTime.MaxValue, book.Periods()[1].EndDate());
        Assert.Equal(1, book.FindPeriod(new DateTime(2024, 5, 1)).Id());
        Assert.Equal(3, book.FindPeriod(new DateTime(2024, 11, 1)).Id());

        AccountBook none = new AccountBook(directory, "C");
        Assert.True(none.Load());
        Assert.Empty(none.Periods());
    }

    [Fact]
    public void PeriodFolderGivesAnOpenPeriodWithTheBalancesOfItsSettings()
    {
        File.WriteAllText("S438496658S438496553",
            "<settings><S438496603><S438496600>45291</S438496600><S438496611>45656</S438496611>" +
            "<S438496442>1500.75</S438496442><S438496423>250</S438496423></S438496603></settings>");
        string book = Directory.CreateDirectory(Path.Combine(directory, "book")).FullName;
        Directory.CreateDirectory(Path.Combine(book, "S438496512"));

        // A folder without its period file is no period folder.
        AccountBook empty = new AccountBook(book, string.Empty);
        Assert.True(empty.Load());
        Assert.False(empty.FileExists());
        Assert.Null(empty.FindPeriod(new DateTime(2024, 6, 1)));

        // Each file alone makes the folder a period folder; it is deleted at the end of the pass
        // so the next pass sees only its own file.
        foreach (string file in new[] { "S438496492", "S438496486" })
        {
            File.WriteAllText(Path.Combine(book, "S438496512", file), string.Empty);
            AccountBook folders = new AccountBook(book, string.Empty);
            Assert.True(folders.Load());
            ReportCriteria period = Assert.Single(folders.Periods());
            // The one folder holds both the earliest start and the latest end, so both are open.
            Assert.Equal(new[] { DateTime.MinValue, DateTime.MaxValue }, new[] { period.StartDate(), period.EndDate() });
            Assert.Same(period, folders.FindPeriod(new DateTime(1990, 1, 1)));
            Assert.Same(period, folders.FindPeriod(new DateTime(2031, 1, 1)));
            Assert.Equal(new object[] { "S438496648", 0m, "S438496689", 250m, "S438496720", 1500.75m },
                period.Items().SelectMany(i => new object[] { i.Label(), i.Amount() }));
            File.Delete(Path.Combine(book, "S438496512", file));
        }

        // The stored OLE dates are read as numbers; a missing file or key gives the default.
        ExpressionEvaluator reader = new ExpressionEvaluator("S438496658S438496553");
        Assert.Equal(new DateTime(2024, 1, 1), DateTime.FromOADate(reader.ReadValue("S438496603", "S438496600", 0) + 1));
        Assert.Equal(-1, reader.ReadValue("S438496603", "S1", -1));
        reader.Close();
        Assert.Equal(7m, new ExpressionEvaluator("missing").ReadValue("S438496603", "S438496442", 7m));
    }
}
