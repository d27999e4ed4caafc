/*
 * Exercises the add-in's application object against the catalogue file, the settings file and the
 * catalogue database. AddInFixture prepares the disk, the database and the static connection state
 * once and then starts the application, and every test in the "AddIn" collection shares that one
 * instance, so a test that changes its settings puts them back before ending. Tests that need
 * their own database state reset it themselves. The view tests reach private controls and handlers
 * by name through the Ui helpers, and WhenShown is given the steps for the custom item dialog
 * before the click that shows it.
 */
extern alias aldetia;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Ixberia.AddIn;
using Ixberia.AddIn.UI;
using Newtonsoft.Json;
using Xunit;
using static Ixberia.Tests.Ui;
using Core = Ixberia.Core;

namespace Ixberia.Tests
{
    /// <summary>
    /// The earlier add-in (Ixberia.AddIn), started once on the installed catalogue with automatic
    /// update checks on, while the database holds a newer package 110.
    /// </summary>
    public class AddInFixture
    {
        public IxberiaApplication App { get; }

        public AddInFixture()
        {
            Catalogue.Install();
            // AutoUpdateOnStartup is switched on here so that Run checks the database for newer
            // packages at startup.
            File.WriteAllText(Path.Combine(IxberiaApplication.DataDirectory, "ixberia.settings"), "{\"AutoUpdateOnStartup\": true}");
            // Reset writes the catalogue at version 1, and raising package 110 to version 2 gives
            // the startup check one newer package to find, under the name the first test reads
            // back from UpdateList.
            CatalogueDb.Reset();
            CatalogueDb.Exec("UPDATE Subgroup SET Version = 2, Name = 'FDV330 new' WHERE Id = 110");
            // Cleared before Run, as the other tests do before a fetch, so that no connection
            // string cached in the static Settings by an earlier test is used.
            aldetia::AldeTia.EntityUtils.Settings.connectionString = null;
            // Run has to come after the files, the settings, the database and the connection state
            // above are in place.
            App = IxberiaApplication.Run();
        }
    }

    [CollectionDefinition("AddIn")]
    public class AddInCollection : ICollectionFixture<AddInFixture> { }

    [Collection("AddIn")]
    public class AddInTests
    {
        readonly IxberiaApplication app;
        /// <summary>
        /// xUnit passes the same fixture to every test of the collection, so app is one shared
        /// instance.
        /// </summary>
        public AddInTests(AddInFixture f) { app = f.App; }

        [Fact]
        public void RunReadsSettingsLoadsTheTaggedCatalogueAndChecksForUpdates()
        {
            Assert.True(app.AutoUpdateOnStartup);
            // Item 3101 has no Area parameter in the catalogue data (Damper adds width and height
            // only), so finding one shows that Run filled it in while loading.
            Assert.Contains(app.Database.Find(3101).Parameters, p => p.ParameterId == Catalogue.Area);
            Assert.Equal("%-width%x%-height%", app.Database.Find(210).Taglist["-customizable"]);
            // The database holds package 110 at version 2 against version 1 in the data file, so
            // an update is pending.
            Assert.True(app.RunUpdate);
            Assert.Equal("FDV330 new", app.UpdateList.Find(110).Name);
        }

