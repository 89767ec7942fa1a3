namespace DotNetPluginCommon
{
    /// <summary>
    /// What the host hands in for each plugin: its name and description. PluginAboutForm shows
    /// them, and reads the version from the assembly of the plugin's own type.
    /// </summary>
    public interface ILanlafenPluginInterface
    {
        string GetPluginName();

        string GetPluginDescription();
    }
}
