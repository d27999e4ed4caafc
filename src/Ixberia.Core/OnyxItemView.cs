/*
 * Shows one catalogue group as a tree of families and their types, a grid of the chosen type's
 * parameters, its pictures, description and attached files, and an overview table of all types.
 * LoadData must run first: it stores the group in groupData, builds or reuses that group's filter
 * panel, fills the overview table, and calls SetItems, which rebuilds the tree and shows the first
 * type. Picking a tree node runs DisplayItem and raises SelectedItemChanged. A change in a filter
 * panel is stored in activeFilters and rebuilds the tree through SetItems. Parameters are routed
 * by their Taglist keys, such as "-table", "-filter", "-h", "-dscr", "-pdf", "-pic", "-effi" and
 * "-yield", and images are loaded once per file name into picCache.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Ixberia.Core
{
    /// <summary>
    /// UserControl prikaza stavke (porodice, tipa uređaja).
    /// </summary>
    public partial class OnyxItemView : UserControl, ITabView
    {
        /// <summary>
        /// Grupa podataka, deo stabla dobijenog iz baze podataka putem OnyxDataProvider-a.
        /// </summary>
        private DbNode groupData;

        /// <summary>
        /// Trenutno izabrana stavka (porodica, tip). Poseduje event koji treba osluškivati ukoliko se menja.
        /// </summary>
        private DbNode selectedItem;

        /// <summary>
        /// Kolekcija korišćenih slika na korisničkom interfejsu, radi keširanja zbog performansi.
        /// </summary>
        private Dictionary<string, Image> picCache = new Dictionary<string, Image>();

        /// <summary>
        /// Kolekcija filter korisničkih interfejs objekata, radi keširanja zbog performansi.
        /// </summary>
        private Dictionary<DbNode, ToolStripControlHost> filterUIcache = new Dictionary<DbNode, ToolStripControlHost>();

        /// <summary>
        /// Objekat koji prikazuje filter korisnički interfejs.
        /// </summary>
        private ToolStripDropDown dropDown = new ToolStripDropDown();

        /// <summary>
        /// Kolekcija aktivnih filtera.
        /// </summary>
        private Dictionary<DbNode, Dictionary<string, string>> activeFilters =
            new Dictionary<DbNode, Dictionary<string, string>>();

        /// <summary>
        /// Plava boja sistema, korisnička.
        /// </summary>
        private Color darkFrapBlue = Color.FromArgb(0, 75, 145);

        /// <summary>
        /// Kolekcija ID-a grupa podataka iz Revita.
        /// </summary>
        private Dictionary<int, string> revitGroupNames = new Dictionary<int, string>()
        {
            { 1, Strings.uiParamGroupGeneral },
            { 2, Strings.uiParamGroupGeneral },
            { 3, Strings.uiParamGroupElectric },
            { 5, Strings.uiParamGroupElectric },
            { 8, Strings.uiParamGroupMechanical },
            { 12, Strings.uiParamGroupDimensions },
            { 15, Strings.uiParamGroupMechanical }
        };

        /// <summary>
        /// Događaj koji se okida kada se promeni izabrana stavka (porodica, tip za određeni uređaj).
        /// </summary>
        public event EventHandler<DbNodeEventArgs> SelectedItemChanged;

        /// <summary>
        /// Vraća ili postavlja trenutno izabrani objekat (porodica, tip uređaja).
        /// </summary>
        public DbNode SelectedItem
        {
            get
            {
                // Only itemTV_AfterSelect writes this field, and it is null when the selected node
                // has no parameters, for example a family node.
                return selectedItem;
            }

            set
            {
                // value must not be null, and an Id with no matching node leaves the current
                // selection unchanged.
                var node = ITabViewTools.FindNodeForTagId(this.itemTV.Nodes, value.Id);

                if (node != null)
                {
                    // Setting SelectedNode raises AfterSelect, which updates selectedItem and
                    // notifies listeners, so the setter never writes the backing field itself.
                    this.itemTV.SelectedNode = node;
                }
            }
        }

        /// <summary>
        /// Inicijalizuje novu instancu OnyxItemView.
        /// </summary>
        public OnyxItemView()
        {
            InitializeComponent();
            // Runs after InitializeComponent because it overwrites the placeholder texts the
            // designer assigns.
            LoadLocalizedStrings();

            // The designer adds the tab pages in the order picture, description, throughput,
            // efficiency, so index 1 opens the description tab.
            dataTC.SelectedIndex = 1;

            dropDown.Margin = Padding.Empty;
            dropDown.Padding = Padding.Empty;
            // The button's drop-down shows one filter panel at a time, and SetFilterControl swaps
            // it in.
            filterBtn.DropDown = dropDown;

            nameLbl.BackColor = darkFrapBlue;
            nameLbl.ForeColor = Color.White;
            nameLbl.Font = new Font("Tahoma", 9f, FontStyle.Bold);
        }



        public void BeforeInsert()
        {
        }



        /// <summary>
        /// Prikazuje vrednosti parametara izabranog podatka (tipa, stavke). Poziva se pri izboru stavke u stablu. 
        /// </summary>
        /// <param name="item">Podatak (tip) čiji se parametri prikazuju.</param>
        private void DisplayItem(DbNode item)
        {
            // Items without parameters are not displayed, so the previous content stays on screen.
            // In the grouping below, every RevitGroupId must be a key of revitGroupNames or the
            // dictionary lookup throws. Ids that share a label, such as 1 and 2, merge into one
            // group. Parameters tagged "-h" stay out of the grid but still pass through the tag
            // loop.
            if (item.Parameters.Count > 0)
            {
                // deli sve parametre u grupe parametara prema identifikovanom RevitGroupId
                var grouping = item.Parameters.Where(p => !p.Taglist.ContainsKey("-h")).
                    GroupBy((Parameter v) => { return revitGroupNames[v.RevitGroupId]; }).
                    ToDictionary(k => k.Key, k => k.ToList());

                // očisti prethodni prikaz
                paramsDGV.Rows.Clear();
                // The grid, the file list, the description and the picture boxes are cleared, so
                // nothing of the previous type stays beside this one.
                fileLV.Items.Clear();
                descrTB.Text = "";
                pictureBox.Image = null;
                effiPB.Image = null;
                yieldPB.Image = null;

                // Tags are tested in this order, so a parameter carrying both "-dscr" and "-pic"
                // counts only as the description. When several parameters carry the same picture
                // tag, the last one wins.
                foreach (Parameter dp in item.Parameters)
                {
                    // opis tipa
                    if (dp.Taglist.ContainsKey("-dscr"))
                    {
                        descrTB.Text = dp.Value;
                    }
                    else if (dp.Taglist.ContainsKey("-pdf"))
                    {
                        string filename = Path.GetFileName(dp.Value);

                        if (!string.IsNullOrEmpty(filename))
                        {
                            // The list shows only the file name, while Tag keeps the full stored
                            // value that fileLV_DoubleClick opens.
                            fileLV.Items.Add(new ListViewItem(filename, "pdf") { Tag = dp.Value });
                        }
                    }
                    // slika predstavljanja tipa
                    else if (dp.Taglist.ContainsKey("-pic"))
                    {
                        var img = GetImage(dp.Value);

                        if (img != null)
                        {
                            pictureBox.Image = img;
                            // The picture boxes use Zoom sizing, so the top-left pixel is used as
                            // the background to make the empty margins match the image's own edge.
                            pictureBox.BackColor = (pictureBox.Image as Bitmap).GetPixel(0, 0);
                        }
                    }
                    // slika efikasnosti
                    else if (dp.Taglist.ContainsKey("-effi"))
                    {
                        var img = GetImage(dp.Value);

                        if (img != null)
                        {
                            effiPB.Image = img;
                            effiPB.BackColor = (effiPB.Image as Bitmap).GetPixel(0, 0);
                        }
                    }
                    // slika protoka
                    else if (dp.Taglist.ContainsKey("-yield"))
                    {
                        var img = GetImage(dp.Value);

                        if (img != null)
                        {
                            yieldPB.Image = img;
                            yieldPB.BackColor = (yieldPB.Image as Bitmap).GetPixel(0, 0);
                        }
                    }
                }

                // postavi ih u korisnički interfejs
                SetParameterGroup(grouping);

                // naslov: naziv podgrupe i tipa
                var subgroup = DbNode.Find(groupData, (long)item.ParentId);
                // The parent is looked up inside groupData, so LoadData must already have been
                // called with a group that contains item.
                nameLbl.Text = subgroup.Name + " " + item.Name;
            }
        }

        /// <summary>
        /// Postavlja grupisane parametre (stavki, porodica, tipa) u datagridview korisnički interfejs
        /// </summary>
        /// <param name="grouping">Kolekcija grupisanih parametara.</param>
        private void SetParameterGroup(Dictionary<string, List<Parameter>> grouping)
        {
            // podrazumevani stil za parametre tipa "grupa" (groupheader)
            var style = new DataGridViewCellStyle();
            style.BackColor = darkFrapBlue;
            style.ForeColor = Color.White;
            style.Font = new Font("Tahoma", 9f, FontStyle.Bold);

            foreach (var kvp in grouping)
            {
                // red zaglavlja grupe parametara sa stilom
                var param = new DataGridViewRow();
                // A header row has a single cell that holds the group label in white on dark blue,
                // and that group's name and value rows follow it.
                param.Cells.Add(new DataGridViewTextBoxCell());
                param.DefaultCellStyle = style;
                param.Cells[0].Value = kvp.Key;
                paramsDGV.Rows.Add(param);

                // u koloni "Naziv" je Name u koloni "Vrednost" Value            
                foreach (var p in kvp.Value)
                {
                    // A row built from an object array puts the name in paramCol and the value in
                    // valueCol.
                    paramsDGV.Rows.Add(new object[] { p.Name, p.Value });
                }
            }
        }

        /// <summary>
        /// Postavlja filter korisnički interfejs u dropDown dugme.
        /// </summary>
        /// <param name="subgroup">Izabrana podgrupa podataka koja treba da se prikaže</param>
        private void SetFilterControl(DbNode subgroup)
        {
            ToolStripControlHost strip;
            // Each subgroup keeps its own panel, so choices made in it persist when the user
            // switches to another group and comes back.
            if (filterUIcache.ContainsKey(subgroup))
            {
                strip = filterUIcache[subgroup];
            }
            else
            {
                // napravi filter panel za podgrupu
                var panel = new FilterPanel();
                panel.AddFilters(GetFilters(subgroup));
                strip = new ToolStripControlHost(panel);
                // The handler is subscribed once, when the panel is created, so reusing a cached
                // panel never adds a second handler.
                panel.FilterChanged += FilterItemChanged;
                strip.Padding = Padding.Empty;
                strip.Margin = Padding.Empty;
                filterUIcache[subgroup] = strip;
            }

            // primeni izgled
            dropDown.Items.Clear();
            // Only the current group's panel is shown in the drop-down.
            dropDown.Items.Add(strip);
        }

        /// <summary>
        /// Događaj promene filtera.
        /// </summary>
        /// <param name="sender">Sender je FilterPanel</param>
        /// <param name="e"></param>
        private void FilterItemChanged(object sender, FilterChangedEventArgs e)
        {
            // This is a reverse lookup that finds the group whose cached host wraps the panel that
            // raised the event.
            var targetGroup = filterUIcache.FirstOrDefault(v => v.Value.Control == (sender as FilterPanel)).Key;

            // zapamti vrednost filtera za grupu kojoj panel pripada
            if (activeFilters.ContainsKey(targetGroup))
            {
                if (activeFilters[targetGroup] != null)
                {
                    // Later changes overwrite the value for that filter name, so the dictionary
                    // holds one current value per filter, for example {"Power": "5kW", "Voltage":
                    // ""}.
                    activeFilters[targetGroup][e.Filter] = e.Value;
                }
            }
            else
            {
                activeFilters[targetGroup] = new Dictionary<string, string>() { { e.Filter, e.Value } };
            }

            // ponovo postavi stavke uz primenjen filter
            SetItems(targetGroup);
        }

        /// <summary>
        /// Vraća sve filtere za stavke izabrane podgrupe
        /// </summary>
        /// <param name="subgroup"> Podgrupa podataka čiji se filter postavlja.</param>
        /// <returns></returns>
        private Dictionary<string, List<string>> GetFilters(DbNode subgroup)
        {
            // Collects every leaf under all subgroups, keeps the parameters tagged "-filter", and
            // maps each parameter name to its distinct values. For example, leaves with Power 3kW,
            // 5kW and 3kW give {"Power": ["3kW", "5kW"]}.
            return subgroup.Subgroups.SelectMany(g => DbNode.FindLeafs(g)).
                SelectMany(pp => pp.Parameters).Where(tt => tt.Taglist.ContainsKey("-filter")).
                GroupBy(k => k.Name).ToDictionary(k => k.Key, k => k.Select(v => v.Value).
                Distinct().ToList());
        }

        /// <summary>
        /// Ukoliko je filter setovan, proverava da li parametri zadovoljavaju filter.
        /// </summary>
        /// <param name="item">Stavka koja se proverava.</param>
        /// <param name="group">Grupa u kojoj je stavka smeštena.</param>
        /// <returns></returns>
        private bool IsItemFiltered(DbNode item, DbNode group)
        {
            // Ako postoji aktivan filter za izabranu grupu
            if (activeFilters.ContainsKey(group))
            {
                var filter = activeFilters[group];

                if (filter != null)
                {
                    // isFiltered becomes true as soon as one filtered parameter differs from its
                    // chosen value, and a true result keeps the item out of the tree.
                    bool isFiltered = false;
                    foreach (var param in item.Parameters)
                    {
                        // An empty filter value places no restriction on that parameter, so it is
                        // skipped. With filter {"Power": "5kW"}, an item with Power "3kW" returns
                        // true and is hidden, while Power "5kW" or no Power parameter returns
                        // false.
                        if (!string.IsNullOrEmpty(param.Name) && filter.ContainsKey(param.Name)
                            && !string.IsNullOrEmpty(filter[param.Name]))
                        {
                            isFiltered |= filter[param.Name] != param.Value;
                        }
                    }
                    return isFiltered;
                }
                else
                {
                    return false;
                }
            }

            // When no filter is set for this group, every item is shown.
            return false;
        }

        /// <summary>
        /// Učitava sliku iz fajla i čuva je u kešu radi brzine.
        /// </summary>
        /// <param name="file"></param>
        /// <returns></returns>
        private Image GetImage(string file)
        {
            if (string.IsNullOrEmpty(file))
            {
                return null;
            }

            // Cache keys are the stored relative names, not full paths.
            if (picCache.ContainsKey(file))
            {
                return picCache[file];
            }

            // Relative names are resolved against IxberiaApplication.FilesDirectory.
            string fn = Path.Combine(IxberiaApplication.FilesDirectory, file);

            if (File.Exists(fn))
            {
                var src = Image.FromFile(fn);
                // Image.FromFile keeps the file open for the life of that image, so the clone is
                // what gets cached and returned.
                var copy = (Image)(src.Clone());
                src.Dispose();  // copy ostaje na snazi, a fajl može da se ostavi

                picCache[file] = copy;
                return copy;
            }
            else
            {
                // A missing file is logged on every call and never cached, so a later call checks
                // the disk again.
                EventLog.Message(string.Format(Strings.uiDownloadError, file),
                        MessageType.Error);

                return null;
            }
        }



        /// <summary>
        /// Učitava podatke za grupu, poziva se kada se izabere grana stabla koja to predstavlja.
        /// </summary>
        /// <param name="group">Grana stabla koja predstavlja grupu porodica.</param>
        public void LoadData(DbNode group)
        {
            // Must be stored before SetItems runs, because DisplayItem resolves the type's parent
            // inside groupData.
            groupData = group;
            SetFilterControl(group);

            var leafs = group.FindLeafs();

            // The group must contain at least one leaf, since First throws on an empty sequence.
            // The column headings come from this first leaf only.
            var first = leafs.First();

            // nazivi parametara označenih za prikaz u tabeli
            var cols = first.Parameters.Where(t => t.Taglist.ContainsKey("-table")).
                Select(m => m.Name).ToList();

            // prve dve kolone su porodica i tip
            cols.Insert(0, Strings.uiType);
            // After both inserts the list starts with the family label, then the type label, then
            // the "-table" parameter names in the first leaf's order.
            cols.Insert(0, Strings.uiFamily);


            // napravi redove tabele za sve stavke
            var items = new List<DataGridViewRow>();

            // Leaves without parameters get no row.
            foreach (var leaf in leafs)
            {
                if (leaf.Parameters.Count > 0)
                {
                    var row = new DataGridViewRow();

                    // The first cell holds the name of the leaf's parent, and the second holds the
                    // leaf's own name.
                    var subgroup = DbNode.Find(group, (long)leaf.ParentId);
                    row.Cells.Add(new DataGridViewTextBoxCell() { Value = subgroup.Name });
                    row.Cells.Add(new DataGridViewTextBoxCell() { Value = leaf.Name });

                    foreach (var param in leaf.Parameters)
                    {
                        // Cells follow each leaf's own parameter order, so values line up under
                        // the headings only when every leaf lists its "-table" parameters in the
                        // same order as the first leaf.
                        if (param.Taglist.ContainsKey("-table"))
                        {
                            row.Cells.Add(new DataGridViewTextBoxCell() { Value = param.Value });
                        }
                    }

                    items.Add(row);
                }
            }

            // kada se dodaju redovi kolone moraju biti spremne
            // The rows of a group loaded before are dropped first.
            listDGV.Rows.Clear();
            if (items.Count > 0)
            {
                // Headings are set up to the smaller of the grid's designer column count and the
                // number of names. Extra names get no column, and extra columns keep their
                // designer heading.
                for (int i = 0; i < listDGV.ColumnCount && i < cols.Count; i++)
                {
                    listDGV.Columns[i].HeaderText = cols[i];
                }

                listDGV.Rows.AddRange(items.ToArray());
            }

            // The tree is built last, after this group's filter panel exists and is registered in
            // filterUIcache.
            SetItems(group);
        }

        /// <summary>
        /// Postavlja stavke u stablo.
        /// </summary>
        /// <param name="group">Grupa.</param>
        private void SetItems(DbNode group)
        {
            // The tree is rebuilt from scratch on every call, both on load and after every filter
            // change.
            itemTV.Nodes.Clear();

            // svaka stavka se filtrira prema filteru (ako ga ima)
            foreach (var t in group.Subgroups[0].Subgroups)
            {
                // Top nodes are the children of the group's first subgroup, and their children
                // become the type nodes. Every node's Tag holds its DbNode, which
                // itemTV_AfterSelect relies on.
                var node = new TreeNode(t.Name);
                node.Tag = t;

                foreach (var sg in t.Subgroups)
                {
                    // Only type nodes are filtered, so a family node stays even when all of its
                    // types are hidden.
                    if (!IsItemFiltered(sg, group))
                    {
                        var n = new TreeNode(sg.Name);
                        n.Tag = sg;
                        node.Nodes.Add(n);
                    }
                }

                itemTV.Nodes.Add(node);
            }

            // Postavi u željeno stanje stabla
            itemTV.ExpandAll();

            if (itemTV.Nodes.Count > 0)
            {
                // Follows first children until it reaches a node with none, normally the first
                // visible type. If the first family has no visible types, it stops on that family
                // node.
                TreeNode tn = itemTV.Nodes[0];

                // dosegni prvi podatak
                while (tn.Nodes.Count > 0)
                {
                    tn = tn.Nodes[0];
                }

                // Raises AfterSelect, which also calls DisplayItem, sets selectedItem and fires
                // SelectedItemChanged.
                this.itemTV.SelectedNode = tn;

                // DisplayItem does nothing for a node without parameters, such as a family node
                // left with no visible types.
                this.DisplayItem(itemTV.SelectedNode.Tag as DbNode);
            }
        }

        /// <summary>
        /// Postavlja ikone za prikaz fajlova pridruženih parametrima.
        /// </summary>
        /// <param name="list">ImageList sa ikonama za svaki tip fajla.</param>
        public void SetImageList(ImageList list)
        {
            // Files are added under the image key "pdf", so this list needs an image with that key
            // for the icon to show.
            fileLV.LargeImageList = list;
        }

        /// <summary>
        /// Učitava lokalizovane stringove u uređene elemente UI-a.
        /// </summary>
        private void LoadLocalizedStrings()
        {
            this.yieldTP.Text = Strings.uiOnyxViewThroughput;
            this.effiTP.Text = Strings.uiOnyxViewEfficiency;
            this.fotoTP.Text = Strings.uiItemViewPicture;
            this.descrTP.Text = Strings.uiItemViewDescription;

            this.familyBox.Text = Strings.uiViewFamilies;
            this.paramsBox.Text = Strings.uiViewParameters;
            this.detailsBox.Text = Strings.uiViewDetails;
            this.filterBtn.Text = Strings.guiFilterBtn;
        }

        /// <summary>
        /// Događaj  - Izabrana je stavka (tip od skupa tipova)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void itemTV_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // The cast holds for every node built by SetItems, because each one carries its DbNode
            // in Tag.
            var item = (DbNode)e.Node.Tag;

            if (item.Parameters != null && item.Parameters.Count > 0)
            {
                DisplayItem(item);
                this.selectedItem = item;
            }
            else
            {
                this.selectedItem = null;
            }

            // Fires on every selection, with a null item when the selected node has no parameters.
            if (SelectedItemChanged != null)
            {
                SelectedItemChanged.Invoke(this, new DbNodeEventArgs(this.selectedItem));
            }
        }

        /// <summary>
        /// Događaj - klik na ćeliju parametara.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void paramsDGV_CellClick(object sender, DataGridViewCellEventArgs e)
        {
        }
        /// <summary>
        /// Događaj - dabl klik na fajl pridružen parametrima
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fileLV_DoubleClick(object sender, EventArgs e)
        {
            if (fileLV.SelectedItems.Count == 1)
            {
                // Opens the stored value, found in the files folder, through the shell, so the
                // program associated with that file type handles it. Only a single selection
                // triggers this.
                System.Diagnostics.Process.Start(Path.Combine(IxberiaApplication.FilesDirectory, fileLV.SelectedItems[0].Tag as string));
            }
        }

        /// <summary>
        /// Događaj: klik na TV pređi u prikaz "per specifičnog tipa"
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void itemTV_Click(object sender, EventArgs e)
        {
            listDGV.Visible = false;
            // Switches from the overview table, which is visible at start, to the per-type tabs,
            // which the designer hides.
            dataTC.Visible = true;
        }
    }
}
