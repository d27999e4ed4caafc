/*
 * Unpacks an embedded Setup.exe into a temporary folder, runs it with an install argument and
 * waits for it. Data copying and package_installer.exe run only if Setup exits with code 0 and the
 * 64-bit machine registry key exists. The key supplies the data folder, the selected config name
 * and the install folder. GetProductSetup parses the embedded XML manifest into ProductSetupInfo.
 * CopyFiles then writes the common data files, plus those of the matching config, into the data
 * folder through CopyFile, and finally package_installer.exe is run from the install folder and
 * awaited.
 */
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Resources;
using System.Windows.Forms;
using System.Xml;

namespace launcher
{
    static class Program
    {
        /// <summary>
        /// These three value names are read from the key at registryPath: the install folder, the
        /// data folder and the selected config name.
        /// </summary>
        static string locationDirValue = "ApplicationFolder";

        static string dataDirValue = "DataFolder";

        static string configValue = "Config";

        /// <summary>
        /// Names the folder under the user's temp path where Setup.exe is unpacked; the whole
        /// folder is removed in the finally block.
        /// </summary>
        static string uninstallGuid = "{C798FDF1-8E77-4E66-B769-C06761CA875F}";

        static string cmd = "-install RVT";

        static string registryPath = @"SOFTWARE\mileRex\Ixberia\Revit";

        /// <summary>
        /// Manifest XML read by GetProductSetup, which expects a Setup root holding Config elements
        /// and one ProgramData element.
        /// </summary>
        static string setup = launcher.Properties.Resources.SetupRVT;

