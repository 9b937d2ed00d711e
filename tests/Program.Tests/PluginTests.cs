using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

/// <summary>
/// The plug-in run (job 5): PluginHost loads {data}\plugin\{name}, hands it the program's settings
/// and takes back the data file that the import then reads.
/// </summary>
public class PluginTests
{
    private static void InstallPlugin(AppConfig config, string name, string source)
    {
        Directory.CreateDirectory(Path.Combine(config.DataFolder(), "plugin"));
        // The assembly is copied from the test output folder into {data}\plugin under the given
        // name.
        File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, source), Path.Combine(config.DataFolder(), "plugin", name), true);
    }

    [Fact]
    public void RunPluginHandsItsFileToTheImport()
    {
        TestConfig config = new TestConfig();
        InstallPlugin(config, "Plugin.dll", "Plugin.dll");
        // The tables the import checks the profile and the rows against.
        Dbf.Write(config.SessionData().CommonDataFolder() + "WNOTAS.DBF", new[] { "WTEXTO,C,10", "WTITULO,C,10", "WCONTTEXTO,C,10", "WSTATUS,C,1", "WTIPO,C,2" }, new object[] { "F1", "t", "content", "", "" });
        // These tables are written with no rows. The import only needs them to exist.
        Dbf.Write(config.Company().DataFolder() + StringTable.Get(-438484159), new[] { StringTable.Get(-438500841) + ",C,10" });
        Dbf.Write(config.Company().DataFolder() + StringTable.Get(-438484070), new[] { StringTable.Get(-438483861) + ",C,10" });
        Dbf.Write(config.Company().DataFolder() + StringTable.Get(-438483899), new[] { StringTable.Get(-438479173) + ",N,10" });
        Dbf.Write(config.Company().DataFolder() + StringTable.Get(-438483894), new[] { StringTable.Get(-438483877) + ",C,10" });
        using (MainForm form = new MainForm(config))
        {
            form.Show();
            RecordStore profile = form.Profile();
            profile.Bordered(true);
            profile.Color("Plugin.dll");
            profile.Font("CODE;QTY\r\nA1;2\r\nB2;5");
            profile.Kind(ExportMode.CsvWComaSep);
            profile.Wrapped(true);
            profile.Footer("F1");
            int reviewed = -1;
            Dialogs.WhenShown<ResultsForm>(review =>
            {
                reviewed = review.Context().Table().Rows.Count;
                review.Close();
            });

            // The button runs the plug-in and then imports the file it returns.
            form.Controls[0].Controls.OfType<Button>().Single(b => b.Text == "Run plug-in").PerformClick();

            // The plug-in wrote its rows into the folder the program's settings name (TempFolder()), and
            // the import read that file into the review.
            string file = Assert.Single(Directory.GetFiles(config.TempFolder(), "*.txt"));
            Assert.Equal(new[] { "CODE;QTY", "A1;2", "B2;5" }, File.ReadAllLines(file));
            Assert.Equal(2, reviewed);
        }
    }

    [Fact]
    public void PluginErrorsAreReported()
    {
        TestConfig config = new TestConfig();
        InstallPlugin(config, "Plugin.dll", "Plugin.dll");
        // Libraries.dll is copied under another name to give a plug-in file the host cannot run.
        InstallPlugin(config, "NoMain.dll", "Libraries.dll");
        string output = string.Empty;

        Assert.False(new PluginHost(config, "Missing.dll").ExecutePlugin(ref output, "A;1"));
        Assert.False(new PluginHost(config, "NoMain.dll").ExecutePlugin(ref output, "A;1"));
        Assert.False(new PluginHost(config, "Plugin.dll").ExecutePlugin(ref output, string.Empty));

        // None of the three failures writes to output.
        Assert.Equal(string.Empty, output);
        Assert.Equal(3, config.Messages.Count);
        Assert.Equal("Липсва плъгин файл: " + config.DataFolder() + @"\plugin\Missing.dll", config.Messages[0]);
        Assert.StartsWith("Системна грешка при работа с плъгин файла: " + config.DataFolder() + @"\plugin\NoMain.dll", config.Messages[1]);
        // The plug-in's own error text follows the host's prefix.
        Assert.Equal("Плъгин грешка: The plug-in settings hold no data rows.", config.Messages[2]);
    }
}
