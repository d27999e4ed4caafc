/*
 * Strongly typed access to the launcher's resources (Properties/Resources.resx): the setup XML, the
 * setup program and the data files the XML names.
 */
using System.Resources;

namespace launcher.Properties
{
    internal class Resources
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager =>
            resourceMan ?? (resourceMan = new ResourceManager("launcher.Properties.Resources", typeof(Resources).Assembly));

        internal static string SetupRVT => ResourceManager.GetString(nameof(SetupRVT));
    }
}
