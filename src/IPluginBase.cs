namespace mndokimp
{
    /// <summary>
    /// What a plug-in assembly's public type Plugin.Main implements. PluginHost hands it the
    /// program's settings, then asks it for its own settings text or for a data file.
    /// </summary>
    public interface IPluginBase
    {
        string ProgramSettings { set; }
        string ErrorMessage { get; }
        bool ShowSettings(ref string output);
        bool DoWork(ref string output, string input);
    }
}
