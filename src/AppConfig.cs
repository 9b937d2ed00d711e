using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using System.Xml;

/// <summary>
/// The one settings and session object: created in Program.Main and handed to every part. Its
/// folders and values come from the settings file Program.ini next to the program; relative paths
/// are taken from the program's folder, and the folders are created on first use. Messages to the
/// user all go through ShowMessage.
/// </summary>
internal class AppConfig
{
    private ConfigBuilder settings;
    private string startOption;
    private bool startFlag;
    // No licence data is part of this program, so the licence state stays unlicensed.
    private int licenceState = 0;
    private string licenceData = string.Empty;
    private DateTime validUntil = DateTime.MinValue;
    private DateTime currentDate = DateTime.Today;
    private List<string> generatedFiles = new List<string>();
    private List<string> tempFiles = new List<string>();
    private SessionData session;
    private ValidationChecks checks;
    private Company company;

    public AppConfig()
    {
        settings = new ConfigBuilder(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Program.ini"), true);
        session = new SessionData(this);
        checks = new ValidationChecks(new ValidationRule("The validity date {0} has passed.", false), new ValidationRule(string.Empty, true));
        company = new Company(Folder("Company", "company"));
    }

    /// <summary>
    /// Reads a value of the settings file.
    /// </summary>
    public string Setting(string section, string key, string defaultValue)
    {
        return settings.ReadValue(section, key, defaultValue);
    }

    /// <summary>
    /// A folder named by the settings file, with a trailing separator; it is created when missing.
    /// </summary>
    public string Folder(string key, string defaultValue)
    {
        string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Setting("Folders", key, defaultValue));
        Directory.CreateDirectory(path);
        return path.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
    }

    /// <summary>
    /// Records the start option and whether it is on.
    /// </summary>
    public void SetStartOption(string option, bool flag)
    {
        startOption = option;
        startFlag = flag;
    }

    /// <summary>
    /// The program's data folder, holding the plugin subfolder.
    /// </summary>
    public string DataFolder()
    {
        return Folder("Data", "data").TrimEnd(Path.DirectorySeparatorChar);
    }

    /// <summary>
    /// The fixed rate the settings file gives for a kind.
    /// </summary>
    public decimal Rate(FolderKind kind)
    {
        return XmlConvert.ToDecimal(Setting("Rates", kind.ToString(), "0"));
    }

    /// <summary>
    /// The profile file; it is also the catalog file.
    /// </summary>
    public string ProfileFile()
    {
        return Folder("Data", "data") + Setting("Files", "Profiles", "profiles.xml");
    }

    public string ExecutablePath()
    {
        return Application.ExecutablePath;
    }

    public string el()
    {
        return licenceData;
    }

    /// <summary>
    /// The licence state: 2 means licensed.
    /// </summary>
    public int ann()
    {
        return licenceState;
    }

    /// <summary>
    /// Every file the program generated in this session.
    /// </summary>
    public List<string> GeneratedFiles()
    {
        return generatedFiles;
    }

    public SessionData SessionData()
    {
        return session;
    }

    public string ImportFolder()
    {
        return Folder("Import", "import");
    }

    public string CatalogFile()
    {
        return ProfileFile();
    }

    public string NombreUsuario()
    {
        return Environment.UserName;
    }

    /// <summary>
    /// Opens the import folder, where files for a quick load are put.
    /// </summary>
    public void MostrarFormularioCargaRapida()
    {
        try
        {
            Process.Start(ImportFolder());
        }
        catch (Exception ex)
        {
            ShowError(ex.Message);
        }
    }

    public DateTime ValidUntil()
    {
        return validUntil;
    }

    public ValidationChecks Checks()
    {
        return checks;
    }

