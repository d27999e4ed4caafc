/*
 * STAND-IN FOR package_installer.exe, the Windows installer of the product's packages, which cannot
 * be had here. The launcher runs it from the application folder with the product code ("RVT"); this
 * stand-in records each run in package_installer.log beside itself and exits 0.
 */
using System;
using System.IO;

namespace PackageInstaller
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            string folder = Path.GetDirectoryName(typeof(Program).Assembly.Location);
            File.AppendAllText(Path.Combine(folder, "package_installer.log"), $"{DateTime.Now:s} installed {string.Join(" ", args)}{Environment.NewLine}");
            return 0;
        }
    }
}
