using System;
using System.Windows.Forms;

/// <summary>
/// Статичен клас за стартиране на програмата.
/// </summary>
static class Program
{
    /// <summary>
    /// Стартов метод за програмата.
    /// </summary>
    [STAThread]
    static void Main()
    {
        // Visual styles must be enabled before any control is created.
        Application.EnableVisualStyles();
        Application.SetCompatibleTextRenderingDefault(false);

        // One settings object is created here and passed to MainForm, which shares it with the
        // rest of the program.
        AppConfig config = new AppConfig();
        config.SetStartOption("-u", false);

        Application.Run(new MainForm(config));
    }
}