        [Fact]
        public void RetrieveDatabaseMergesThePackagesAndSkipsAFailedOne()
        {
            // The database is put back in the fixture's state because other test classes reset it
            // without the version change.
            CatalogueDb.Reset();
            CatalogueDb.Exec("UPDATE Subgroup SET Version = 2, Name = 'FDV330 new' WHERE Id = 110");
            aldetia::AldeTia.EntityUtils.Settings.connectionString = null;
            var packages = new Dictionary<DbNode, int>
            {
                { new DbNode { Id = 110, GroupId = 2, Name = "FDV330" }, 1 },
                { new DbNode { Id = 10, GroupId = 1, Name = "Onyx ISO" }, 0 },
                { new DbNode { Id = 210, GroupId = 2, Name = "nested" }, 0 },
            };
            // Collects node names in the order the fetch event fires.
            var retrieved = new List<string>();
            var warnings = new List<string>();
            // For any node other than 10 the handler clears the connection string again, so the
            // next fetch goes back to the normal connection.
            EventHandler<RetrieveDbItemEventArgs> fetching = (s, e) =>
            {
                retrieved.Add(e.Node.Name);
                // The server goes away for the second package only.
                aldetia::AldeTia.EntityUtils.Settings.connectionString = e.Node.Id == 10
                    ? aldetia::AldeTia.EntityUtils.Settings.CreateConnectionString().Replace("127.0.0.1", @"127.0.0.1\SQLEXPRESS,1")
                    : null;
            };
            EventHandler<MessageEventArgs> logged = (s, e) => { if (e.MessageType == MessageType.Warning) warnings.Add(e.Message); };
            IxberiaApplication.RetrieveDatabaseItemEvent += fetching;
            EventLog.MessageEvent += logged;
            try
            {
                var db = app.RetrieveDatabase(packages);
                // All three packages are attempted in dictionary order, including those after the
                // one that failed.
                Assert.Equal(new[] { "FDV330", "Onyx ISO", "nested" }, retrieved);
                // Exactly one warning is logged, with the resource text for a failed item, and the
                // fetch carries on.
                Assert.Equal(new[] { Core.Strings.uiRetrieveDbItemError }, warnings);
                // Group 1 is missing because its only package, 10, failed.
                Assert.Equal(new[] { 2 }, db.Groups.Select(g => g.Id));
                // Only 110 stands at the top of group 2 even though 210 was fetched as well; 210
                // lies within 110's tree.
                Assert.Equal(new[] { 110 }, db.Groups[0].Subgroups.Select(s => s.Id));
                // The name comes from the database row at version 2, not from the node passed in.
                Assert.Equal("FDV330 new", db.Find(110).Name);
                Assert.NotNull(db.Find(3101));
            }
            finally
            {
                // The events are static, so they are unhooked and the connection string cleared
                // even when an assertion fails, leaving later tests unaffected.
                IxberiaApplication.RetrieveDatabaseItemEvent -= fetching;
                EventLog.MessageEvent -= logged;
                aldetia::AldeTia.EntityUtils.Settings.connectionString = null;
            }
        }

        [Fact]
        public void SetDatabaseAndCloseWriteTheCatalogueAndSettings()
        {
            var db = SerializationService.DeserializeDbFromJSON(Catalogue.Json());
            // Tags are loaded as they are at startup, matching Catalogue.Tagged.
            IxberiaApplication.LoadTags(db);
            db.Find(10).Name = "Onyx renamed";
            app.SetDatabase(db);
            string data = Path.Combine(IxberiaApplication.DataDirectory, IxberiaApplication.DataFile);
            // SetDatabase writes the data file at once.
            Assert.Contains("Onyx renamed", File.ReadAllText(data));
            // Deleting the file means the check after Close can only pass if Close writes it
            // again.
            File.Delete(data);
            // Set to the opposite of the fixture's value so that the settings Close writes show
            // the change.
            app.AutoUpdateOnStartup = false;
            IxberiaApplication.Close();
            Assert.Equal("Onyx renamed", SerializationService.DeserializeDbFromFile(data).Find(10).Name);
            Assert.False(JsonConvert.DeserializeObject<ApplicationSettings>(File.ReadAllText(Path.Combine(IxberiaApplication.DataDirectory, "ixberia.settings"))).AutoUpdateOnStartup);
            // Restored because the other tests share this application instance.
            app.AutoUpdateOnStartup = true;
        }

