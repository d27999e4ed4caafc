/*
 * The user's settings, kept as JSON in ixberia.settings in the data folder.
 */
namespace Ixberia.AddIn
{
    public class ApplicationSettings
    {
        public bool AutoUpdateOnStartup { get; set; }
    }
}
