using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using FlexCel.XlsAdapter;
using Xunit;

/// <summary>
/// The XML exports, the importer run and the result preview (jobs 4 and 6), in the order the main
/// window joins them.
/// </summary>
public class ExportTests
{
    /// <summary>
    /// Header row of the act sheet. ActSheet lays each row's values out in this same order, so a
    /// header that is added or moved needs its value moved with it.
    /// </summary>
    private static readonly string[] ActColumns = { "Община", "Година", "Административен_номер", "ЕИК_номер", "Номер",
        "Код_на_улица", "Сифра", "Акт_номер", "Протокол_номер", "Предписание_изготвил", "Проверка_резултати",
        "Пълен_състав", "ConstrCharterND", "ConstrCharterICor", "ConstrCharterINSpec", "Предписание_номер",
        "Наряд_номер", "Файлове", "Заповед_номер", "Заповед_нулиране_номер", "РЗП" };

    /// <summary>A building-act spreadsheet of n rows, read as the main window reads it.</summary>
    private static System.Data.DataTable ActSheet(AppConfig config, int n)
    {
        XlsFile file = new XlsFile();
        for (int c = 0; c < ActColumns.Length; c++)
            file.SetCellValue(1, c + 1, ActColumns[c]);
        for (int r = 1; r <= n; r++)
        {
            // Values are built from r so that every asserted text leads back to a cell. For row 2:
            // AN2, 200.5 + 2 = 202.5, 300 + 2 = 302, 400 + 2 = 402, and 1.25 * 2 = 2.5.
            object[] row = { "M" + r, 2024, "AN" + r, "E" + r, "N" + r, "SC" + r, "CS" + r, 100 + r, 200.5 + r, 300 + r,
                "check" + r, "staff" + r, "nd" + r, "icor" + r, "inspec" + r, "pn" + r, "nn" + r, "f" + r, 400 + r, "null" + r, 1.25 * r };
            for (int c = 0; c < row.Length; c++)
                file.SetCellValue(r + 1, c + 1, row[c]);
        }
        // ImportFolder() is joined without a separator, so it has to end in one.
        string path = config.ImportFolder() + "acts.xls";
        file.Save(path);
        // The sheet is read back through MainForm.ReadSheet, so the exporter gets the cell types
        // the main window would give it, not the objects written above.
        return MainForm.ReadSheet(path);
    }

    /// <summary>XmlExporter2 set up as the building-act command sets it up.</summary>
    private static XmlExporter2 ExportActs(AppConfig config, RecordStore profile, int rows)
    {
        XmlExporter2 exporter = new XmlExporter2();
        exporter.Session(config);
        exporter.Table(ActSheet(config, rows));
        // The export splits by the profile's Limit. With Limit 2 and 3 rows it writes two files,
        // holding 2 acts and 1 act.
        exporter.RowsPerFile(profile.Limit());
        exporter.Schema(profile);
        // A fresh list, so SavedFiles() holds only this export's paths, in the order they were
        // written.
        exporter.SavedFiles(new List<string>());
        Assert.True(exporter.ExportTable());
        return exporter;
    }