        [Fact]
        public void OnyxViewShowsTheGroupAndFilters()
        {
            var db = SerializationService.DeserializeDbFromJSON(Catalogue.Json());
            IxberiaApplication.LoadTags(db);
            // This version's catalogue holds picture paths whole.
            foreach (var p in db.Find(10).FindLeafs().SelectMany(n => n.Parameters).Where(p => p.ParameterId == Catalogue.Pic))
                p.Value = Path.Combine(Core.IxberiaApplication.FilesDirectory, p.Value);
            var view = new OnyxItemView();
            view.LoadData(db.Find(10));
            var tree = Field<TreeView>(view, "itemTV");
            // The tree puts the family's types at the first level with items under them: 1000 and
            // 1001 under 100, 1010 under 101.
            Assert.Equal(new[] { "ONX-1000", "ONX-1001", "ONX-1010" }, tree.Nodes.Cast<TreeNode>().SelectMany(n => n.Nodes.Cast<TreeNode>()).Select(n => n.Text));
            // The view caches one filter panel per node; for this family there is exactly one.
            var panel = (Core.FilterPanel)Field<Dictionary<DbNode, ToolStripControlHost>>(view, "filterUIcache").Values.Single().Control;
            // Only item 1000 has 230V; 1001 and 1010 are 400V, so the tree is left with one item.
            panel.Controls[0].Controls.OfType<ComboBox>().Single(b => (string)b.Tag == "Voltage").SelectedItem = "230V";
            Assert.Equal(new[] { "ONX-1000" }, tree.Nodes.Cast<TreeNode>().SelectMany(n => n.Nodes.Cast<TreeNode>()).Select(n => n.Text));
        }

        [Fact]
        public void FanViewAddsACustomItem()
        {
            var db = SerializationService.DeserializeDbFromJSON(Catalogue.Json());
            IxberiaApplication.LoadTags(db);
            var view = new FanItemView();
            // Groups[1] is the fans group, 2.
            view.LoadData(db.Groups[1]);
            // LoadData fills Area for item 3100 (400 by 300) with 0.106; ToString formats it in
            // the current culture, so the comparison holds whatever the decimal separator is.
            Assert.Equal(0.106.ToString(), db.Find(3100).Parameters.Single(p => p.ParameterId == Catalogue.Area).Value);
            var tree = Field<TreeView>(view, "itemTV");
            // Filters that hide every item leave no item selected.
            var panel = (Core.FilterPanel)Field<Dictionary<DbNode, ToolStripControlHost>>(view, "filterUIcache").Values.Single().Control;
            var filters = panel.Controls[0].Controls.OfType<ComboBox>().ToDictionary(b => (string)b.Tag);
            // No item is 400 by 400 (3100 is 400 by 300, 3101 is 600 by 400), so nothing stays
            // visible.
            filters["Width"].SelectedItem = filters["Height"].SelectedItem = "400";
            Assert.Null(view.SelectedItem);
            // An empty string clears both filters, so the tree fills again.
            filters["Width"].SelectedItem = filters["Height"].SelectedItem = "";
            // Selects item 3101 (600 by 400), the one whose 400 height the custom item keeps.
            tree.SelectedNode = tree.Nodes[0].Nodes[0].Nodes[1];
            WhenShown<Core.CustomFanItemDlg>(dlg =>
            {
                var sizes = dlg.Controls[0].Controls.OfType<NumericUpDown>().ToArray();
                // The first numeric box takes the width: 700 with the selected item's 400 height
                // gives "700x400".
                sizes[0].Value = 700;
                ((Button)dlg.AcceptButton).PerformClick();
            });
            // Calls the private click handler directly; the WhenShown steps above run when it
            // opens the dialog.
            Call(view, "addItemBtn_Click", null, EventArgs.Empty);
            // The custom item is added as the last child of variant 310.
            var added = db.Find(310).Subgroups.Last();
            Assert.Equal("700x400", added.Name);
            // The area of the 700 by 400 item comes out as 0.255, formatted in the current
            // culture.
            Assert.Equal(0.255.ToString(), added.Parameters.Single(p => p.ParameterId == Catalogue.Area).Value);
        }
    }
}
