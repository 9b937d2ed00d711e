using System;
using System.Text;
using System.IO;
using System.Windows.Forms;
using System.Xml;

/// <summary>
/// Клас за препаратка данни за превю.
/// </summary>
sealed class PreviewRequest
{
    private AppConfig objSettings;  //Обект с настройките на програмата
    private string strXMLFile;       //Файл с резултата от изпълнението
    private bool blnViewResult;      //Флаг за успешно изпълнение
    private bool blnMode;            //Режим за проверка на текстов дебъг файл

    public AppConfig Session() { return objSettings; }
    public void Session(AppConfig value) { objSettings = value; }
    public string FilePath() { return strXMLFile; }
    public void FilePath(string value) { strXMLFile = value; }
    public bool IsValid() { return blnViewResult; }
    public void IsValid(bool value) { blnViewResult = value; }
    public bool IsDraft() { return blnMode; }
    public void IsDraft(bool value) { blnMode = value; }

    /// <summary>
    /// Метод за показване на формата.
    /// </summary>
    public bool ShowPreview()
    {
        // Stays false whenever the form is shown. A true result means an error was detected and no
        // preview was displayed.
        bool blnReturn = false;

        // For a run already marked valid the result file is not inspected and the preview always
        // opens.
        if (this.IsValid() == false)
        {
            // CheckResult returns true only when the file positively reports an error. A missing,
            // unreadable or unparsable file still leads to the preview.
            if(this.CheckResult())
                return true;
        }

        using(PreviewForm form = new PreviewForm())
        {
            form.Request(this);
            form.ShowDialog();
        }

        return blnReturn;
    }

    /// <summary>
    /// Метод за проверка на резултата от изпълнението.
    /// </summary>
    /// <returns></returns>
    public bool CheckResult()
    {
        bool blnReturn = false;

        if (string.IsNullOrEmpty(this.FilePath()))
                return blnReturn;

        if (!File.Exists(this.FilePath()))
            return blnReturn;

        // In draft mode a plain-text search for the closing ERROR tag decides the result before
        // any XML parsing. Draft files therefore need not be well formed.
        if (this.IsDraft() == true)
        {
            //Режим за съхранение на дебъг файл

            if (File.ReadAllText(this.FilePath(), Encoding.Default).Contains("</ERROR>"))
            {
                blnReturn = true;
                return blnReturn;
            }
        }

        XmlDocument doc = new XmlDocument();
        // A null resolver keeps Load from fetching external DTDs or entities that the file refers
        // to.
        doc.XmlResolver = null;

        try
        {
            doc.Load(this.FilePath());
            XmlElement objRoot = doc.DocumentElement;

            XmlNode objNodeResult =
                objRoot.SelectSingleNode("result");

            // A missing result element counts as no error. Any value other than "ok", compared
            // case-insensitively, counts as an error.
            if (objNodeResult != null)
            {
                if (objNodeResult.InnerText.ToLower() != "ok")
                    blnReturn = true;
            }

        }
        catch
        {
            //При всяка възникнала грешка при четенето на *.xml файла, ще се върне, че е станала системна грешка.
            return blnReturn;
        }

        return blnReturn;
    }
}
