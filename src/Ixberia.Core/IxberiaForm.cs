/*
 * Builds a picker window that turns a catalogue Database into one tab button and one item view for
 * each known group. It tracks the selection the views report and closes with OK and the chosen
 * DbNode on insert. LoadDatabase rebuilds all tabs and keeps each group's selection by group Id,
 * and TabButtonClick shows one view at a time. CheckForUpdates runs when the form loads and when
 * the update link is clicked; it asks the server for program and catalogue versions and shows the
 * result as an icon. The link handler then offers to install a newer catalogue or open the setup
 * page.
 */
using Ixberia.Core.Properties;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Ixberia.Core
{
    public partial class IxberiaForm : Form
    {
        /// <summary>
        /// Holds the last selection a view reported, or the item read back from the current view on
        /// insert; callers read it through SelectedNode after the form closes with OK.
        /// </summary>
        DbNode selectedItem;
        public DbNode SelectedNode
        {
            get { return selectedItem; }
        }

        private Font tabBtnFont = new Font("Verdana", 9, FontStyle.Bold);
        /// <summary>
        /// Maps a catalogue group Id to the view type built for it; LoadDatabase skips groups whose
        /// Id is not listed here, so those groups get no tab.
        /// </summary>
        private Dictionary<int, Type> tabViewTypes = new Dictionary<int, Type>()
        {
            { 1, typeof(OnyxItemView) },
            { 2, typeof(FanItemView) },
        };
        /// <summary>
        /// Has one entry per shown tab (group Id, tab button, view), in the order the groups come
        /// from the database.
        /// </summary>
        List<Tuple<int, Button, ITabView>> tabviews = new List<Tuple<int, Button, ITabView>>();
        private Color darkFrapBlue = Color.FromArgb(0, 75, 145);
        private Color lightFrapBlue = Color.FromArgb(0, 174, 239);
        private Color darkBlue = Color.FromArgb(0, 60, 120);

        /// <summary>
        /// Shared by every view through SetImageList; icons are keyed by file type and are 32 by 32
        /// pixels.
        /// </summary>
        private ImageList imageList = new ImageList();
        private ToolTip imgTT = new ToolTip();

        public IxberiaForm()
        {
            InitializeComponent();
            Font = SystemFonts.MessageBoxFont;

            closeBtn.Text = Strings.uiClose;
            insertBtn.Text = Strings.uiInsert;
            autoUpdateCB.Text = Strings.uiAutoUpdateCheck;
            updateLink.Text = Strings.uiUpdateCheck;

            imageList.ColorDepth = ColorDepth.Depth32Bit;
            imageList.ImageSize = new Size(32, 32);
            imageList.Images.Add("pdf", Resources.Adobe_PDF_file_icon_32x32);
            imageList.Images.Add("dwg", Resources.DWG_icon_32x32);
            imageList.Images.Add("png", Resources.PNG_icon_32x32);

            btmPanel.BackColor = darkFrapBlue;
        }

        /// <summary>
        /// Holds the tab button currently highlighted, or null until the first tab is shown.
        /// </summary>
        Button btnclicked;
        /// <summary>
        /// Keeps exactly one tab button marked: the previous one gets the normal bar color back
        /// before the new one gets the darker color.
        /// </summary>
        private void ButtonClick(Button b)
        {
            if (btnclicked != null)
            {
                btnclicked.BackColor = darkFrapBlue;
            }

            btnclicked = b;
            btnclicked.BackColor = darkBlue;
        }

        ITabView currentView;
        /// <summary>
        /// Requires every ITabView to also be a Control; otherwise the cast gives null and setting
        /// Visible throws. On the first call currentView is null, so nothing is hidden.
        /// </summary>
        private void TabButtonClick(object sender, ITabView view)
        {
            var control = currentView as Control;
            if (currentView != null)
            {
                control.Visible = false;
            }
            currentView = view;
            control = currentView as Control;
            control.Visible = true;
            // BringToFront moves the filled view to the top of the z-order, so it is docked last
            // and takes only the space left between the top panels and the bottom panel.
            control.BringToFront();

            ButtonClick(sender as Button);
        }

        private void TabButtonClickHandler(object sender, EventArgs e)
        {
            // Buttons are created only in LoadDatabase together with their tuple, so First always
            // finds the one that was clicked.
            var view = tabviews.First(b => b.Item2 == sender).Item3;
            TabButtonClick(sender, view);
        }

        public void LoadDatabase(Database db)
        {
            // Remembers each old view's selection by group Id so the rebuild can restore it, for
            // example after a catalogue update.
            var map = new Dictionary<int, DbNode>();
            for (int i = 0; i < tabviews.Count; i++)
            {
                var view = tabviews[i].Item3;
                map[tabviews[i].Item1] = view.SelectedItem;

                // Disposing the old buttons and views also removes them from the panels that hold
                // them.
                tabviews[i].Item2.Dispose();
                (tabviews[i].Item3 as Control).Dispose();
            }
            tabviews.Clear();

            foreach (var group in db.Groups)
            {
                if (!tabViewTypes.ContainsKey(group.Id))
                    continue;

                var view = (ITabView)Activator.CreateInstance(tabViewTypes[group.Id]);
                // Subscribing before LoadData and before the selection is restored means any
                // selection change raised by those calls reaches SelectedItemChanged.
                view.SelectedItemChanged += SelectedItemChanged;
                view.SetImageList(imageList);
                view.LoadData(group);

                var viewControl = view as Control;
                viewControl.Visible = false;
                viewControl.Dock = DockStyle.Fill;
                Controls.Add(viewControl);

                var button = new Button();
                button.Font = tabBtnFont;
                button.FlatStyle = FlatStyle.Flat;
                button.FlatAppearance.BorderSize = 0;
                button.FlatAppearance.MouseOverBackColor = lightFrapBlue;
                button.AutoSize = true;
                button.Text = group.Name;
                button.Dock = DockStyle.Left;
                button.ForeColor = Color.White;
                button.Click += TabButtonClickHandler;

                tabviews.Add(new Tuple<int, Button, ITabView>(group.Id, button, view));
                menuPanel.Controls.Add(button);

                // Restores a selection only when the same group Id appears again and had a
                // selection; a group new to the database starts with none.
                if (map.ContainsKey(group.Id) && map[group.Id] != null)
                {
                    view.SelectedItem = map[group.Id];
                }
            }

            // Shows the first tab after each rebuild; when no group has a known view type, no view
            // is shown.
            if (tabviews.Count > 0)
            {
                TabButtonClick(tabviews[0].Item2, tabviews[0].Item3);
            }
        }

        public void LoadUpdateStatus(AppUpdateStatus updateStatus)
        {
            // Maps a status to the icon and tooltip shown beside the update link; any other value
            // clears both.
            switch (updateStatus)
            {
                case AppUpdateStatus.OK:
                    iconPB.Image = Resources.accept_button;
                    imgTT.SetToolTip(iconPB, Strings.uiOK);
                    break;
                case AppUpdateStatus.NewDatabase:
                    iconPB.Image = Resources.information;
                    imgTT.SetToolTip(iconPB, Strings.uiDbUpdatesAvailable);
                    break;
                case AppUpdateStatus.NewAssembly:
                    iconPB.Image = Resources.information;
                    imgTT.SetToolTip(iconPB, Strings.uiNewAppVersion);
                    break;
                case AppUpdateStatus.NewApplication:
                    iconPB.Image = Resources.warning;
                    imgTT.SetToolTip(iconPB, Strings.uiNewDbVersion);
                    break;
                case AppUpdateStatus.Offline:
                    iconPB.Image = Resources.disconnect;
                    imgTT.SetToolTip(iconPB, Strings.uiOffline);
                    break;
                default:
                    iconPB.Image = null;
                    imgTT.RemoveAll();
                    break;
            }
        }

        private async Task<(AppUpdateStatus, Database)> CheckForUpdates()
        {
            // Starts as OK, and each later check overwrites the status, so NewApplication wins
            // over NewAssembly when both versions are newer.
            var updateStatus = AppUpdateStatus.OK;

            var app = IxberiaApplication.Instance;

            var srvPath = await Downloader.GetServerPath();
            if (!String.IsNullOrEmpty(srvPath))
            {
                var latestUpdatePath = srvPath + IxberiaApplication.UpdateFilename;
                // update app updates info file with recent data (if possible)
                app.ApplicationUpdateInfo = await Downloader.CheckForAppUpdates(latestUpdatePath);
            }
            else
            {
                updateStatus = AppUpdateStatus.Offline;
            }

            Database newDatabase = null;
            // ApplicationUpdateInfo is kept on the application instance, so when the server path
            // was empty an earlier result can still be used here and can replace Offline with
            // NewAssembly or NewApplication.
            if (app.ApplicationUpdateInfo != null)
            {
                if (app.ApplicationUpdateInfo.CurrentVersion > app.AssemblyVersion)
                {
                    updateStatus = AppUpdateStatus.NewAssembly;
                }
                if (app.ApplicationUpdateInfo.DatabaseVersion > app.AppVersion)
                {
                    updateStatus = AppUpdateStatus.NewApplication;
                }

                var (updateDetected, db) = await Downloader.CheckForDbUpdates(app.Database);
                // Sets NewDatabase only while nothing else is pending; for example, a newer
                // assembly together with a catalogue update still reports NewAssembly.
                if (updateDetected && updateStatus == AppUpdateStatus.OK)
                {
                    updateStatus = AppUpdateStatus.NewDatabase;
                }

                newDatabase = db;
                // A null database from the catalogue check replaces any earlier status with
                // Offline.
                if (newDatabase == null)
                {
                    updateStatus = AppUpdateStatus.Offline;
                }
            }
            else
            {
                updateStatus = AppUpdateStatus.Offline;
            }

            LoadUpdateStatus(updateStatus);
            return (updateStatus, newDatabase);
        }

        private void IxberiaForm_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set on the form, so Ctrl+Shift+F11 works whichever control has focus.
            if (e.KeyCode == Keys.F11 && e.Control && e.Shift)
            {
                IxberiaApplication.Instance.ShowEventLog();
            }
        }

        private void SelectedItemChanged(object sender, DbNodeEventArgs e)
        {
            // Enables Insert only while a view reports a non-null item.
            selectedItem = e.Node;
            insertBtn.Enabled = selectedItem != null;
        }

        private void insertBtn_Click(object sender, EventArgs e)
        {
            // Lets the view finish its selection before reading it back; that value replaces the
            // one tracked from events, and the form closes with OK only when it is not null.
            currentView.BeforeInsert();
            selectedItem = currentView.SelectedItem;
            if (selectedItem != null)
            {
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        private void closeBtn_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private async void updateLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Clears the icon while the check runs; CheckForUpdates sets it again.
            iconPB.Image = null;

            var (updateStatus, database) = await CheckForUpdates();

            if (updateStatus == AppUpdateStatus.NewDatabase)
            {
                var dlg = new UpdaterForm();
                // Passes the dialog both the installed and the downloaded database; only on OK is
                // the installed result taken and the tabs rebuilt, keeping each group's selection.
                dlg.SetData(IxberiaApplication.Instance.Database, database);
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    IxberiaApplication.Instance.Database = dlg.InstalledDatabase;
                    LoadDatabase(IxberiaApplication.Instance.Database);
                }
            }
            else if (updateStatus == AppUpdateStatus.NewApplication
                || updateStatus == AppUpdateStatus.NewAssembly)
            {
                if (MessageBox.Show(Strings.uiAppUpdatePrompt, Strings.uiAppOutdated,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                {
                    var setupUrl = IxberiaApplication.Instance.ApplicationUpdateInfo.SetupURL;
                    // Opens only an absolute http or https address, which Process.Start shows in
                    // the default browser on .NET Framework; any other value is ignored.
                    if (Uri.TryCreate(setupUrl, UriKind.Absolute, out var setupUri)
                        && (setupUri.Scheme == Uri.UriSchemeHttps || setupUri.Scheme == Uri.UriSchemeHttp))
                    {
                        Process.Start(setupUri.AbsoluteUri);
                    }
                }
            }
        }

        private async void IxberiaForm_Load(object sender, EventArgs e)
        {
            // Runs the check once each time the form loads, without blocking the window.
            await CheckForUpdates();
        }
    }
}
