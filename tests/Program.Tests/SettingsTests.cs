using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

// Job 3: the profile settings dialog (RecordStore.ShowEditor) and its pickers. A profile whose
// document type key (Timeout) is set stops the dialog's load at the hidden Select filter
// Get(-438501158), so the profiles here start without one.
public class SettingsTests
{
    [Fact]
    public void DialogWritesBackWhatItLoadedAndCancelLeavesTheProfile()
    {
        TestConfig config = new TestConfig();
        RecordStore store = ValidProfile(config);
        string before = store.Serialize();

        // ShowEditor blocks in its own modal loop, so the action has to be registered before the
        // call.
        Dialogs.WhenShown<SettingsDialog>(dialog =>
        {
            // A new name makes it visible whether OK wrote the fields back at all.
            ProfileHelpers.Field<TextBox>(dialog, "txt_handle_control_name").Text = "Renamed";
            // Emptied once loaded, so every value after OK comes from the dialog's fields.
            ProfileHelpers.SetEverySetting(store, false);
            ProfileHelpers.Confirm(dialog);
        });
        Assert.True(store.ShowEditor());
        Assert.Empty(config.Messages);
        Assert.Equal("Renamed", store.Host());
        // With the host restored, the snapshot can only match if OK wrote back every other setting
        // the dialog loaded.
        store.Host("Round trip");
        Assert.Equal(before, store.Serialize());

        Dialogs.WhenShown<SettingsDialog>(dialog =>
        {
            ProfileHelpers.Field<TextBox>(dialog, "txt_handle_control_name").Text = "Changed";
            ProfileHelpers.Field<CheckBox>(dialog, "chk_Italic").Checked = false;
            // The second button closes without saving, so the edits above must leave the profile
            // as it was.
            ProfileHelpers.Click(dialog, 1);
        });
        Assert.False(store.ShowEditor());
        Assert.Equal(before, store.Serialize());
    }

    [Fact]
    public void OkRefusesInputThatFailsItsChecks()
    {
        TestConfig config = new TestConfig();
        RecordStore store = ValidProfile(config);
        string before = store.Serialize();
        // Each case breaks one check, and its key is the only message OK should report.
        var cases = new Dictionary<string, Action<SettingsDialog>>
        {
            { "S438501192", d => ProfileHelpers.Field<TextBox>(d, "txt_handle_control_name").Text = string.Empty },
            { "S438501218", d => ProfileHelpers.Field<CheckBox>(d, "chk_Loaded").Checked = true },
            { "S438498857", d => ProfileHelpers.Field<PathTextBox>(d, "txt_Group").SetText("0") },
            { "S438498972", d => ProfileHelpers.Field<PathTextBox>(d, "txt_Note").SetText("A") },
            { "S438499288", d => ProfileHelpers.Field<CheckBox>(d, "chk_beachte_kopierstatus").Checked = false },
        };
        foreach (var check in cases)
        {
            // Cleared per case, so each case is judged only by its own message.
            config.Messages.Clear();
            bool stayedOpen = false;
            Dialogs.WhenShown<SettingsDialog>(dialog =>
            {
                check.Value(dialog);
                // A refused OK leaves DialogResult at None, which keeps the dialog open.
                ProfileHelpers.Click(dialog, 0);
                stayedOpen = dialog.DialogResult == DialogResult.None;
                // Closing by hand ends the modal loop so ShowEditor returns false.
                dialog.DialogResult = DialogResult.Cancel;
            });
            Assert.False(store.ShowEditor());
            Assert.True(stayedOpen, check.Key);
            Assert.Equal(new[] { check.Key }, config.Messages);
            Assert.Equal(before, store.Serialize());
        }
    }

