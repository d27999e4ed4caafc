/*
 * Runs the installer launcher as a mono child process, and also calls its private file-copy step
 * through reflection. The setup records the install folders in the registry. The launcher reads
 * them there, copies the shipped data files to the data directory and runs the package installer.
 * The checks look at files on disk, because this process does not see the child's registry
 * changes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using Xunit;

namespace Ixberia.Tests
{
    [Collection("App")]
    public class LauncherTests
    {
        static readonly string Bin = AppDomain.CurrentDomain.BaseDirectory;
        static readonly string Data = Core.IxberiaApplication.DataDirectory;
        static readonly string[] Shipped = { "Init.xml", "ixberia_shared_parameters.txt" };

        /// <summary>
        /// A non-null registry path is passed to the child as MONO_REGISTRY_PATH; null keeps the
        /// default. Blocks until the launcher exits and returns its exit code.
        /// </summary>
        static int Launch(string registry = null)
        {
            var start = new ProcessStartInfo("mono", Path.Combine(Bin, "launcher.exe")) { UseShellExecute = false };
            if (registry != null) start.EnvironmentVariables["MONO_REGISTRY_PATH"] = registry;
            using (var launcher = Process.Start(start))
            {
                launcher.WaitForExit();
                return launcher.ExitCode;
            }
        }

        [Fact]
        public void LauncherRunsTheSetupCopiesTheDataAndRunsThePackageInstaller()
        {
            // The launcher's GUID-named working folder, which must be gone after each run.
            string temp = Path.Combine(Path.GetTempPath(), "{C798FDF1-8E77-4E66-B769-C06761CA875F}");
            foreach (var f in Shipped) File.Delete(Path.Combine(Data, f));
            // A path under /dev/null cannot hold a registry, so the folders are never recorded;
            // the launcher still exits 0 but copies no data file.
            Assert.Equal(0, Launch("/dev/null/registry"));
            Assert.DoesNotContain(Shipped, f => File.Exists(Path.Combine(Data, f)));
            Assert.False(Directory.Exists(temp));

            // The setup writes the folders to the registry; the launcher reads them there (this
            // process keeps its own copy of the registry, so the effects are what is checked).
            string installed = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "mileRex", "Ixberia Revit");
            // Deleted so the tail check below reads only this run's log.
            File.Delete(Path.Combine(installed, "package_installer.log"));
            Assert.Equal(0, Launch());
            Assert.EndsWith("installed RVT", File.ReadAllText(Path.Combine(installed, "package_installer.log")).Trim());
            foreach (var f in Shipped)
                Assert.Equal(File.ReadAllText(Path.Combine(Bin, "ProgramData", f)), File.ReadAllText(Path.Combine(Data, f)));
            Assert.False(Directory.Exists(temp));
        }

        [Fact]
        public void ConfigFilesFollowTheSharedOnesAndOnlyForAKnownConfig()
        {
            var program = Assembly.Load("launcher").GetType("launcher.Program");
            var setup = program.GetMethod("GetProductSetup", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
            var copy = program.GetMethod("CopyFiles", BindingFlags.NonPublic | BindingFlags.Static);
            string dir = Path.Combine(Path.GetTempPath(), "ixberia-launcher-" + Guid.NewGuid());
            // CopyFiles(config, setup, target) returns the paths it wrote.
            Func<string, List<string>> copyFor = config => (List<string>)copy.Invoke(null, new[] { config, setup, dir });

            // For 2022, one config file is added to the two shared ones.
            Assert.Equal(3, copyFor("2022").Count);
            foreach (var config in new[] { "2021", "", null })
                Assert.Equal(Shipped.Select(f => Path.Combine(dir, f)), copyFor(config));

            // A Config file of the same path as a shared one replaces it.
            var configs = (IDictionary)setup.GetType().GetProperty("Configs").GetValue(setup);
            var files = (Dictionary<string, string>)configs["2022"].GetType().GetProperty("DataFiles").GetValue(configs["2022"]);
            files.Clear();
            // Maps the config's Init entry onto the shared parameter file's name; Init.xml's
            // content in the result shows that the config copy is written after the shared one.
            files["Init"] = "ixberia_shared_parameters.txt";
            copyFor("2022");
            Assert.Equal(File.ReadAllText(Path.Combine(Bin, "ProgramData", "Init.xml")), File.ReadAllText(Path.Combine(dir, "ixberia_shared_parameters.txt")));
        }
    }
}
