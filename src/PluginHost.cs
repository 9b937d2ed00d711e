using System;
using System.Windows.Forms;
using System.IO;

/// <summary>
/// Клас за управление на плъгини.
/// </summary>
sealed class PluginHost
{
    private mndokimp.IPluginBase PluginFile; //Обект от плъгин
    private AppConfig objSettings;               //Обект с настройките на програмата
    private string strSelectFile;            //Избран плъгин

    public PluginHost(AppConfig session, string pluginName)
    {
        this.Session(session);
        this.PluginName(pluginName);
    }

    public AppConfig Session() { return objSettings; }
    public void Session(AppConfig value) { objSettings = value; }
    public string PluginName() { return strSelectFile; }
    public void PluginName(string value) { strSelectFile = value; }

    /// <summary>
    /// Метод за сглобяване на пътя до плъгина.
    /// </summary>
    /// <returns></returns>
    public string PluginPath()
    {
        string strReturn;

        // Plugins are looked up in the plugin subfolder of DataFolder(). PluginName() must include the
        // file name and extension.
        strReturn = string.Format(@"{0}\plugin\{1}", this.Session().DataFolder(), this.PluginName());

        return strReturn;
    }

    /// <summary>
    /// Метод за изпълнение на настройките на плъгин.
    /// </summary>
    /// <param name="Output"></param>
    /// <returns></returns>
    public bool ShowPluginSettings(ref string Output)
    {
        bool blnReturn = false;

        // Every call loads the plugin again and hands it freshly built settings.
        if (!this.LoadPlugin())
            return blnReturn;

        // The plugin's own result from ShowSettings is not checked. True here only means the
        // plugin loaded.
        this.PluginFile.ShowSettings(ref Output);

        blnReturn = true;

        return blnReturn;
    }

    /// <summary>
    /// Метод за прочитане на данни от плъгин.
    /// </summary>
    /// <param name="Output"></param>
    /// <param name="Input"></param>
    /// <returns></returns>
    public bool ExecutePlugin(ref string Output, string Input)
    {
        bool blnReturn = false;

        if (!this.LoadPlugin())
            return blnReturn;

        // On failure the plugin's ErrorMessage is reported through the session, and the caller
        // only sees false.
        if (!this.PluginFile.DoWork(ref Output, Input))
        {
            this.Session().ShowError(string.Format("Плъгин грешка: {0}", this.PluginFile.ErrorMessage));
            return blnReturn;
        }

        blnReturn = true;

        return blnReturn;
    }

    /// <summary>
    /// Метод за зареждане на плъгин.
    /// </summary>
    /// <returns></returns>
    private bool LoadPlugin()
    {
        bool blnReturn = false;

        // Cleared first so that a failed load leaves no previously loaded plugin instance in use.
        this.PluginFile = null;

        if (!File.Exists(this.PluginPath()))
        {
            this.Session().ShowError(string.Format("Липсва плъгин файл: {0}", this.PluginPath()));
            return blnReturn;
        }

        try
        {
            System.Reflection.Assembly PluginASM;
            PluginASM = System.Reflection.Assembly.LoadFile(this.PluginPath());
            // The assembly must contain a public type Plugin.Main that implements IPluginBase. A
            // wrong type fails the cast, and a missing type yields null, which fails on the next
            // line; both are caught below.
            PluginFile = (mndokimp.IPluginBase)PluginASM.CreateInstance("Plugin.Main");
            // Settings are assigned before the instance is returned, so the plugin always has them
            // before ShowSettings or DoWork.
            PluginFile.ProgramSettings = this.ReadSettings();
        }
        catch(Exception ex)
        {
            this.Session().ShowError(string.Format("Системна грешка при работа с плъгин файла: {0}{1}{1}{2}", this.PluginPath(), Environment.NewLine, ex.Message));
            return blnReturn;
        }

        blnReturn = true;

        return blnReturn;
    }

    /// <summary>
    /// Метод за четене на настройки за плъгин.
    /// </summary>
    /// <returns></returns>
    private string ReadSettings()
    {
        string strReturn = String.Empty;

        // All keys go into the MndOkimpPluginBase section. The plugin receives them as the single
        // string returned below.
        ConfigBuilder objProgSettings = new ConfigBuilder(String.Empty, false);
        objProgSettings.WriteValue("MndOkimpPluginBase", "MndOkimp_EXEPath", this.Session().ExecutablePath(), false);
        objProgSettings.WriteValue("MndOkimpPluginBase", "MndOkimp_Directory", this.Session().TempFolder(), false);
        objProgSettings.WriteValue("MndOkimpPluginBase", "MndOkimp_UserDataDirectory", this.Session().SessionData().UserDataFolder(), false);
        objProgSettings.WriteValue("MndOkimpPluginBase", "MndOkimp_GeneratedFiles", this.Session().SessionData().Protocol(), false);
        objProgSettings.WriteValue("MndOkimpPluginBase", "MndOkimp_ARISDVPath", this.Session().SessionData().ImporterFolder(), false);
        objProgSettings.WriteValue("MndOkimpPluginBase", "MndOkimp_ARISDVLoginName", this.Session().SessionData().LoginName(), false);
        objProgSettings.WriteValue("MndOkimpPluginBase", "MndOkimp_ARISDVLoginFile", this.Session().SessionData().LoginFile(), false);
        objProgSettings.WriteValue("MndOkimpPluginBase", "MndOkimp_ARISDVLoginReport", this.Session().SessionData().LoginReport(), false);
        objProgSettings.WriteValue("MndOkimpPluginBase", "MndOkimp_ARISDVThreadID", this.Session().SessionData().ThreadId(), false);
        objProgSettings.WriteValue("MndOkimpPluginBase", "MndOkimp_ARISDVTimeOut", this.Session().SessionData().TimeOut(), false);
        objProgSettings.WriteValue("MndOkimpPluginBase", "MndOkimp_ARISDVUrl", this.Session().SessionData().CommonDataFolder(), false);
        objProgSettings.WriteValue("MndOkimpPluginBase", "MndOkimp_ARISDVHost", this.Session().SessionData().Host(), false);
        objProgSettings.Build();

        // The text is read before Clear() is called, and the builder is not used afterwards.
        strReturn = objProgSettings.Text();
        objProgSettings.Clear();
        objProgSettings = null;

        return strReturn;
    }
}
