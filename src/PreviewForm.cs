using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;

/// <summary>
/// Клас за превю на данни.
/// </summary>
sealed partial class PreviewForm : Form
{
    /// <summary>
    /// Supplies the file to show, the success flag and the session used for error messages. It must
    /// be set before the form loads.
    /// </summary>
    private PreviewRequest clsImportDataParam;        //Препаратка за справка с параметрите на формата

    public PreviewForm()
    {
        InitializeComponent();
    }

    public PreviewRequest Request() { return clsImportDataParam; }
    public void Request(PreviewRequest value) { clsImportDataParam = value; }

    private void PreviewForm_Load(object sender, EventArgs e)
    {
        this.LoadPreview();
    }

    /// <summary>
    /// Метод за зареждане на информацията, която трябва да се визуализира във формата.
    /// </summary>
    private bool LoadPreview()
    {
        bool blnReturn = false;

        // The header text only reflects the IsValid flag. The shown file is loaded the same way in
        // both cases.
        if (this.Request().IsValid() == true)
        {
            lblTitle.Text = "Изпълнен е следния скрипт:";
            lblMessage.Text = string.Empty;
        }
        else
        {
            lblTitle.Text = "<!!! Внимание !!! WARNING !!! Внимание !!!>";
            lblMessage.Text = "Следния скрипт не е успешно изпълнен. Обърнете внимание на това.";
        }

        // An existing file is shown by navigating to it. Otherwise an inline HTML message is
        // shown, so the browser never navigates to a path that does not exist.
        if (File.Exists(this.Request().FilePath()))
            wbMain.Navigate(this.Request().FilePath());
        else
            wbMain.DocumentText = @"<H2 align=""center"">Системна Грешка. Не съществува файл за зареждане!</H2>";

        // Focus goes to the toolbar so the buttons are reachable from the keyboard and the browser
        // does not take the first keystrokes.
        tsMain.Select();

        // Always true; the result is not used by Load.
        blnReturn = true;

        return blnReturn;
    }

    //Клик събитие върху бутон "Изход"
    private void tbtnCancel_Click(object sender, EventArgs e)
    {
      this.CloseForm();
    }

    /// <summary>
    /// Метод за изход от превю прозорец.
    /// </summary>
    private void CloseForm()
    {
          // Setting DialogResult on a modal form closes it and makes ShowDialog return Cancel.
          this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
    }

    //Клик събитие върху бутон за отваряне на файла
    private void tbtnAdministratorOpenPath_Click(object sender, EventArgs e)
    {
        this.OpenDebugFile();
    }

    /// <summary>
    /// Метод за отваряне на файла от последната операция.
    /// </summary>
    private void OpenDebugFile()
    {
        // The file may have been removed after the preview loaded, so its existence is checked
        // again before the shell is asked to open it.
        if (!File.Exists(this.Request().FilePath()))
        {
            this.Request().Session().ShowError("Не е открит файл за дебъгване. Вероятно има системна грешка.");
            return;
        }

        // Only a document path is given, so Windows opens it with the program associated with its
        // extension.
        Process objProcess = new Process();
        objProcess.StartInfo.FileName = this.Request().FilePath();

        try
        {
            objProcess.Start();
        }
        catch (Exception ex)
        {
            this.Request().Session().ShowError(string.Format("Системна грешка при изпълнение на външна програма: {0}{1}{1}{2}", objProcess.StartInfo.FileName, Environment.NewLine, ex.Message));
        }
        objProcess.Dispose();
    }
}
