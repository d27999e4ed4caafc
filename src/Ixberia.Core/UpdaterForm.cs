/*
 * The catalogue update dialog. SetData lists every package (subgroup) of the available catalogue
 * with its installed and current version, checking those that are new or newer. Download fetches
 * the checked packages through Downloader.RetrieveDatabase, fetches each one's data archive
 * ("data/<package Id>.zip" under the server path) into IxberiaApplication.FilesDirectory, merges
 * the packages into the installed catalogue with tags attached, saves it and closes with OK;
 * InstalledDatabase then holds the result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Ixberia.Core
{
    public class UpdaterForm : Form
    {
        private ListView packageLV = new ListView();
        private Button downloadBtn = new Button();
        private Label statusLbl = new Label();

        public Database InstalledDatabase { get; private set; }

        public UpdaterForm()
        {
            Text = Strings.uiUpdateCaption;
            Width = 560;
            Height = 360;
            StartPosition = FormStartPosition.CenterParent;
            packageLV.View = View.Details;
            packageLV.CheckBoxes = true;
            packageLV.FullRowSelect = true;
            packageLV.Dock = DockStyle.Fill;
            packageLV.Columns.Add(Strings.uiPackage, 260);
            packageLV.Columns.Add(Strings.uiInstalledVersion, 130);
            packageLV.Columns.Add(Strings.uiCurrentVersion, 130);
            downloadBtn.Text = Strings.uiDownload;
            downloadBtn.Dock = DockStyle.Right;
            downloadBtn.Click += downloadBtn_Click;
            statusLbl.Dock = DockStyle.Fill;
            statusLbl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            var bottom = new Panel { Dock = DockStyle.Bottom, Height = 32 };
            bottom.Controls.Add(statusLbl);
            bottom.Controls.Add(downloadBtn);
            Controls.Add(packageLV);
            Controls.Add(bottom);
        }

        public void SetData(Database installed, Database available)
        {
            InstalledDatabase = installed ?? new Database();
            packageLV.Items.Clear();
            foreach (var package in available?.Groups.SelectMany(g => g.Subgroups) ?? Enumerable.Empty<DbNode>())
            {
                var mine = InstalledDatabase.Find(package.Id);
                var item = new ListViewItem(new[] { package.Name, mine?.Version.ToString() ?? "", package.Version.ToString() });
                item.Tag = package;
                item.Checked = mine == null || mine.Version < package.Version;
                packageLV.Items.Add(item);
            }
            bool any = packageLV.Items.Cast<ListViewItem>().Any(i => i.Checked);
            statusLbl.Text = any ? string.Empty : Strings.uiPackagesUpToDate;
            downloadBtn.Enabled = any;
        }

        private async void downloadBtn_Click(object sender, EventArgs e)
        {
            downloadBtn.Enabled = false;
            var packages = new Dictionary<DbNode, int>();
            foreach (ListViewItem item in packageLV.CheckedItems)
            {
                var package = (DbNode)item.Tag;
                packages[package] = InstalledDatabase.Find(package.Id)?.Version ?? 0;
            }
            statusLbl.Text = Strings.uiRetrievingDB;
            var downloaded = await Downloader.RetrieveDatabase(packages,
                (s, args) => statusLbl.Text = $"{Strings.uiDownloading} {args.Node.Name}");
            if (downloaded == null)
            {
                statusLbl.Text = Strings.uiDownloadError;
                EventLog.Message(Strings.uiDownloadError, MessageType.Error);
                downloadBtn.Enabled = true;
                return;
            }
            statusLbl.Text = Strings.uiDownloadingPackageData;
            string server = await Downloader.GetServerPath();
            foreach (var package in packages.Keys)
            {
                await Downloader.DownloadArchive($"data/{package.Id}.zip", server, IxberiaApplication.FilesDirectory);
            }
            InstalledDatabase.Merge(downloaded);
            IxberiaApplication.LoadTags(InstalledDatabase);
            InstalledDatabase.SerializeDatabase(IxberiaApplication.DataFile);
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