        static string packageCmd = "RVT";

        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            var uninstallFolder = Path.Combine(Path.GetTempPath(), uninstallGuid);
            // CopyFile creates uninstallFolder, writes the Setup resource as Setup.exe there and
            // returns its full path as the program to start.
            var info = new ProcessStartInfo(CopyFile("Setup", "Setup.exe", uninstallFolder), cmd);
            try
            {
                Process setupProcess = new Process
                {
                    EnableRaisingEvents = true,
                    StartInfo = info
                };

                setupProcess.Start();
                setupProcess.WaitForExit();

                // Any other exit code skips data copying and the package installer without showing
                // an error.
                if (setupProcess.ExitCode == 0)
                {
                    // The 64-bit view is requested explicitly, so the key is read from the 64-bit
                    // hive even when this process runs as 32-bit.
                    var key = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64).OpenSubKey(registryPath);

                    if (key != null)
                    {
                        string appDataDir = (string)key.GetValue(dataDirValue, null);

                        ProductSetupInfo productSetup = GetProductSetup();

                        // A null or empty Config value copies only the common files.
                        var productFiles = CopyFiles((string)key.GetValue(configValue, null), productSetup, appDataDir);

                        string installDir = (string)key.GetValue(locationDirValue, null);

                        var exeInfo = new ProcessStartInfo(Path.Combine(installDir, "package_installer.exe"), packageCmd);
                        exeInfo.WorkingDirectory = installDir;
                        var process = new Process
                        {
                            EnableRaisingEvents = true,
                            StartInfo = exeInfo
                        };
                        process.Start();
                        process.WaitForExit();
                    }

                }
            }
            finally
            {
                // This runs whether or not setup succeeded, also when a program cannot be started
                // or a file cannot be copied, removing the unpacked Setup.exe together with its
                // temporary folder.
                Directory.Delete(uninstallFolder,true);
            }
        }

        /// <summary>
        /// Resolves the target as dir joined with path, with forward slashes turned into
        /// backslashes, so a/b.txt becomes a\b.txt. The parent folder is created before the
        /// resource type is checked. Byte arrays are written raw, strings as text and bitmaps
        /// through Bitmap.Save. For a missing resource or any other type, nothing is written and an
        /// empty string is returned.
        /// </summary>
        static string CopyFile(string resource, string path, string dir)
        {
            var realPath = path.Replace("/","\\");
            var fullName = Path.Combine(dir, realPath);

            var resources = Properties.Resources.ResourceManager;
            var obj = resources.GetObject(resource);

            var directory = Path.GetDirectoryName(fullName);
            Directory.CreateDirectory(directory);

            if (obj is byte[] bytes)
            {
                File.WriteAllBytes(fullName, bytes);
                return fullName;
            }
            else if(obj is string text)
            {
                File.WriteAllText(fullName, text);
                return fullName;
            }
            else if(obj is Bitmap bitmap)
            {
                bitmap.Save(fullName);
                return fullName;
            }

            return String.Empty;
        }

        /// <summary>
        /// Copies the common DataFiles first, then those of the Config whose name equals config,
        /// all into appDataDir. It returns the full paths of the files written and skips entries
        /// for which CopyFile returned an empty string. A config file with the same path as a
        /// common one is written later and overwrites it.
        /// </summary>
        static List<string> CopyFiles(string config, ProductSetupInfo ps, string appDataDir)
        {
            var fileList = new List<string>();

            foreach(var file in ps.DataFiles)
            {
                var fullName = CopyFile(file.Key, file.Value, appDataDir);
                if (!String.IsNullOrEmpty(fullName))
                {
                    fileList.Add(fullName);
                }
            }

            if (!String.IsNullOrEmpty(config))
            {
                // With no match, FirstOrDefault yields a default pair whose Value is null, so the
                // block below is skipped.
                var configPart = ps.Configs?.Where(k => k.Key == config).FirstOrDefault().Value;

                if (configPart != null)
                {
                    foreach(var file in configPart.DataFiles)
                    {
                        var fullName = CopyFile(file.Key, file.Value, appDataDir);
                        if (!String.IsNullOrEmpty(fullName))
                        {
                            fileList.Add(fullName);
                        }
                    }
                }
            }

            return fileList;
        }

        /// <summary>
        /// For each Setup/Config element, its Name attribute keys a ProductConfig whose DataFiles
        /// maps each File's Resource attribute to its Path attribute. Setup/ProgramData fills the
        /// common DataFiles the same way. A repeated Name or Resource keeps the last one read.
        /// </summary>
        static ProductSetupInfo GetProductSetup()
        {
            var xmlDocument = new XmlDocument();
            xmlDocument.LoadXml(setup);

            var info = new ProductSetupInfo();

            var configs = xmlDocument.SelectNodes("Setup/Config");

            info.Configs = new Dictionary<string, ProductConfig>();

            foreach(XmlNode node in configs)
            {
                var config = new ProductConfig();

                var productDataNode = node.SelectSingleNode("ProgramData");

                var files = productDataNode.SelectNodes("File");

                config.DataFiles = new Dictionary<string, string>();

                foreach(XmlNode productDataFile in files)
                {
                    config.DataFiles[productDataFile.Attributes["Resource"].Value] = productDataFile.Attributes["Path"].Value;
                }

                info.Configs[node.Attributes["Name"].Value] = config;
            }

            var dataNode = xmlDocument.SelectSingleNode("Setup/ProgramData");

            var mainDatas = dataNode.SelectNodes("File");

            info.DataFiles = new Dictionary<string, string>();
            foreach(XmlNode node in mainDatas)
            {
                info.DataFiles[node.Attributes["Resource"].Value] = node.Attributes["Path"].Value;
            }

            return info;
        }
    }

    /// <summary>
    /// Config sets are keyed by config name, and each DataFiles maps a resource name to a relative
    /// target path.
    /// </summary>
    class ProductSetupInfo
    {
        public Dictionary<string, ProductConfig> Configs { get; set; }

        public Dictionary<string, string> DataFiles { get; set; }
    }

    class ProductConfig
    {
        public string Name { get; set; }
        public Dictionary<string, string> DataFiles { get; set; }
    }
}
