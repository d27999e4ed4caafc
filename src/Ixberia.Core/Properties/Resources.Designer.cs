/*
 * Strongly typed access to the images in Resources/ (blank placeholders until the real art is
 * added), embedded as PNG files and read from the assembly on each access.
 */
using System.Drawing;

namespace Ixberia.Core.Properties
{
    internal class Resources
    {
        private static Bitmap Get(string name) =>
            new Bitmap(typeof(Resources).Assembly.GetManifestResourceStream($"Ixberia.Core.Resources.{name}.png"));

        internal static Bitmap filter => Get(nameof(filter));
        internal static Bitmap logo_4500 => Get(nameof(logo_4500));
        internal static Bitmap mileRex => Get(nameof(mileRex));
        internal static Bitmap Adobe_PDF_file_icon_32x32 => Get(nameof(Adobe_PDF_file_icon_32x32));
        internal static Bitmap DWG_icon_32x32 => Get(nameof(DWG_icon_32x32));
        internal static Bitmap PNG_icon_32x32 => Get(nameof(PNG_icon_32x32));
        internal static Bitmap accept_button => Get(nameof(accept_button));
        internal static Bitmap information => Get(nameof(information));
        internal static Bitmap warning => Get(nameof(warning));
        internal static Bitmap disconnect => Get(nameof(disconnect));
    }
}