    [Fact]
    public void EachPickerHandsTheChoiceToTheDialogAndOkToTheProfile()
    {
        TestConfig config = new TestConfig();
        string sample = WriteUserData(config);
        string pluginFolder = Path.Combine(config.DataFolder(), "plugin");
        Directory.CreateDirectory(pluginFolder);
        // Color names this file, so it has to sit in the data folder's plugin subfolder.
        File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Plugin.dll"), Path.Combine(pluginFolder, "Plugin.dll"));

        RecordStore store = new RecordStore(config);
        store.Host("Pickers");
        store.Kind(ExportMode.FlexCelTxt);
        store.Comment(sample);
        // CodeA is a kind that needs mapping: the dialog ticks the mapping box, whose first file
        // type then needs the Owner column.
        store.Priority(ItemKind.CodeA);
        store.Alignment(TargetKind.NAZAREVO);
        store.Locked(true);
        store.Loaded(true);
        store.Verbose(true);
        store.Wrapped(true);
        store.Bordered(true);
        store.Color("Plugin.dll");
        store.Font("A1;Apple;3");

        List<string> shown = new List<string>();
        Dialogs.WhenShown<SettingsDialog>(dialog =>
        {
            // Each picker is modal too, so its action is registered before the button that opens
            // it.
            Dialogs.WhenShown<ColumnPickerForm>(picker =>
            {
                DataGridView grid = ProfileHelpers.All(picker).OfType<DataGridView>().First();
                // Row 0 is the file's header line, so row 1 cell 1 selects the "Name" column.
                grid.CurrentCell = grid.Rows[1].Cells[1];
                picker.AcceptButton.PerformClick();
            });
            PressButton(dialog, "txt_Owner");
            // The second document type is "Purchase invoice", whose record number 34 becomes
            // Timeout.
            Dialogs.WhenShown<ItemPickerForm>(picker => { ProfileHelpers.Pick(picker, 1); ProfileHelpers.Click(picker, 0); });
            PressButton(dialog, "txt_ueDokumententyp");
            // The second status is "CD" with the number 2, which become Prefix and Depth.
            Dialogs.WhenShown<RecordPickerForm>(picker => { ProfileHelpers.Pick(picker, 1); ProfileHelpers.Click(picker, 0); });
            PressButton(dialog, "txt_DokumentStatusTyp");
            // The second code of group 07 is "C07B".
            Dialogs.WhenShown<DetailPickerForm>(picker => { ProfileHelpers.Pick(picker, 1); ProfileHelpers.Click(picker, 0); });
            PressButton(dialog, "txt_Footer");
            ProfileHelpers.WhenShown("Plug-in settings", form =>
            {
                ProfileHelpers.All(form).OfType<TextBox>().First().Text = "A1;Apple;3\r\nC3;Plum;7";
                ProfileHelpers.All(form).OfType<Button>().First(b => b.DialogResult == DialogResult.OK).PerformClick();
            });
            ProfileHelpers.Field<Button>(dialog, "cmd_pluginSettings").PerformClick();
            foreach (string name in new[] { "txt_Owner", "txt_ueDokumententyp", "txt_DokumentStatusTyp", "txt_Footer" })
                shown.Add(ProfileHelpers.Field<PathTextBox>(dialog, name).GetText());
            ProfileHelpers.Confirm(dialog);
        });

        Assert.True(store.ShowEditor());
        Assert.Empty(config.Messages);
        // The fields show names and codes, while the profile keeps the record number 34 for the
        // type.
        Assert.Equal(new[] { "Name", "Purchase invoice", "CD", "C07B" }, shown);
        Assert.Equal("Name", store.Owner());
        Assert.Equal(34, store.Timeout());
        Assert.Equal("CD", store.Prefix());
        Assert.Equal(2, store.Depth());
        Assert.Equal("C07B", store.Footer());
        Assert.Equal("A1;Apple;3\r\nC3;Plum;7", store.Font());
    }

    [Fact]
    public void PickerTablesLoadTheUsersDbfTables()
    {
        TestConfig config = new TestConfig();
        WriteUserData(config);

        RecordLookup types = new RecordLookup(config);
        Assert.True(types.LoadRows());
        // Rows come back in file order.
        Assert.Equal(new[] { "Delivery note|12|DN", "Purchase invoice|34|PI" },
            Rows(types.Table, StringTable.Get(-438501196), StringTable.Get(-438498408), "KODETI"));

        DbfImporter statuses = new DbfImporter(config);
        Assert.True(statuses.LoadFromDbf());
        Assert.Equal(new[] { "AB|Open|1", "CD|Closed|2" },
            Rows(statuses.GetTable(), StringTable.amk(-438498196), StringTable.amk(-438461588), StringTable.amk(-438498186)));

        // Code kinds keep the rows of their group; notes keep the rows whose status is blank or yes.
        ItemSearch codes = new ItemSearch(config, ItemKind.CodeA);
        Assert.True(codes.LoadRows());
        Assert.Equal(new[] { "C07A|First code|X1", "C07B|Second code|X2" }, Rows(codes.Table, "WTEXTO", "WTITULO", "WCONTEUDO"));
        ItemSearch notes = new ItemSearch(config, ItemKind.Note);
        Assert.True(notes.LoadRows());
        // N03 has the status "N", so it is left out.
        Assert.Equal(new[] { "N01|Thanks|Thank you", "N02|Payment|Pay in 30 days" }, Rows(notes.Table, "WTEXTO", "WTITULO", "WCONTEUDO"));

        // A table the user's folder lacks is reported and loads nothing.
        ItemSearch remarks = new ItemSearch(config, ItemKind.Remark);
        // WriteUserData writes no WOBSERV.DBF.
        Assert.False(remarks.LoadRows());
        Assert.Equal(new[] { string.Format("Cannot open the table {0}.", config.SessionData().CommonDataFolder() + "WOBSERV.DBF") }, config.Messages);
    }