    /// <summary>Puts the importer's stand-in where BatchRunner starts it: {ImporterFolder()}\Data\ARISDV.exe.</summary>
    internal static string InstallImporter(AppConfig config)
    {
        string target = Path.Combine(config.SessionData().ImporterFolder(), "Data", "ARISDV.exe");
        Directory.CreateDirectory(Path.GetDirectoryName(target));
        // The importer is resolved five folders above the test output folder, so moving either
        // build output breaks this path. Overwriting lets each test start from a fresh copy after
        // one test deletes it.
        File.Copy(Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../stubs/Importer/bin/Debug/net48/ARISDV.exe")), target, true);
        return target;
    }

    private static XmlElement Load(string path)
    {
        XmlDocument doc = new XmlDocument();
        doc.Load(path);
        return doc.DocumentElement;
    }

    private static string Children(XmlNode node)
    {
        // Gives name=text pairs in document order, so an assert checks the order of the elements
        // as well as their values.
        return string.Join(",", node.ChildNodes.Cast<XmlNode>().Select(x => x.Name + "=" + x.InnerText));
    }

    /// <summary>Closes every preview as it opens and keeps the requests it was opened on.</summary>
    private sealed class Previews : IDisposable
    {
        public List<PreviewRequest> Shown = new List<PreviewRequest>();

        /// <summary>
        /// Idle comes from the message loop, so a preview is caught once it is visible and the loop
        /// runs. No test has to close one itself.
        /// </summary>
        public Previews() { Application.Idle += OnIdle; }

        private void OnIdle(object sender, EventArgs e)
        {
            // ToList takes a copy first, because Close removes the form from OpenForms while the
            // loop runs.
            foreach (PreviewForm form in Application.OpenForms.OfType<PreviewForm>().Where(f => f.Visible).ToList())
            {
                Shown.Add(form.Request());
                form.Close();
            }
        }

        /// <summary>
        /// Unhooks from the static Idle event. Without this, later tests' previews would also be
        /// closed and recorded here.
        /// </summary>
        public void Dispose() { Application.Idle -= OnIdle; }
    }

    [Fact]
    public void BuildingActsAreWrittenRunInTurnAndPreviewed()
    {
        TestConfig config = new TestConfig();
        InstallImporter(config);
        using (MainForm form = new MainForm(config))
        using (Previews previews = new Previews())
        {
            form.Show();
            form.Profile().Limit(2);
            XmlExporter2 exporter = ExportActs(config, form.Profile(), 3);

            List<string> files = exporter.SavedFiles();
            Assert.Equal(2, files.Count);
            Assert.Equal(files, config.GeneratedFiles());
            // Checked as raw text, because the declared encoding is lost once the file is parsed.
            Assert.StartsWith("<?xml version=\"1.0\" encoding=\"windows-1251\"?>", File.ReadAllText(files[0]));
            XmlNodeList acts = Load(files[0]).SelectNodes("CollectBatch/AutoItYE");
            Assert.Equal(2, acts.Count);
            // acts[1] is sheet row 2, which is why every value ends in 2.
            Assert.Equal("ActYear=2024,ActNumber=AN2,BulstatData=E2,StreetNumber=N2,StreetCode=SC2,CitySection=CS2,AccidentNumber=202.5,ConstrCharterY=302",
                Children(acts[1].SelectSingleNode("UserData")));
            Assert.Equal("Street=check2,BulStatDataExt=Не заверен", Children(acts[1].SelectSingleNode("GlobalSettings")));
            // Row 3 is the only act in the second file.
            Assert.Equal("AN3", Load(files[1]).SelectSingleNode("CollectBatch/AutoItYE/UserData/ActNumber").InnerText);

            List<string> titles = new List<string>();
            // RunAndPreview titles the window once per file and then restores "Program"; these
            // titles are the only trace of that order.
            form.TextChanged += (s, e) => titles.Add(form.Text);
            Assert.True(form.RunAndPreview(files));

            Assert.Equal(new[] { "Изпълнение (1 от 2)", "Изпълнение (2 от 2)", "Program" }, titles);
            // Only the last result is previewed.
            Assert.Equal(files[1], Assert.Single(previews.Shown).FilePath());
            Assert.True(previews.Shown[0].IsValid());
            // The importer writes its result into each input file in place.
            Assert.All(files, f => Assert.Equal("ok", Load(f).SelectSingleNode("result").InnerText));
            Assert.Empty(config.Messages);
        }
    }

    [Fact]
    public void BuildingActFlagsAddTheirElementsFromTheirColumns()
    {
        TestConfig config = new TestConfig();
        RecordStore profile = new RecordStore(config);
        XmlNode act = Load(ExportActs(config, profile, 2).SavedFiles()[0]).SelectNodes("CollectBatch/AutoItYE")[1];
        // With the default profile, InspCompanies is present but empty.
        Assert.Equal("UserData,GlobalSettings,CorrespPersons,InspCompanies,Municipality", string.Join(",", act.ChildNodes.Cast<XmlNode>().Select(x => x.Name)));
        Assert.Equal("", act.SelectSingleNode("InspCompanies").InnerXml);

        profile.Signed(true);
        profile.Compressed(true);
        profile.Hidden(true);
        profile.Locked(true);
        profile.Archived(true);
        profile.Shared(true);
        profile.Cached(true);
        profile.Bold(true);
        profile.Queued(true);
        profile.Hashed(true);
        profile.Access(AccessScope.High);
        act = Load(ExportActs(config, profile, 2).SavedFiles()[0]).SelectNodes("CollectBatch/AutoItYE")[1];
        // With the flags on, both values come from Акт_номер (100 + 2 = 102) instead of 202.5 and
        // 302.
        Assert.Equal("102", act.SelectSingleNode("UserData/AccidentNumber").InnerText);
        Assert.Equal("102", act.SelectSingleNode("UserData/ConstrCharterY").InnerText);
        Assert.Equal("ConstrCharterND=nd2,ConstrCharterICor=icor2,ConstrCharterINSpec=inspec2,ConstructorCode=pn2,ConstructorSign=nn2,FilesList=f2,ConstrCharterIN=402,Street=check2,BulStatDataExt=Не заверен",
            Children(act.SelectSingleNode("GlobalSettings")));
        Assert.Equal("ConstrCharterINull=null2", Children(act.SelectSingleNode("InspCompanies")));
        Assert.Equal("Наряд за събаряне", act.SelectSingleNode("ConstructorData/TypeCollectIcor").InnerText);
        // РЗП of row 2: 1.25 * 2 = 2.5.
        Assert.Equal("2.5", act.SelectSingleNode("ConstructorData/BuildPlaces/BUIKArea").InnerText);
    }

    [Fact]
    public void BatchStopsAtTheFirstFileTheImporterFailsToStartOn()
    {
        TestConfig config = new TestConfig();
        string importer = InstallImporter(config);
        using (MainForm form = new MainForm(config))
        {
            // Limit 1 gives one file per row, so there are 3 files.
            form.Profile().Limit(1);
            List<string> files = ExportActs(config, form.Profile(), 3).SavedFiles();
            form.TextChanged += (s, e) =>
            {
                // The title for file 2 is set before that file's start, so deleting the importer
                // here makes that start fail.
                if (form.Text.EndsWith("(2 от 3)"))
                    File.Delete(importer);
            };
            BatchRunner runner = new BatchRunner();
            runner.Session(config);
            runner.InputFiles(files);
            runner.OutputFiles(new List<string>());
            runner.ProgressForm(form);
            runner.SourceFile(form.Profile().Url());

            Assert.False(runner.RunBatch());
            // The output list holds the file the start failed on as well as the one before it. The
            // third file is never reached.
            Assert.Equal(files.Take(2), runner.OutputFiles());
            Assert.Equal("ok", Load(files[0]).SelectSingleNode("result").InnerText);
            // The root is still BuildingAct, so the importer never wrote into this file.
            Assert.Equal("BuildingAct", Load(files[1]).Name);
            Assert.Equal("BuildingAct", Load(files[2]).Name);
            Assert.Contains(@"\Data\ARISDV.exe", Assert.Single(config.Messages));
        }
    }

    [Fact]
    public void PreviewOpensUnlessTheResultReportsAnError()
    {
        TestConfig config = new TestConfig();
        string ok = config.TempFolder() + "ok", error = config.TempFolder() + "error", draft = config.TempFolder() + "draft";
        File.WriteAllText(ok, "<response><result>OK</result></response>");
        File.WriteAllText(error, "<response><result>Work file not found</result></response>");
        File.WriteAllText(draft, "not xml </ERROR>");
        using (Previews previews = new Previews())
        {
            Func<string, bool, bool, bool> show = (file, valid, isDraft) =>
            {
                PreviewRequest request = new PreviewRequest();
                request.Session(config);
                request.FilePath(file);
                request.IsValid(valid);
                request.IsDraft(isDraft);
                return request.ShowPreview();
            };
            // In these cases ShowPreview returns true exactly when it skips the preview. That
            // happens for a non-draft result other than OK, and for a draft holding </ERROR>.
            // Unreadable or missing files, and requests marked valid, still open.
            Assert.False(show(ok, false, false));
            Assert.False(show(ok, false, true));
            Assert.True(show(error, false, false));
            Assert.True(show(draft, false, true));
            Assert.False(show(draft, false, false));
            Assert.False(show(config.TempFolder() + "missing", false, false));
            Assert.False(show(error, true, false));
            Assert.Equal(new[] { ok, ok, draft, config.TempFolder() + "missing", error }, previews.Shown.Select(r => r.FilePath()));
        }
    }

    [Fact]
    public void MainWindowPreviewsTheLastResultAsFailedWhenItReportsAnError()
    {
        TestConfig config = new TestConfig();
        InstallImporter(config);
        using (MainForm form = new MainForm(config))
        using (Previews previews = new Previews())
        {
            List<string> files = ExportActs(config, form.Profile(), 1).SavedFiles();
            string broken = config.TempFolder() + "broken";
            // Cut-off XML, so the importer writes a not-well-formed result into this file.
            File.WriteAllText(broken, "<BuildingAct><CollectBatch>");
            files.Add(broken);

            Assert.False(form.RunAndPreview(files));

            Assert.Equal("ok", Load(files[0]).SelectSingleNode("result").InnerText);
            Assert.StartsWith("Work file is not well-formed XML", Load(broken).SelectSingleNode("result").InnerText);
            Assert.Equal("The importer reported an error: " + broken, Assert.Single(config.Messages));
            // The last result is previewed as not valid, and only it.
            Assert.False(Assert.Single(previews.Shown).IsValid());
            Assert.Equal(broken, previews.Shown[0].FilePath());
        }
    }

    [Fact]
    public void XmlExporterStopsAtItsHiddenDeclarationAndItsPriceRulesRoundAndConvert()
    {
        TestConfig config = new TestConfig();
        XmlExporter exporter = new XmlExporter();
        exporter.SetRecord(config);
        exporter.SetTable(MainForm.BuildImportTable());
        exporter.SetOptions(new RecordStore(config));
        exporter.SetMaxRowsPerFile(int.MaxValue);
        exporter.SetSavedFiles(new List<string>());
        // mndokimp.cs:710: the XML version is a hidden string, so CreateDocument stops the export.
        Assert.Throws<ArgumentException>(() => exporter.Export());
        // The throw leaves no file behind, not even a partial one in the temp folder.
        Assert.Empty(exporter.GetSavedFiles());
        Assert.Empty(Directory.GetFiles(config.TempFolder()));

        // Tax at the rate rounded by the first mode, the sum by the second, to 4 decimals.
        Assert.Equal(0.00055m, DecimalMath.GrossPrice(0.0005m, RoundingMode.None, 10m, RoundingMode.None, 4));
        // The tax 0.00005 rounds half up to 0.0001, which gives 0.0006. Rounding half down gives
        // 0, which leaves 0.0005.
        Assert.Equal(0.0006m, DecimalMath.GrossPrice(0.0005m, RoundingMode.HalfUp, 10m, RoundingMode.None, 4));
        Assert.Equal(0.0005m, DecimalMath.GrossPrice(0.0005m, RoundingMode.HalfDown, 10m, RoundingMode.None, 4));
        // Half up takes the negative tax away from zero, to -0.0006.
        Assert.Equal(-0.0006m, DecimalMath.GrossPrice(-0.0005m, RoundingMode.HalfUp, 10m, RoundingMode.None, 4));
        Assert.Equal(-0.0005m, DecimalMath.GrossPrice(-0.0005m, RoundingMode.HalfDown, 10m, RoundingMode.None, 4));
        // At a 0% rate only the second mode acts: half up turns 0.00015 into 0.0002, half down
        // turns it into 0.0001.
        Assert.Equal(0.0002m, DecimalMath.GrossPrice(0.00015m, RoundingMode.None, 0m, RoundingMode.HalfUp, 4));
        Assert.Equal(0.0002m, DecimalMath.GrossPrice(0.00016m, RoundingMode.None, 0m, RoundingMode.HalfDown, 4));
        Assert.Equal(0.0001m, DecimalMath.GrossPrice(0.00015m, RoundingMode.None, 0m, RoundingMode.HalfDown, 4));
        Assert.Equal(120m, DecimalMath.GrossPrice(100m, RoundingMode.HalfUp, 20m, RoundingMode.None, 4));
        // Ratio is the price of Depth units; the result is rounded half up.
        Assert.Equal(241.4472m, ProductRules.BindingHelper.ConvertAmount(123.45m, 1.95583m, 1, 4));
        // 10 * 195.583 / 100 = 19.5583.
        Assert.Equal(19.5583m, ProductRules.BindingHelper.ConvertAmount(10m, 195.583m, 100, 4));
        // 0.00005 is exactly a half, so it rounds up to 0.0001.
        Assert.Equal(0.0001m, ProductRules.BindingHelper.ConvertAmount(0.00005m, 1m, 1, 4));
    }
}
