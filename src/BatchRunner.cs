using System;
using System.Collections.Generic;

/// <summary>
/// Клас за последователно изпълнение на пакетни файлове.
/// </summary>
sealed class BatchRunner
{
    /// <summary>
    /// Shared settings object. It supplies the importer location and URL parts, the error reporter
    /// ShowError(), and the GeneratedFiles() list that receives every processed batch file.
    /// </summary>
    private AppConfig objSettings;                 //Обект с настройките на програмата
    private List<string> lst_XMLFiles;              //Списък за генерираните XML файлове за импорт
    private List<string> lstExecutedFiles;          //Списък за обработените файлове
    private MainForm frmWorkInfo;                   //Форма показваща информация за обработката
    private string strCaption;                      //Текущо обработван файл
    private string strSourceFile;                   //Адрес, подаван при изпълнение
    /// <summary>
    /// True passes -store to the importer and false passes -import. Nothing else in the command
    /// line changes.
    /// </summary>
    private bool bolOverwrite;                      //Режим на съхранение (-store) вместо импорт (-import)

    public AppConfig Session() { return objSettings; }
    public void Session(AppConfig value) { objSettings = value; }
    public List<string> InputFiles() { return lst_XMLFiles; }
    public void InputFiles(List<string> value) { lst_XMLFiles = value; }
    public List<string> OutputFiles() { return lstExecutedFiles; }
    public void OutputFiles(List<string> value) { lstExecutedFiles = value; }
    public MainForm ProgressForm() { return frmWorkInfo; }
    public void ProgressForm(MainForm value) { frmWorkInfo = value; }
    public string Caption() { return strCaption; }
    public void Caption(string value) { strCaption = value; }
    public string SourceFile() { return strSourceFile; }
    public void SourceFile(string value) { strSourceFile = value; }
    public bool Overwrite() { return bolOverwrite; }
    public void Overwrite(bool value) { bolOverwrite = value; }

    /// <summary>
    /// Метод за последователно изпълнение пакетни файлове.
    /// </summary>
    /// <returns></returns>
    public bool RunBatch()
    {
        // The check below runs only when ann() returns 2. If it fails, the input list is emptied,
        // so no batch runs and the method still returns true.
        if(this.Session().ann() == 2)
        {
            if(FileChecker.aad(this.Session().el(), ProductRules.BindingHelper.oa(System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData)) + @"\Kelox\MndOkimpData", 20) == false)
                this.InputFiles().Clear();
        }
        // One-based counter for the "N of M" caption. It advances only after a batch exits without
        // an exception.
        int intCount = 1;
        foreach(string strNext in this.InputFiles())
        {
            // The counter caption is shown only for two or more files, so a single batch keeps the
            // form's existing title.
            if (this.InputFiles().Count > 1)
                this.ProgressForm().Text = string.Format("Изпълнение ({0} от {1})", intCount.ToString(), this.InputFiles().Count.ToString());

            // Lets the form repaint the new caption before the thread blocks on the external
            // process.
            System.Windows.Forms.Application.DoEvents();

            string strBatchSourceFile = string.Format(@"{0}", strNext);
            // The file is recorded before the importer starts, so a batch that throws still
            // appears in the output list and in GeneratedFiles().
            this.OutputFiles().Add(strBatchSourceFile);
            this.Caption(strBatchSourceFile);
            this.Session().GeneratedFiles().Add(strBatchSourceFile);

            System.Diagnostics.ProcessStartInfo objExecuteBatchSettings =
              new System.Diagnostics.ProcessStartInfo();
            // The importer is expected under the Data folder of the ImporterFolder() directory. Start
            // throws if it is missing, and that is reported by the catch below.
            objExecuteBatchSettings.FileName = this.Session().SessionData().ImporterFolder() + @"\Data\ARISDV.exe";
            // The batch file is passed both as -work and as -extractpath. The two quoted paths may
            // contain spaces; SourceFile() is inserted unquoted.
            objExecuteBatchSettings.Arguments = string.Format(@"-url {0} {1} -work ""{2}"" -parur {3}://{4}/rep{5} -extractpath ""{6}""",
              this.SourceFile(),
              this.Overwrite() ? "-store" : "-import",
              strBatchSourceFile,
              this.Session().SessionData().Protocol(),
              this.Session().SessionData().Host(),
              this.Session().SessionData().ThreadId(),
              strNext);

            // Batches run strictly one after another because each run blocks until the importer
            // exits.
            try
            {
                System.Diagnostics.Process objExecute =
                    System.Diagnostics.Process.Start(objExecuteBatchSettings);
                objExecute.WaitForInputIdle();
                objExecute.WaitForExit();
                objExecute.Dispose();
            }
            catch (Exception ex)
            {
                this.Session().ShowError(string.Format("Системна грешка при изпълнение на външна програма: {0}{1}{1}{2}", objExecuteBatchSettings.FileName, Environment.NewLine, ex.Message));
                // The first failure stops the loop, so later files are never run, while earlier
                // ones stay in the output lists.
                return false;
            }

            intCount++;
        }

        return true;
    }
}
