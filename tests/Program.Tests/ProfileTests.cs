using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// Job 2: the profile catalog. Saving, loading and deleting a catalog row (RecordStore.SaveRecord,
// LoadRecord, DeleteRecord) stop at the hidden Select filter amk(-438491787), and the catalog's
// file dialogs at their hidden Filters, so these tests reach as far as the steps before them.
public class ProfileTests
{
    [Fact]
    public void ExportedProfileReadsBackEverySetting()
    {
        TestConfig config = new TestConfig();
        RecordStore store = new RecordStore(config);
        ProfileHelpers.SetEverySetting(store);
        string path = Path.Combine(config.TempFolder(), "export.txt");

        Assert.True(store.SaveToFile(path, true));
        Assert.Equal(new byte[] { 0xFF, 0xFE }, File.ReadAllBytes(path).Take(2).ToArray());
        RecordStore read = new RecordStore(config);
        Assert.True(read.LoadFromFile(path, true));

        Assert.NotEqual(new RecordStore(config).Serialize(), read.Serialize());
        Assert.Equal(store.Serialize(), read.Serialize());
        Assert.True(read.Loaded());
        Assert.Equal("Font value", read.Font());

        // A file that cannot be read is reported and leaves the result false.
        Assert.False(read.LoadFromFile(Path.Combine(config.TempFolder(), "missing.txt"), true));
        Assert.Single(config.Messages);
    }

    [Fact]
    public void MissingCatalogIsCreatedEmptyAndSavedProfilesAreListedAndSelected()
    {
        TestConfig config = new TestConfig();
        Assert.False(File.Exists(config.CatalogFile()));
        ItemCatalog catalog = new ItemCatalog(config);
        Assert.True(File.Exists(config.CatalogFile()));
        Assert.True(catalog.LoadItems());
        Assert.Equal(0, catalog.Items().Rows.Count);

        // Rows as RecordStore.SaveRecord writes them: id, name, description, settings text.
        RecordStore first = new RecordStore(config);
        first.Host("First");
        RecordStore second = new RecordStore(config);
        second.Host("Second");
        second.Address("Saved second");
        foreach (RecordStore store in new[] { first, second })
        {
            catalog.Items().Rows.Add(store.RecordId(), store.Host(), store.Address(), store.Serialize());
        }
        Assert.True(catalog.SaveItems());

        ItemCatalog reopened = new ItemCatalog(config);
        config.Answer = DialogResult.No;
        List<string> listed = new List<string>();
        int rowsAfterDeleteRefused = -1;
        Dialogs.WhenShown<CatalogForm>(form =>
        {
            DataGridView grid = ProfileHelpers.Grid(form);
            listed.AddRange(grid.Rows.Cast<DataGridViewRow>().Select(row => row.Cells[0].Value.ToString()));
            // Delete asks first; No leaves the list alone.
            ProfileHelpers.Click(form, 4);
            rowsAfterDeleteRefused = grid.Rows.Count;
            // The row of the id handed to ShowEditor is preselected.
            ProfileHelpers.Click(form, 0);
        });

        Assert.True(reopened.ShowEditor(second.RecordId()));
        Assert.Equal(new[] { "First", "Second" }, listed);
        Assert.Equal(2, rowsAfterDeleteRefused);
        Assert.Single(config.Messages);
        Assert.Equal(second.RecordId(), reopened.SelectedId());
        Assert.Equal("Saved second", reopened.Items().Rows[1][StringTable.amk(-438492010)]);
        Assert.Equal(second.Serialize(), reopened.Items().Rows[1][StringTable.amk(-438491808)]);
    }