    [Fact]
    public void ColumnPickerShowsTheFirstRowsOfATextFileAndReturnsTheColumn()
    {
        TestConfig config = new TestConfig();
        string sample = WriteUserData(config);
        // TK returns the column's header text; ColumnIndex returns its number counting from 1.
        foreach (AnchorPoint anchor in new[] { AnchorPoint.TK, AnchorPoint.ColumnIndex })
        {
            ColumnSelectionModel model = new ColumnSelectionModel(config, ExportMode.FlexCelTxt, sample, "Column", anchor);
            Dialogs.WhenShown<ColumnPickerForm>(picker =>
            {
                DataGridView grid = ProfileHelpers.All(picker).OfType<DataGridView>().First();
                // Row 2 is "A2;Item 2;2;1.20", so cell 2 lies in the Quantity column.
                grid.CurrentCell = grid.Rows[2].Cells[2];
                picker.AcceptButton.PerformClick();
            });
            Assert.True(model.Run());
            Assert.Equal(anchor == AnchorPoint.TK ? "Quantity" : "3", model.Tag());
            // This holds only while MaxRows is no more than the sample's seven lines.
            Assert.Equal(model.MaxRows(), model.Data().Rows.Count);
            Assert.Equal(new[] { "Code", "Name", "Quantity", "Price" }, model.Data().Rows[0].ItemArray);
        }

        // A missing file fails the run with exactly one message.
        ColumnSelectionModel missing = new ColumnSelectionModel(config, ExportMode.FlexCelTxt, sample + ".gone", "Column", AnchorPoint.TK);
        Assert.False(missing.Run());
        Assert.Single(config.Messages);
    }

    /// <summary>
    /// A profile that passes every check of OK, with the column fields as column numbers.
    /// </summary>
    private static RecordStore ValidProfile(AppConfig config)
    {
        RecordStore store = new RecordStore(config);
        // Fills every setting first, so the overrides below only set what the checks look at.
        ProfileHelpers.SetEverySetting(store);
        store.Host("Round trip");
        store.Kind(ExportMode.FlexCelTxt);
        store.Priority(ItemKind.CodeC);
        store.Enabled(false);
        store.Format(ColumnKind.Region);
        // A set document type key would stop the dialog's load, as the file's header comment says.
        store.Timeout(0);
        store.Loaded(false);
        store.Locked(false);
        store.Shared(false);
        store.Dirty(false);
        store.Ready(true);
        store.Anchor(AnchorPoint.ColumnIndex);
        store.Limit(250);
        store.Weight(2.25m);
        store.Margin(0.5m);
        store.Sort(SortOrder.Ascending);
        store.Access(AccessScope.Low);
        foreach (var column in new Action<string>[] { store.Summary, store.Banner, store.Region, store.Group, store.Folder,
            store.Url, store.Template, store.Author, store.Title, store.Header, store.Keyword, store.Size, store.Caption, store.Note })
        {
            // "3" is read as a column number, since Anchor is ColumnIndex.
            column("3");
        }
        return store;
    }

    /// <summary>
    /// Writes the tables of a user's data folders and a sample text file; returns the file's path.
    /// </summary>
    private static string WriteUserData(AppConfig config)
    {
        string user = config.SessionData().UserDataFolder();
        string common = config.SessionData().CommonDataFolder();
        // The user folder holds the type, status and code tables; the notes table goes to the
        // common folder.
        Dbf.Write(user + "DtkAssc.DBF", new[] { "DSNOME,C,30", "IDRECOR,N,5", "KODETI,C,4" },
            new object[] { "Delivery note", 12, "DN" }, new object[] { "Purchase invoice", 34, "PI" });
        Dbf.Write(user + StringTable.amk(-438461637), new[] { "S438498196,C,4", "S438461588,C,30", "S438498186,N,3" },
            new object[] { "AB", "Open", 1 }, new object[] { "CD", "Closed", 2 });
        Dbf.Write(user + "WCODIGOS.DBF", new[] { "WCODIGO,C,10", "WDESCRICAO,C,30", "WCONTCOD,C,20", "WGRUPO,C,2" },
            new object[] { "C07A", "First code", "X1", "07" }, new object[] { "C07B", "Second code", "X2", "07" },
            new object[] { "C09A", "Other group", "X3", "09" });
        Dbf.Write(common + "WNOTAS.DBF", new[] { "WTEXTO,C,10", "WTITULO,C,30", "WCONTTEXTO,C,40", "WSTATUS,C,1" },
            new object[] { "N01", "Thanks", "Thank you", "S" }, new object[] { "N02", "Payment", "Pay in 30 days", "" },
            new object[] { "N03", "Old", "Not used", "N" });
        string sample = Path.Combine(config.TempFolder(), "sample.txt");
        // A header line and six rows, e.g. "A3;Item 3;3;1.30" for i = 3.
        File.WriteAllLines(sample, new[] { "Code;Name;Quantity;Price" }.Concat(
            Enumerable.Range(1, 6).Select(i => string.Format("A{0};Item {0};{0};1.{0}0", i))));
        return sample;
    }

    private static void PressButton(SettingsDialog dialog, string field)
    {
        // The field's first child button opens its picker.
        ProfileHelpers.All(ProfileHelpers.Field<PathTextBox>(dialog, field)).OfType<Button>().First().PerformClick();
    }

    private static string[] Rows(DataTable table, params string[] columns)
    {
        // Joins the chosen columns with "|", e.g. "Delivery note|12|DN".
        return table.Rows.Cast<DataRow>().Select(row => string.Join("|", columns.Select(c => row[c].ToString()))).ToArray();
    }
}
