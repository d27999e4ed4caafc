/*
 * Drives the browser form and its views directly, without Revit, reading private fields through
 * Ui.Field and calling private handlers through Ui.Call. WindowTests cover one tab per known
 * group, item details, filters, custom fan sizes, the event log and the option dialog. UpdateTests
 * serve a version file and packages from a local HTTP folder and point the catalogue database at
 * it. They then check the status icon, the package download and the app update prompt. Modal
 * dialogs are answered by a Ui.WhenShown timer armed before the click that opens them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Windows.Forms;
using Ixberia.Core;
using Xunit;
using System.Threading;
using static Ixberia.Tests.Ui;

namespace Ixberia.Tests
{
    [Collection("App")]
    public class WindowTests
    {
        readonly IxberiaApplication app;
        public WindowTests(AppFixture f) { app = f.App; }

        /// <summary>
        /// Returns texts from the second tree level only; in the Onyx tree these are the items.
        /// </summary>
        static string[] Leaves(TreeView tree) => tree.Nodes.Cast<TreeNode>().SelectMany(n => n.Nodes.Cast<TreeNode>()).Select(n => n.Text).ToArray();

        [Fact]
        public void BrowseShowsATabPerKnownGroupWithTheItemsDetails()
        {
            // Damper 3100 has a mounting diagram, 3101 neither that nor a description.
            var db = SerializationService.DeserializeDbFromJSON(Catalogue.Json());
            // Only 3100 gets a mounting diagram, so the last check can see the picture cleared
            // when 3101 is selected.
            db.Find(3100).Parameters.Add(new Parameter { ParameterId = Guid.Parse("5f3fe9c0-4ff7-40a7-9986-4c9ee866cc44"), Name = "Mounting diagram", Value = "onyx.png" });
            db.Find(3101).Parameters.RemoveAll(p => p.ParameterId == Catalogue.FanDescr);
            IxberiaApplication.LoadTags(db);
            // Added after tagging; a group the form has no view for gets no tab.
            db.Groups.Add(new DbNode { Id = 7, Name = "Unknown" });
            var form = new IxberiaForm();
            form.LoadDatabase(db);
            Assert.Equal(new[] { "Onyx", "Fans" }, Tabs(form).Select(t => t.Item2.Text));
            var onyx = (OnyxItemView)Tabs(form)[0].Item3;
            Assert.Equal(new[] { "ONX-1000", "ONX-1001", "ONX-1010" }, Leaves(Field<TreeView>(onyx, "itemTV")));
            Assert.Equal("Onyx module 1000", Field<TextBox>(onyx, "descrTB").Text);
            Assert.NotNull(Field<PictureBox>(onyx, "pictureBox").Image);
            Assert.Equal("onyx.pdf", Field<ListView>(onyx, "fileLV").Items[0].Text);
            var grid = Field<DataGridView>(onyx, "paramsDGV");
            Assert.Equal(new object[] { Strings.uiParamGroupElectric, "Voltage", "Power" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value));
            var list = Field<DataGridView>(onyx, "listDGV");
            Assert.Equal(new[] { Strings.uiFamily, Strings.uiType, "Voltage", "Power" }, list.Columns.Cast<DataGridViewColumn>().Take(4).Select(c => c.HeaderText));
            // Row 2 is ONX-1010, whose family name differs from the tab's name.
            Assert.Equal(new object[] { "Onyx 400", "ONX-1010", "400V", "9" }, list.Rows[2].Cells.Cast<DataGridViewCell>().Take(4).Select(c => c.Value));
            onyx.LoadData(db.Groups[0]);
            // Loading the group again rebuilds the list instead of appending to it, so there are
            // still three rows.
            Assert.Equal(3, list.Rows.Count);
            var fans = (FanItemView)Tabs(form)[1].Item3;
            Assert.Equal("FDV330 EI60 Manual FDV 400x300", Field<Label>(fans, "nameLbl").Text);
            var mounting = Field<PictureBox>(Field<ImageView>(fans, "assemblyIV"), "pictureBox");
            Assert.Equal("Fire damper 3100", Field<TextBox>(fans, "descrTB").Text);
            Assert.NotNull(mounting.Image);
            var fanTree = Field<TreeView>(fans, "itemTV");
            // Third level, second node: item 3101, which has neither a description nor a diagram,
            // so both are cleared.
            fanTree.SelectedNode = fanTree.Nodes[0].Nodes[0].Nodes[1];
            Assert.Equal(("", null), (Field<TextBox>(fans, "descrTB").Text, mounting.Image));
        }

        [Fact]
        public void FilterHidesItemsWhoseValueDiffers()
        {
            var form = new IxberiaForm();
            form.LoadDatabase(Catalogue.Tagged());
            // Shown so the controls have real screen positions to compare.
            form.Show();
            // On each view's open drop-down, every filter name and value list lies whole inside the panel.
            Func<Control, System.Drawing.Rectangle> screen = c => c.RectangleToScreen(c.ClientRectangle);
            foreach (var tab in Tabs(form))
            {
                tab.Item2.PerformClick();
                var filterBtn = Field<ToolStripDropDownButton>(tab.Item3, "filterBtn");
                filterBtn.ShowDropDown();
                var shown = (FilterPanel)((ToolStripControlHost)filterBtn.DropDown.Items[0]).Control;
                // Pump runs window messages until the panel shows, for at most ten seconds.
                Assert.True(Pump(() => shown.Visible));
                foreach (Control c in shown.Controls[0].Controls)
                    Assert.True(screen(shown).Contains(screen(c)) && screen(filterBtn.DropDown).Contains(screen(c)), c.Text + " " + screen(c));
                filterBtn.HideDropDown();
            }
            var onyx = (OnyxItemView)Tabs(form)[0].Item3;
            // Panels are cached per node once built; Onyx has exactly one after the loop above
            // opened its drop-down.
            var panel = (FilterPanel)Field<Dictionary<DbNode, ToolStripControlHost>>(onyx, "filterUIcache").Values.Single().Control;
            var voltage = panel.Controls[0].Controls.OfType<ComboBox>().Single(b => (string)b.Tag == "Voltage");
            // The empty first entry means no filter.
            Assert.Equal(new object[] { "", "230V", "400V" }, voltage.Items.Cast<object>());
            voltage.SelectedItem = "400V";
            Assert.Equal(new[] { "ONX-1001", "ONX-1010" }, Leaves(Field<TreeView>(onyx, "itemTV")));
            voltage.SelectedItem = "";
            Assert.Equal(3, Leaves(Field<TreeView>(onyx, "itemTV")).Length);
            // Fan filters that hide every damper leave no item to insert.
            var fans = (FanItemView)Tabs(form)[1].Item3;
            var sizes = ((FilterPanel)Field<Dictionary<DbNode, ToolStripControlHost>>(fans, "filterUIcache").Values.Single().Control)
                .Controls[0].Controls.OfType<ComboBox>().ToDictionary(b => (string)b.Tag);
            // 400 by 400 matches no damper (3100 is 400 by 300), so nothing stays selected and
            // insert is disabled.
            sizes["Width"].SelectedItem = sizes["Height"].SelectedItem = "400";
            Assert.Null(fans.SelectedItem);
            Assert.False(Field<Button>(form, "insertBtn").Enabled);
            form.Close();
        }

        [Fact]
        public void CustomItemIsSizedWithinBoundsComputedAndAdded()
        {
            var db = Catalogue.Tagged();
            var form = new IxberiaForm();
            form.LoadDatabase(db);
            var fans = (FanItemView)Tabs(form)[1].Item3;
            var area = db.Find(3101).Parameters.Single(p => p.ParameterId == Catalogue.Area);
            // Tagging gives 3101 an area of 0.219 under RevitGroupId 8, written as text in the
            // current culture.
            Assert.Equal((Strings.uiEffectiveSurface, 8, 0.219.ToString()), (area.Name, area.RevitGroupId, area.Value));
            var tree = Field<TreeView>(fans, "itemTV");
            // Selects the first damper, 3100, whose own width must stay unchanged after the custom
            // item is added.
            tree.SelectedNode = tree.Nodes[0].Nodes[0].Nodes[0];
            Assert.True(Field<Button>(fans, "addItemBtn").Enabled);
            decimal[] bounds = null;
            // Armed before the click because the dialog is modal; it records the size bounds, then
            // sets 500 by 250 and accepts.
            WhenShown<CustomFanItemDlg>(dlg =>
            {
                var sizes = dlg.Controls[0].Controls.OfType<NumericUpDown>().ToArray();
                bounds = new[] { sizes[0].Minimum, sizes[0].Maximum, sizes[1].Minimum, sizes[1].Maximum };
                sizes[0].Value = 500;
                sizes[1].Value = 250;
                ((Button)dlg.AcceptButton).PerformClick();
            });
            Call(fans, "addItemBtn_Click", null, EventArgs.Empty);
            // Width runs from 150 to 800 and height from 200 to 500.
            Assert.Equal(new decimal[] { 150, 800, 200, 500 }, bounds);
            var added = db.Find(310).Subgroups.Last();
            // The new item joins 310 as its third subgroup, named width x height and tagged
            // -custom.
            Assert.Equal(("500x250", 3, "-custom"), (added.Name, db.Find(310).Subgroups.Count, added.Tags));
            // The area is recomputed for 500 by 250, giving 0.107.
            Assert.Equal(0.107.ToString(), added.Parameters.Single(p => p.ParameterId == Catalogue.Area).Value);
            // The selected item keeps its width of 400, so the new item's parameters are not the
            // same objects.
            Assert.Equal("400", db.Find(3100).Parameters.Single(p => p.ParameterId == Catalogue.Width).Value);
            Assert.Same(added, fans.SelectedItem);
        }

        [Fact]
        public void EventLogOpensOnTheKeysAndOnErrorsAndClosingHidesIt()
        {
            // The log view is the application's private field lv, shared across tests, so it is
            // hidden at the start and at the end.
            var log = Field<LogView>(app, "lv");
            log.Hide();
            var form = new IxberiaForm();
            Call(form, "IxberiaForm_KeyDown", form, new KeyEventArgs(Keys.F11 | Keys.Control | Keys.Shift));
            Assert.True(log.Visible);
            log.Close();
            Assert.False(log.Visible);
            // Close only hides the log, so it can be shown again.
            Assert.False(log.IsDisposed);
            // An application exit is not held up.
            var exit = new FormClosingEventArgs(CloseReason.ApplicationExitCall, false);
            // On an application exit, the closing handler leaves Cancel false.
            Call(log, "LogView_FormClosing", log, exit);
            Assert.False(exit.Cancel);
            EventLog.Message("a warning", MessageType.Warning);
            // A warning does not bring the log up; an error does.
            Assert.False(log.Visible);
            EventLog.Message("an error", MessageType.Error);
            Assert.True(log.Visible);
            log.Hide();
        }

        [Fact]
        public void OptionDialogOpensWithItsGrids()
        {
            using (var dlg = new SetParamDlg())
            {
                dlg.Show();
                var addons = Field<DataGridView>(dlg, "dataGridView2");
                var materials = Field<DataGridView>(dlg, "dataGridView3");
                // The add-on grid lists two options by name, the first showing its 0 entry; the
                // material grid has three rows.
                Assert.Equal(new object[] { "Typ nasadki", "Montaż" }, addons.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value));
                Assert.Equal("0 - brak", addons.Rows[0].Cells[1].Value);
                Assert.Equal(3, materials.Rows.Count);
            }
        }
    }

    /// <summary>
    /// The update check against the database stand-in and the update server.
    /// </summary>
    [Collection("App")]
    public class UpdateTests : IDisposable
    {
        readonly IxberiaApplication app;
        /// <summary>
        /// A new python3 server on a free loopback port for each test, killed in Dispose.
        /// </summary>
        readonly HttpFolder server = new HttpFolder();

        public UpdateTests(AppFixture f)
        {
            app = f.App;
            // Clears update info and data left by other tests, points the catalogue database at
            // this server and serves database version 1.0.0.0.
            app.ApplicationUpdateInfo = null;
            app.Database = Catalogue.Tagged();
            CatalogueDb.Reset(server.Url);
            CustomerData_DataInterface.EntityUtils.Settings.connectionString = null;
            Version("1.0.0.0");
        }

        public void Dispose() => server.Dispose();

        void Version(string database) =>
            server.Write("app/version.txt", $"{{\"CurrentVersion\":\"0.0.0.0\",\"DatabaseVersion\":\"{database}\",\"SetupURL\":\"{server.Url}setup.exe\"}}");

        /// <summary>
        /// The status is the tooltip text on the form's icon.
        /// </summary>
        static string Status(IxberiaForm form) => Field<ToolTip>(form, "imgTT").GetToolTip(Field<PictureBox>(form, "iconPB"));

        static void ClickUpdateLink(IxberiaForm form) => Call(form, "updateLink_LinkClicked", null, null);

        [Fact]
        public void StatusIsCheckedOnLoadAndOnTheLink()
        {
            var form = new IxberiaForm();
            form.Show();
            // Showing the form starts the check, and Pump waits until it reports OK.
            Assert.True(Pump(() => Status(form) == Strings.uiOK));
            Assert.NotNull(Field<PictureBox>(form, "iconPB").Image);
            // A higher version for subgroup 110 in the database makes updates available; the
            // updater window that opens is closed at once.
            CatalogueDb.Exec("UPDATE Subgroup SET Version = 2 WHERE Id = 110");
            WhenShown<UpdaterForm>(dlg => dlg.Close());
            ClickUpdateLink(form);
            Assert.True(Pump(() => Status(form) == Strings.uiDbUpdatesAvailable));
            // After this change, and with the update info cleared as in the constructor, the next
            // check reports offline.
            CatalogueDb.Exec("UPDATE `Group` SET Description = '' WHERE Id = 0");
            app.ApplicationUpdateInfo = null;
            ClickUpdateLink(form);
            Assert.True(Pump(() => Status(form) == Strings.uiOffline));
            form.Close();
        }

        [Fact]
        public async System.Threading.Tasks.Task CatalogueUpdateDownloadsThePackagesAndRebuildsTheTabs()
        {
            CatalogueDb.Exec("UPDATE Subgroup SET Version = 2, Name = 'FDV330 new' WHERE Id = 110");
            // Writes the JSON for the changed subgroup; 0 is the expected return.
            Assert.Equal(0, await CustomerData_DataInterface.EF_interface.SaveToDB.UpdateSubGroupJSON(110));
            // An earlier download's file is replaced.
            File.WriteAllText(Path.Combine(IxberiaApplication.FilesDirectory, "fdv330.txt"), "FDV330 old data");
            Directory.CreateDirectory(Path.Combine(server.Root, "data"));
            // The package for subgroup 110 is served as data/110.zip with a single entry.
            using (var zip = ZipFile.Open(Path.Combine(server.Root, "data", "110.zip"), ZipArchiveMode.Create))
            using (var entry = new StreamWriter(zip.CreateEntry("fdv330.txt").Open()))
                entry.Write("FDV330 data");
            var form = new IxberiaForm();
            form.LoadDatabase(app.Database);
            // Kept to show that the fan tab's view is rebuilt after the update.
            var before = Tabs(form)[1].Item3;
            string[][] rows = null;
            WhenShown<UpdaterForm>(dlg =>
            {
                // Reads each package row as name, two version columns and checked state, then
                // starts the download.
                rows = Field<ListView>(dlg, "packageLV").Items.Cast<ListViewItem>().Select(i => new[] { i.Text, i.SubItems[1].Text, i.SubItems[2].Text, i.Checked.ToString() }).ToArray();
                Field<Button>(dlg, "downloadBtn").PerformClick();
            });
            ClickUpdateLink(form);
            // Pump waits until the database shows version 2 for subgroup 110.
            Assert.True(Pump(() => app.Database.Find(110)?.Version == 2));
            // Only the changed package, going from 1 to 2, is checked; Onyx ISO, at 1 and 1, is
            // not.
            Assert.Equal(new[] { new[] { "FDV330 new", "1", "2", "True" }, new[] { "Onyx ISO", "1", "1", "False" } }, rows);
            Assert.Equal("FDV330 new", app.Database.Find(110).Name);
            // The merged item is tagged again, so it still has its area.
            Assert.Contains(app.Database.Find(3100).Parameters, p => p.ParameterId == Catalogue.Area);
            Assert.Equal("FDV330 data", File.ReadAllText(Path.Combine(IxberiaApplication.FilesDirectory, "fdv330.txt")));
            // The zip is extracted and removed, and the database is saved with the new name.
            Assert.Empty(Directory.GetFiles(IxberiaApplication.FilesDirectory, "*.zip"));
            Assert.Contains("FDV330 new", File.ReadAllText(Path.Combine(IxberiaApplication.DataDirectory, IxberiaApplication.DataFile)));
            Assert.NotSame(before, Tabs(form)[1].Item3);
            Assert.Equal("FDV330 new", ((ComboBox)Field<ComboBox>(Tabs(form)[1].Item3, "subpackageCB")).Text);
        }

        /// <summary>
        /// Finds the message box button by its text with the &amp; mnemonic marker removed.
        /// </summary>
        static void Answer(Form box, string button) =>
            box.Controls.OfType<Button>().Single(b => b.Text.Replace("&", "") == button).PerformClick();

        [Fact]
        public void AppUpdatePromptOffersTheSetupAddress()
        {
            Version("2.0.0.0");
            var form = new IxberiaForm();
            var answers = new List<string>();
            foreach (var answer in new[] { "No", "Yes" })
            {
                // Each click brings up the outdated prompt, recognised by its title; the first is
                // answered No and the second Yes.
                WhenShown<Form>(box => { answers.Add(answer); Answer(box, answer); }, box => box.Text == Strings.uiAppOutdated);
                ClickUpdateLink(form);
                // Waits until this round's answer has been given.
                Assert.True(Pump(() => answers.Count == (answer == "No" ? 1 : 2)));
            }
            // After the prompts, the status shows a new database version.
            Assert.Equal(Strings.uiNewDbVersion, Status(form));
            // Accepted, the address goes to Process.Start, which opens it in the browser on
            // Windows; Mono 6.8 cannot hand a URL to the desktop, so nothing opens here.
            Assert.Equal(server.Url + "setup.exe", app.ApplicationUpdateInfo.SetupURL);
        }
    }
}