    [Fact]
    public void ImportFolderListsProfileFilesByNameAndHandsBackThePath()
    {
        TestConfig config = new TestConfig();
        RecordStore exported = new RecordStore(config);
        exported.Host("From the import folder");
        exported.Bordered(true);
        exported.Color("Plugin.dll");
        // The scan's pattern is the hidden Get(-438480498), whose placeholder matches only a file
        // of that name.
        string path = Path.Combine(config.ImportFolder(), StringTable.Get(-438480498));
        Assert.True(exported.SaveToFile(path, true));

        FileImporter importer = new FileImporter(config);
        string listed = null;
        Dialogs.WhenShown<ImportDialog>(dialog =>
        {
            listed = ProfileHelpers.Grid(dialog).Rows[0].Cells[0].Value.ToString();
            ProfileHelpers.Click(dialog, 0);
        });
        Assert.True(importer.ImportWithDialog());
        Assert.Equal("From the import folder", listed);
        Assert.Equal(path, importer.Folder());

        // CatalogForm.ImportFromFile then loads the chosen file for the editor.
        RecordStore imported = new RecordStore(config);
        Assert.True(imported.LoadFromFile(importer.Folder(), true));
        Assert.Equal(exported.Serialize(), imported.Serialize());
    }
}

/// <summary>
/// Reaches into the forms the way a user's clicks would: toolbar buttons, grids and private fields.
/// </summary>
internal static class ProfileHelpers
{
    /// <summary>
    /// Sets every setting of a profile to a value other than its default: true, "Name value",
    /// 7, 1.5 or the enum value 1 (2 for TargetKind and AccessScope); with on false, to false, "",
    /// 0 and the enum value 0 instead.
    /// </summary>
    public static void SetEverySetting(RecordStore store, bool on = true)
    {
        foreach (MethodInfo method in typeof(RecordStore).GetMethods(BindingFlags.Public | BindingFlags.Instance))
        {
            ParameterInfo[] parameters = method.GetParameters();
            if (method.ReturnType != typeof(void) || parameters.Length != 1)
                continue;
            Type type = parameters[0].ParameterType;
            object value = null;
            if (type == typeof(bool)) value = true;
            else if (type == typeof(string)) value = method.Name + " value";
            else if (type == typeof(int)) value = 7;
            else if (type == typeof(decimal)) value = 1.5m;
            else if (type == typeof(TargetKind) || type == typeof(AccessScope)) value = Enum.ToObject(type, 2);
            else if (type.IsEnum) value = Enum.ToObject(type, 1);
            if (value != null)
                method.Invoke(store, new[] { on ? value : type == typeof(string) ? string.Empty : Activator.CreateInstance(type) });
        }
    }

    public static T Field<T>(object owner, string name)
    {
        return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
    }

    public static IEnumerable<Control> All(Control parent)
    {
        foreach (Control child in parent.Controls)
        {
            yield return child;
            foreach (Control inner in All(child))
                yield return inner;
        }
    }

    /// <summary>Clicks the index-th button of the form's toolbar.</summary>
    public static void Click(Form form, int index)
    {
        All(form).OfType<ToolStrip>().First().Items[index].PerformClick();
    }

    public static DataGridView Grid(Form form)
    {
        return All(form).OfType<lcdgv.LCGrid>().First().dgwMain;
    }

    /// <summary>Makes a grid row the current one, as a click on it does.</summary>
    public static void Pick(Form form, int row)
    {
        DataGridView grid = Grid(form);
        grid.CurrentCell = grid.Rows[row].Cells.Cast<DataGridViewCell>().First(cell => cell.Visible);
    }

    /// <summary>Clicks OK; a dialog that stays open is then cancelled, so a test cannot hang.</summary>
    public static void Confirm(Form form)
    {
        Click(form, 0);
        if (form.DialogResult == DialogResult.None)
            form.DialogResult = DialogResult.Cancel;
    }

    /// <summary>Acts on the shown modal form with this caption.</summary>
    public static void WhenShown(string caption, Action<Form> act)
    {
        EventHandler handler = null;
        handler = (sender, e) =>
        {
            Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.Text == caption);
            if (form == null)
                return;
            Application.Idle -= handler;
            act(form);
        };
        Application.Idle += handler;
    }
}
