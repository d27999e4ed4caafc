/*
 * STAND-IN FOR Setup.exe, the Windows setup program that the launcher carries and runs with
 * "-install RVT"; it cannot be had here. It does the plainest part of an install: puts the package
 * installer into the application folder and writes ApplicationFolder, DataFolder and Config under
 * HKLM\SOFTWARE\mileRex\Ixberia\Revit (Config names the Revit version, 2022 here). It exits 0, or
 * 1 when the install cannot be written or is not asked for.
 */
using System;
using System.IO;
using Microsoft.Win32;

namespace Setup
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length != 2 || args[0] != "-install" || args[1] != "RVT") return 1;
            try
            {
                string common = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
                string application = Path.Combine(common, "mileRex", "Ixberia Revit");
                Directory.CreateDirectory(application);
                using (var installer = typeof(Program).Assembly.GetManifestResourceStream("package_installer.exe"))
                using (var file = File.Create(Path.Combine(application, "package_installer.exe")))
                    installer.CopyTo(file);
                using (var key = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64).CreateSubKey(@"SOFTWARE\mileRex\Ixberia\Revit"))
                {
                    key.SetValue("ApplicationFolder", application);
                    key.SetValue("DataFolder", Path.Combine(common, "Ixberia"));
                    key.SetValue("Config", "2022");
                }
                return 0;
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(e.Message);
                return 1;
            }
        }
    }
}
