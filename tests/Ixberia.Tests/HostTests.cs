/*
 * Drives the add-in end to end through a Host built from its manifest: start and stop, the browser
 * command that inserts a catalogue type, and the report command that writes a CSV to the desktop.
 * xUnit makes a new instance per test, so each test gets a fresh, unstarted host. The application,
 * its database and Ui.Failure are shared across the "App" collection, so the constructor resets
 * the database first. Browser runs are driven by a timer armed before host.Run, because Run shows
 * the form modally and only that timer's ticks inside the modal loop can click it.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Ixberia.Core;
using RevitHost;
using Xunit;
using static Ixberia.Tests.Ui;

namespace Ixberia.Tests
{
    /// <summary>
    /// The add-in in the Revit stand-in host, started from its manifest.
    /// </summary>
    [Collection("App")]
    public class HostTests
    {
        readonly Host host = new Host(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Ixberia.addin"));
        /// <summary>
        /// The report test deletes this file first, so a file left by an earlier run cannot make
        /// its checks pass.
        /// </summary>
        readonly string report = Environment.GetFolderPath(Environment.SpecialFolder.Desktop) + "\\ixberia.csv";

        public HostTests(AppFixture f)
        {
            // Resets the shared application's database to the tagged catalogue, because an earlier
            // test in the collection may have changed it.
            f.App.Database = Catalogue.Tagged();
            // Points Revit at the add-in's shared parameter file, which the report test extends
            // and then restores.
            host.Revit.SharedParametersFilename = BrowserCommand.SharedParameterFile;
        }

        /// <summary>
        /// Flattens the tree depth first, each node before its children, so Insert can find an item
        /// at any depth by its text.
        /// </summary>
        static System.Collections.Generic.IEnumerable<TreeNode> Nodes(TreeNodeCollection nodes) =>
            nodes.Cast<TreeNode>().SelectMany(n => new[] { n }.Concat(Nodes(n.Nodes)));

        /// <summary>
        /// Index 0 is the browser command and 1 the report, in the order the start test asserts;
        /// Single throws if the add-in made more than one panel.
        /// </summary>
        PushButtonData Button(int i) => host.Controlled.Panels.Single().Buttons[i].Data;

        Document Model => host.UI.ActiveUIDocument.Document;

        /// <summary>
        /// Browser: on the given tab, picks the item of that name in the tree and inserts it.
        /// </summary>
        void Insert(int tab, string item, Result expected = Result.Succeeded)
        {
            // Armed before host.Run because the browser form blocks while shown; the action picks
            // the tab, selects the item and clicks insert.
            WhenShown<IxberiaForm>(form =>
            {
                Tabs(form)[tab].Item2.PerformClick();
                var tree = Field<TreeView>(Tabs(form)[tab].Item3, "itemTV");
                // First throws if no node has that text; WhenShown then stores the exception in
                // Failure and closes the form.
                tree.SelectedNode = Nodes(tree.Nodes).First(n => n.Text == item);
                Field<Button>(form, "insertBtn").PerformClick();
            });
            var result = host.Run(Button(0));
            // Checked before the result, so an action that threw reports its own exception rather
            // than a result mismatch.
            Assert.Null(Failure);
            Assert.Equal(expected, result);
        }

        [Fact]
        public void StartAndStopLoadTheTaggedCatalogueAndSaveItWithTheLog()
        {
            // Without the Config value the application still runs, with no configuration.
            using (var key = Microsoft.Win32.RegistryKey.OpenBaseKey(Microsoft.Win32.RegistryHive.LocalMachine, Microsoft.Win32.RegistryView.Registry64).CreateSubKey(@"SOFTWARE\mileRex\Ixberia\Revit"))
            {
                // With the value deleted, Run falls back to an empty AppConfig; the finally
                // restores RVT2022, which Start below reads back as 2022.
                key.DeleteValue("Config");
                try { Assert.Equal("", IxberiaApplication.Run().AppConfig); }
                finally { key.SetValue("Config", "RVT2022"); }
            }
            Assert.Equal(Result.Succeeded, host.Start());
            Assert.Equal(new[] { Strings.uiCmdBrowser, Strings.uiCmdReport }, host.Controlled.Panels.Single().Buttons.Select(b => b.ItemText));
            var app = IxberiaApplication.Instance;
            Assert.Equal("2022", app.AppConfig);
            // The area parameter is only added when tags are loaded, so this shows that Start
            // loaded them.
            Assert.Contains(app.Database.Find(3100).Parameters, p => p.ParameterId == Catalogue.Area);
            string data = Path.Combine(IxberiaApplication.DataDirectory, IxberiaApplication.DataFile);
            string log = Path.Combine(IxberiaApplication.DataDirectory, "ixberia.log");
            File.Delete(log);
            // Emptied so the check below can only pass if Stop writes the database again; the log
            // is deleted for the same reason.
            File.WriteAllText(data, "");
            EventLog.Message("closing", MessageType.Warning);
            Assert.Equal(Result.Succeeded, host.Stop());
            // 3101 also carries the computed area, so the saved file holds the tagged database.
            Assert.Contains(SerializationService.DeserializeDbFromFile(data).Find(3101).Parameters, p => p.ParameterId == Catalogue.Area);
            var lines = File.ReadAllLines(log);
            Assert.Contains(lines, l => l.Contains("Ixberia Application for Revit"));
            // The warning logged just before Stop is the last line, so the check fails if anything
            // is logged after it on shutdown.
            Assert.EndsWith("Warning: closing", lines.Last());
        }

        [Fact]
        public void InsertLoadsTheTypeWithItsValuesAndPlacesIt()
        {
            host.Start();
            // A family file that cannot be loaded fails the command and leaves the model as it was.
            string onyx = Path.Combine(IxberiaApplication.FilesDirectory, "Onyx.rfa");
            // Moving the family file away makes the first insert fail; the finally puts it back
            // even if an assertion throws.
            File.Move(onyx, onyx + ".away");
            try { Insert(0, "ONX-1001", Result.Failed); }
            finally { File.Move(onyx + ".away", onyx); }
            // The failed load leaves no elements at all in the model.
            Assert.Empty(new FilteredElementCollector(Model));
            Insert(1, "FDV 400x300");
            // Inserting the same type twice adds a second instance but no second type.
            Insert(1, "FDV 400x300");
            Insert(0, "ONX-1001");
            var types = new FilteredElementCollector(Model).OfClass(typeof(FamilySymbol)).Cast<FamilySymbol>().ToList();
            // Loading each family also brings in the family's own type, named after it, hence four
            // types for two catalogue items.
            Assert.Equal(new[] { "FDV330/FDV330", "FDV330/FDV 400x300", "Onyx/Onyx", "Onyx/ONX-1001" }, types.Select(t => t.FamilyName + "/" + t.Name));
            var placed = new FilteredElementCollector(Model).OfClass(typeof(FamilyInstance)).Cast<FamilyInstance>().Select(i => i.Symbol.Name);
            Assert.Equal(new[] { "FDV 400x300", "FDV 400x300", "ONX-1001" }, placed);
            var damper = types[1];
            Assert.True(damper.IsActive);
            // Revit keeps lengths in feet; multiplying by 304.8 gives millimetres, so 400 by 300
            // is the catalogue size, checked to nine places.
            Assert.Equal(400, damper.get_Parameter(Catalogue.Width).AsDouble() * 304.8, 9);
            Assert.Equal(300, damper.get_Parameter(Catalogue.Height).AsDouble() * 304.8, 9);
            // The area is stored as text in the current culture; 0.106 is the 400 by 300 flap area
            // that ToolsTests checks.
            Assert.Equal(0.106.ToString(), damper.get_Parameter(Catalogue.Area).AsString());
            Assert.Equal(2, damper.get_Parameter(Catalogue.Drives).AsInteger());
            Assert.Null(damper.get_Parameter(Catalogue.Code).AsString());
            Assert.Equal(7, types[3].get_Parameter(Catalogue.Power).AsDouble());
            // The family's own type gets no catalogue value as text.
            Assert.Null(types[0].get_Parameter(Catalogue.Width).AsString());
        }

        [Fact]
        public void ReportListsThePlacedCatalogueTypesWithTheirValues()
        {
            host.Start();
            File.Delete(report);
            // With nothing placed, the command still succeeds but writes no file.
            Assert.Equal(Result.Succeeded, host.Run(Button(1)));
            Assert.False(File.Exists(report));
            // A temperature field, stored in kelvin, is reported in degrees Celsius.
            string sp = BrowserCommand.SharedParameterFile, shared = File.ReadAllText(sp);
            var temperature = Guid.Parse("73d6d043-3ae6-4dda-b75e-e8036d272d91");
            // A shared parameter line of type HVAC_TEMPERATURE is appended before the inserts, so
            // the inserted damper type carries it; the finally restores the file's text.
            File.AppendAllText(sp, $"PARAM\t{temperature}\tTemperature\tHVAC_TEMPERATURE\t\t4\t1\t\t1\r\n");
            try
            {
                Insert(0, "ONX-1001");
                Insert(1, "FDV 400x300");
                Insert(1, "FDV 400x300");
            }
            finally { File.WriteAllText(sp, shared); }
            var damper = new FilteredElementCollector(Model).OfClass(typeof(FamilySymbol)).Cast<FamilySymbol>().Single(t => t.Name == "FDV 400x300");
            using (var t = new Transaction(Model))
            {
                t.Start("Temperature");
                // 20 °C is converted to Revit's internal unit, and the report must give 20 back.
                damper.get_Parameter(temperature).Set(UnitUtils.ConvertToInternalUnits(20, DisplayUnitType.DUT_CELSIUS));
                t.Commit();
            }
            host.Run(Button(1));
            // Rows are split on semicolons; row 0 is the header, so value columns are found by
            // name.
            var rows = File.ReadAllLines(report).Select(l => l.Split(';')).ToArray();
            Assert.Equal("20", rows[1][Array.IndexOf(rows[0], "Temperature")]);
            Assert.Equal(new[] { "Family", "Type", "Instances", "Description" }, rows[0].Take(4));
            // A header plus one row per placed type: the two FDV 400x300 placements make a single
            // row.
            Assert.Equal(3, rows.Length);
            int width = Array.IndexOf(rows[0], "Width"), drives = Array.IndexOf(rows[0], "Number of drives"), power = Array.IndexOf(rows[0], "Power");
            // Instances counts the two placements, and Power, which the damper lacks, is reported
            // as 0. The FDV330 row comes before Onyx, although Onyx was inserted first.
            Assert.Equal(new[] { "FDV330", "FDV 400x300", "2", "400", "2", "0" }, rows[1].Take(3).Concat(new[] { rows[1][width], rows[1][drives], rows[1][power] }));
            Assert.Equal(new[] { "Onyx", "ONX-1001", "1", "0", "7" }, rows[2].Take(3).Concat(new[] { rows[2][width], rows[2][power] }));
            // Every row has the header's column count, so a missing value still fills a cell.
            Assert.All(rows, r => Assert.Equal(rows[0].Length, r.Length));
        }
    }
}