    public virtual DialogResult ShowMessage(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
    {
        return MessageBox.Show(text, caption, buttons, icon);
    }

    public void ShowInfo(string message)
    {
        ShowMessage(message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
    }

    public void ShowWarning(string message)
    {
        ShowMessage(message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
    }

    public void ShowError(string message)
    {
        ShowMessage(message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
    }

    /// <summary>
    /// The session mode: 0 normal, 1 notice only, 2 an inspection request.
    /// </summary>
    public int Mode()
    {
        int mode;
        return int.TryParse(Setting("Session", "Mode", "0"), out mode) ? mode : 0;
    }

    /// <summary>
    /// True when the company's data folder holds the tables; with showOk a passing check is said.
    /// </summary>
    public bool ValidateState(bool showOk, bool showErrors)
    {
        bool result = false;
        if (Directory.GetFiles(Company().DataFolder()).Length == 0)
        {
            if (showErrors)
                ShowWarning(string.Format("The data folder {0} holds no tables.", Company().DataFolder()));
            return result;
        }
        if (showOk)
            ShowInfo(Company().DataFolder());
        result = true;
        return result;
    }

    public DateTime RequestDate()
    {
        return XmlConvert.ToDateTime(Setting("Request", "Date", "0001-01-01"), XmlDateTimeSerializationMode.Unspecified);
    }

    public ValidationRule RequestRule()
    {
        return new ValidationRule("The request of {0} has expired.", false);
    }

    public string Code()
    {
        return Setting("Request", "Code", string.Empty);
    }

    public void SetDate(DateTime value)
    {
        currentDate = value;
    }

    public DateTime CurrentDate()
    {
        return currentDate;
    }

    public bool IsSigned()
    {
        return Signer().Length > 0;
    }

    public string Signer()
    {
        return Setting("Request", "Signer", string.Empty);
    }

    public string TemplateFolder()
    {
        return Folder("Templates", "templates");
    }

    public string TempFolder()
    {
        return Folder("Temp", "temp");
    }

    public List<string> TempFiles()
    {
        return tempFiles;
    }

    public Company Company()
    {
        return company;
    }
}

/// <summary>
/// The session's folders and importer values, from the settings file.
/// </summary>
internal sealed class SessionData
{
    private AppConfig config;

    public SessionData(AppConfig config)
    {
        this.config = config;
    }

    /// <summary>The user's data folder, ending in a separator.</summary>
    public string UserDataFolder() { return config.Folder("UserData", "userdata"); }
    /// <summary>The shared data folder, ending in a separator.</summary>
    public string CommonDataFolder() { return config.Folder("CommonData", "common"); }
    /// <summary>The importer's folder.</summary>
    public string ImporterFolder() { return config.Folder("Importer", ".").TrimEnd(System.IO.Path.DirectorySeparatorChar); }
    public string TimeOut() { return config.Setting("Importer", "TimeOut", "60"); }
    public string Protocol() { return config.Setting("Importer", "Protocol", "http"); }
    public string Host() { return config.Setting("Importer", "Host", "localhost"); }
    public string ThreadId() { return config.Setting("Importer", "ThreadId", "1"); }
    public string LoginName() { return config.Setting("Importer", "LoginName", string.Empty); }
    public string LoginFile() { return config.Setting("Importer", "LoginFile", string.Empty); }
    public string LoginReport() { return config.Setting("Importer", "LoginReport", string.Empty); }
    /// <summary>The currency unit shown beside amounts.</summary>
    public string Currency() { return config.Setting("Session", "Currency", string.Empty); }
}

/// <summary>
/// The company whose tables an import is matched against.
/// </summary>
internal sealed class Company
{
    private string dataFolder;

    public Company(string dataFolder)
    {
        this.dataFolder = dataFolder;
    }

    public string DataFolder()
    {
        return dataFolder;
    }
}

/// <summary>
/// The rules the review form checks before it accepts.
/// </summary>
internal sealed class ValidationChecks
{
    private ValidationRule validityRule;
    private ValidationRule signerRule;

    public ValidationChecks(ValidationRule validityRule, ValidationRule signerRule)
    {
        this.validityRule = validityRule;
        this.signerRule = signerRule;
    }

    public ValidationRule ValidityRule() { return validityRule; }
    public ValidationRule SignerRule() { return signerRule; }
}

/// <summary>
/// One check of FileChecker: the message for a failed check ({0} the date) and whether the checked
/// condition is required.
/// </summary>
internal sealed class ValidationRule
{
    private string message;
    private bool required;

    public ValidationRule(string message, bool required)
    {
        this.message = message;
        this.required = required;
    }

    public string Message() { return message; }
    public bool Required() { return required; }
}
