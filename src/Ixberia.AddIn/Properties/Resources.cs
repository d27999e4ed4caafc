/*
 * The images this version's views use, embedded as PNG files (blank placeholders until the real
 * art is added).
 */
using System.Drawing;

namespace Ixberia.AddIn.Properties
{
    internal class Resources
    {
        internal static Bitmap filter => new Bitmap(typeof(Resources).Assembly.GetManifestResourceStream("Ixberia.AddIn.Resources.filter.png"));
    }
}
