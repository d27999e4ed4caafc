/*
 * Browses a hierarchical product catalog: a combo box lists the subgroups of the loaded group, a
 * tree shows three nesting levels under the chosen subgroup, and selecting a leaf fills the
 * parameter grid, description, pictures and document list. Choosing a subgroup first computes
 * tagged calculated values, then installs that subgroup's cached filter panel, then rebuilds the
 * tree. Filter edits are stored per subgroup and trigger a rebuild that hides non-matching items.
 * Items under a root tagged as customizable can be cloned, edited in a dialog and added to both
 * the data and the tree.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Ixberia.Core;

namespace Ixberia.AddIn.UI
{
    public class FanItemView : UserControl, ITabView
    {
        private IContainer components = null;
        private DbNode groupData;
        /// <summary>
        /// Catalog node currently shown; set by tree selection and by the automatic pick in
        /// LoadSubgroup, null when a non-item node is selected.
        /// </summary>
        private DbNode selectedItem;
        /// <summary>
        /// Images keyed by the exact path string, so a file is read from disk once per distinct
        /// path for the life of the control.
        /// </summary>
        private Dictionary<string, Image> picCache = new Dictionary<string, Image>();
        private TabControl dataTC;
        private TextBox descrTB;
        private DataGridView paramsDGV;
        private ComboBox subpackageCB;
        private TreeView itemTV;
        private ListView fileLV;
        private TabPage fotoTP;
        private DataGridViewTextBoxColumn paramCol;
        private DataGridViewTextBoxColumn valueCol;
        private PictureBox photoPB;
        private TabPage descrTP;
        /// <summary>
        /// Tree node matching selectedItem; addItemBtn_Click uses its Parent as the place for a new
        /// custom item.
        /// </summary>
        private TreeNode activeNode;
        private Button addItemBtn;
        private ToolStrip toolStrip;
        /// <summary>
        /// One filter panel host per combo-box subgroup, so switching back to a subgroup restores
        /// its panel with the user's earlier choices.
        /// </summary>
        private Dictionary<DbNode, ToolStripControlHost> filterUIcache = new Dictionary<DbNode, ToolStripControlHost>();
        /// <summary>
        /// Single drop-down shared by all subgroups; SetFilterControl swaps its one item.
        /// </summary>
        private ToolStripDropDown dropDown = new ToolStripDropDown();
        private ToolStripDropDownButton filterBtn;
        /// <summary>
        /// Filter name to chosen value, kept per combo-box subgroup; an empty value means that
        /// filter does not restrict.
        /// </summary>
        private Dictionary<DbNode, Dictionary<string, string>> activeFilters = new Dictionary<DbNode, Dictionary<string, string>>();
        private GroupBox detailsBox;
        private GroupBox familyBox;
        private GroupBox paramsBox;
        private TableLayoutPanel tableLayoutPanel1;
        /// <summary>
        /// Value of the root node's "-customizable" tag, handed to the custom item dialog as its
        /// name template.
        /// </summary>
        private string customItemTemplate;

        private Dictionary<string, int> iconIndices = new Dictionary<string, int> { 
            {".pdf", 0}, 
            {".dwg", 1}, 
            {".png", 2} };

        /// <summary>
        /// Maps a parameter's Revit group id to the section label in the grid; ids sharing a label
        /// are merged into one section by the GroupBy in DisplayItem.
        /// </summary>
        private Dictionary<int, string> revitGroupNames = new Dictionary<int, string>
        {
            { 1, Strings.uiParamGroupGeneral },
            { 2, Strings.uiParamGroupGeneral },
            { 3, Strings.uiParamGroupElectric },
            { 5, Strings.uiParamGroupElectric },
            { 8, Strings.uiParamGroupMechanical },
            { 12, Strings.uiParamGroupDimensions },
            { 15, Strings.uiParamGroupMechanical }
        };
        private TabPage assemblyTP;
        private TableLayoutPanel tableLayoutPanel2;
        private ImageView assemblyIV;
        private TabPage dropTP;
        private PictureBox dropPB;

        /// <summary>
        /// Maps a "-calc" tag value to the routine that fills that parameter; the routine is static
        /// because a field initializer cannot reference instance methods. The same table is given
        /// to the custom item dialog.
        /// </summary>
        private Dictionary<string, Action<Parameter, DbNode>> actionTags = new Dictionary<string, Action<Parameter, DbNode>>
            {
                { "uiEffectiveSurfaceV330", SetV330Surface }
            };


        public FanItemView()
        {
            InitializeComponent();
            LoadLocalizedStrings();
            // Index 1 is fotoTP, the second page added in InitializeComponent, so the picture tab
            // opens first.
            dataTC.SelectedIndex = 1;
            dropDown.Margin = Padding.Empty;
            dropDown.Padding = Padding.Empty;
            filterBtn.DropDown = dropDown;
        }

        private void LoadLocalizedStrings()
        {
            assemblyTP.Text = Strings.uiAssemblyDiagram;
            fotoTP.Text = Strings.uiItemViewPicture;
            descrTP.Text = Strings.uiItemViewDescription;
            dropTP.Text = Strings.uiCharacteristics;
            familyBox.Text = Strings.uiViewFamilies;
            paramsBox.Text = Strings.uiViewParameters;
            detailsBox.Text = Strings.uiViewDetails;
            addItemBtn.Text = Strings.uiAddItem;
            filterBtn.Text = Strings.guiFilterBtn;
        }

        /// <summary>
        /// Reuses or builds the filter panel for a subgroup; a new panel is seeded from GetFilters
        /// and wired to FilterItemChanged before being cached.
        /// </summary>
        private void SetFilterControl(DbNode subgroup)
        {
            ToolStripControlHost control;

            if (filterUIcache.ContainsKey(subgroup))
            {
                control = filterUIcache[subgroup];
            }
            else
            {
                FilterPanel fp = new FilterPanel();
                fp.AddFilters(GetFilters(subgroup));
                control = new ToolStripControlHost(fp);
                fp.FilterChanged += FilterItemChanged;
                control.Padding = Padding.Empty;
                control.Margin = Padding.Empty;
                filterUIcache[subgroup] = control;
            }


            // Clearing first keeps exactly one panel in the drop-down.
            dropDown.Items.Clear();
            dropDown.Items.Add(control);

        }


        /// <summary>
        /// Raised only from itemTV_AfterSelect, with a null node when a non-item tree node is
        /// picked.
        /// </summary>
        public event EventHandler<DbNodeEventArgs> SelectedItemChanged;

        public DbNode SelectedItem
        {
            get { return selectedItem; }
        }


        private Image GetImage(string file)
        {
            if (picCache.ContainsKey(file))
            {
                return picCache[file];
            }
            else
            {
                using (var fs = new FileStream(file, FileMode.Open, FileAccess.Read))
                using (var loaded = Image.FromStream(fs))
                {
                    // A copy, because an image read from a stream needs that stream open.
                    var img = new Bitmap(loaded);
                    picCache[file] = img;
                    return img;
                }

            }
        }

        /// <summary>
        /// Setting SelectedIndex to 0 raises subpackageCB_SelectedIndexChanged, which runs the
        /// whole calculate, filter and load chain for the first subgroup; the combo box holds only
        /// this group's subgroups.
        /// </summary>
        public void LoadData(DbNode group)
        {
            groupData = group;
            subpackageCB.DisplayMember = "Name";
            subpackageCB.Items.Clear();
            subpackageCB.Items.AddRange(group.Subgroups.ToArray());

            if (subpackageCB.Items.Count > 0)
            {
                subpackageCB.SelectedIndex = 0;
            }
        }
        public void SetImageList(ImageList list)
        {
            fileLV.LargeImageList = list;
        }
        public void BeforeInsert() { }
        /// <summary>
        /// Nothing is shown unless the item has parameters. Each parameter must have a RevitGroupId
        /// that is a key of revitGroupNames, since the lookup uses the indexer.
        /// </summary>
        private void DisplayItem(DbNode item)
        {
            if (item.Parameters.Count > 0)
            {
              // Parameters tagged "-h" are left out of the grid but still go through the tag loop
              // below.
              var grouping = item.Parameters.Where(p => !p.Taglist.ContainsKey("-h"))
                    .GroupBy(v => revitGroupNames[v.RevitGroupId])
                    .ToDictionary(k => k.Key, k => k.ToList());

                // The description and pictures of the previous item are cleared too.
                paramsDGV.Rows.Clear();
                fileLV.Items.Clear();
                descrTB.Text = "";
                photoPB.Image = null;
                assemblyIV.Images = null;
                dropPB.Image = null;
                foreach (var p in item.Parameters)
                {

                    // The else-if chain means a parameter acts on its first matching tag only.
                    if (p.Taglist.ContainsKey("-dscr"))
                    {
                        descrTB.Text = p.Value;
                    }
                    else if (p.Taglist.ContainsKey("-pdf"))
                    {
                        // The value holds semicolon-separated paths; a segment with no file name,
                        // such as after a trailing ';', is skipped. The full path is kept in Tag
                        // for fileLV_DoubleClick, and "pdf" is an image key in the list set by
                        // SetImageList.
                        foreach (var s in p.Value.Split(';'))
                        {
                            string name = Path.GetFileName(s);
                            if (!String.IsNullOrEmpty(name))
                            {
                                fileLV.Items.Add(new ListViewItem(name, "pdf") { Tag = s });
                            }
                        }
                    }
                    else if (p.Taglist.ContainsKey("-pic"))
                    {
                        photoPB.Image = GetImage(p.Value);
                        // Using the picture's top-left pixel as background makes the Zoom
                        // letterbox margins match the image edge.
                        photoPB.BackColor = (photoPB.Image as Bitmap).GetPixel(0, 0);
                    }
                    else if (p.Taglist.ContainsKey("-mount"))
                    {
                        // Semicolon-separated drawing paths become the pages of the assembly
                        // viewer, in listed order.
                        List<Image> list = new List<Image>();
                        foreach (var s in p.Value.Split(';'))
                        {
                            list.Add(GetImage(s));
                        }
                        assemblyIV.Images = list;
                    } else if (p.Taglist.ContainsKey("-pdrop"))
                    {
                        dropPB.Image = GetImage(p.Value);
                        dropPB.BackColor = (dropPB.Image as Bitmap).GetPixel(0, 0);
                    }
                }

                SetParameterGroup(grouping);
            }

        }

        /// <summary>
        /// Renames the parameter and moves it to group 8, then sets its value from the node's
        /// "-width" and "-height" parameters; if either fails to parse, the old value is kept.
        /// </summary>
        private static void SetV330Surface(Parameter p, DbNode node)
        {
            p.Name = Strings.uiEffectiveSurface;
            p.RevitGroupId = 8; //Mechanical Revi Group Id

            double width;
            if (Double.TryParse(node.Parameters.Find(pp => pp.Taglist.ContainsKey("-width")).Value, out width))
            {
                double height;
                if (Double.TryParse(node.Parameters.Find(pp => pp.Taglist.ContainsKey("-height")).Value, out height))
                {
                    p.Value = Tools.GetFlapEffectiveArea(width, height).ToString();
                }
            }
        }

        private void SetParamValue(Parameter p, DbNode nodeData)
        {
            // Only called for parameters that carry "-calc"; a tag value with no entry in
            // actionTags leaves the parameter unchanged.
            string val = p.Taglist["-calc"];
            if (actionTags.ContainsKey(val))
            {
                actionTags[val](p, nodeData);
            }
        }

        private void SetNodeCalculatedParams(DbNode node)
        {
            foreach (var item in node.Parameters)
            {
                if (item.Taglist.ContainsKey("-calc"))
                {
                    SetParamValue(item, node);
                }
            }
        }

        /// <summary>
        /// Walks exactly three levels down, the same depth at which LoadSubgroup places selectable
        /// items.
        /// </summary>
        private void SetGroupCalculatedParams(DbNode group)
        {
            foreach (var item in group.Subgroups)
            {
                foreach (var item2 in item.Subgroups)
                {
                    foreach (var item3 in item2.Subgroups)
                    {
                        SetNodeCalculatedParams(item3);
                    }
                }
            }
        }

        private void SetParameterGroup(Dictionary<string, List<Parameter>> grouping)
        {
            // Each section starts with a one-cell bold header row on ButtonFace, followed by
            // two-cell name/value rows.
            DataGridViewCellStyle groupStyle = new DataGridViewCellStyle();
            groupStyle.BackColor = SystemColors.ButtonFace;
            groupStyle.Font = new Font(paramsDGV.Font, FontStyle.Bold);
            foreach (KeyValuePair<string, List<Parameter>> entry in grouping)
            {
                var row = new DataGridViewRow();
                row.Cells.Add(new DataGridViewTextBoxCell());
                row.DefaultCellStyle = groupStyle;
                row.Cells[0].Value = entry.Key;
                paramsDGV.Rows.Add(row);
                foreach (var param in entry.Value)
                {
                    paramsDGV.Rows.Add(param.Name, param.Value);
                }
            }
        }

        private void itemTV_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Only nodes whose data has parameters count as items; group and family nodes clear
            // the selection and disable adding.
            DbNode item = (DbNode)e.Node.Tag;
            if (item.Parameters != null && item.Parameters.Count > 0)
            {
                DisplayItem(item);
                selectedItem = item;
                activeNode = e.Node;
                TreeNode rootNode =  e.Node;
                // Climbs to the top tree node, whose data carries the "-customizable" tag for all
                // items below it.
                for (;rootNode.Parent != null; rootNode = rootNode.Parent);
                DbNode root = (DbNode)rootNode.Tag;
                if (root.Taglist.ContainsKey("-customizable"))
                {
                    addItemBtn.Enabled = true;
                    customItemTemplate = root.Taglist["-customizable"];
                } else
                {
                    addItemBtn.Enabled = false;
                }
                
            }
            else
            {
                selectedItem = null;
                activeNode = null;
                addItemBtn.Enabled = false;
            }
            SelectedItemChanged?.Invoke(this, new DbNodeEventArgs(selectedItem));
        }

        private void subpackageCB_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (subpackageCB.SelectedItem != null)
            {
                var subgroup = subpackageCB.SelectedItem as DbNode;
                // Calculated values are filled before the filter panel and tree are built, since
                // both read parameter values.
                SetGroupCalculatedParams(subgroup);
                SetFilterControl(subgroup);
                LoadSubgroup(subgroup);
            }
        }

        private void FilterItemChanged(object sender, FilterChangedEventArgs e)
        {
            FilterPanel fp = sender as FilterPanel;
            // Finds which subgroup owns the panel that raised the event by matching the cached
            // host's control.
            var subgroup = filterUIcache.Where(v => v.Value.Control == fp).FirstOrDefault().Key;
            if (activeFilters.ContainsKey(subgroup))
            {
                if (activeFilters[subgroup] != null)
                {
                    // Later changes update one key in the existing dictionary; the first change
                    // for a subgroup creates it.
                    activeFilters[subgroup][e.Filter] = e.Value;
                }
            }
            else
            {
                activeFilters[subgroup] = new Dictionary<string, string> { { e.Filter, e.Value } };
            }

            LoadSubgroup(subgroup);
        }

        /// <summary>
        /// Returns true to hide the item when any named parameter that has a non-empty filter value
        /// differs from it. Example: filter {"Diameter": "250"} hides an item with Diameter "200"
        /// and keeps one with "250"; a filter set to "" hides nothing.
        /// </summary>
        private bool IsItemFiltered(DbNode item, DbNode group)
        {
            if (activeFilters.ContainsKey(group))
            {
                var activeFilter = activeFilters[group];
                if (activeFilter != null)
                {
                    bool checkResult = false;
                    foreach (var p in item.Parameters)
                    {
                        if (!String.IsNullOrEmpty(p.Name))
                        {
                            if ((activeFilter.ContainsKey(p.Name)) && (!String.IsNullOrEmpty(activeFilter[p.Name])))
                            {
                                checkResult |= activeFilter[p.Name] != p.Value;
                            }
                        }
                    }
                    return checkResult;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

       

        /// <summary>
        /// Any parameter tagged "-exclude" hides the item regardless of filters.
        /// </summary>
        private bool IsItemExcluded(DbNode item)
        {
            foreach (var p in item.Parameters)
            {
                if (p.Taglist.ContainsKey("-exclude"))
                {
                    return true;
                }
            }
            return false;
        }

        private void LoadSubgroup(DbNode subgroup)
        {
            // The tree is rebuilt from scratch, so selection and expansion state are lost on every
            // filter change.
            itemTV.Nodes.Clear();

            foreach (var group in subgroup.Subgroups)
            {
                TreeNode groupNode = new TreeNode(group.Name);
                groupNode.Tag = group;
                foreach (var subgroup1 in group.Subgroups)
                {
                    TreeNode item1 = new TreeNode(subgroup1.Name);
                    item1.Tag = subgroup1;
                    foreach (var subgroup2 in subgroup1.Subgroups)
                    {
                        // Filters are looked up under the combo-box subgroup, the same key
                        // FilterItemChanged stores them under.
                        if (!IsItemFiltered(subgroup2, subgroup) && !IsItemExcluded(subgroup2))
                        {
                            TreeNode item2 = new TreeNode(subgroup2.Name);
                            item2.Tag = subgroup2;
                            item1.Nodes.Add(item2);
                        }
                    }
                    // Family nodes are added even when every item below them is hidden.
                    groupNode.Nodes.Add(item1);
                }

                itemTV.Nodes.Add(groupNode);
                groupNode.Expand();
            }

            if (itemTV.Nodes.Count > 0)
            {
                // Follows first children down to the deepest node and selects it in the tree:
                // AfterSelect then shows an item with its add button state, or clears the
                // selection for any other node, and raises SelectedItemChanged either way.
                TreeNode node = itemTV.Nodes[0];
                while (node.Nodes.Count > 0)
                {
                    node = node.Nodes[0];
                }

                itemTV.SelectedNode = node;
                itemTV.Focus();
            }
        }

        private Dictionary<string, List<string>> GetFilters(DbNode subgroup)
        {
            // Gathers "-filter" parameters from all leaves and lists each name's distinct values.
            // Example: leaves with Diameter 200, 250, 200 give {"Diameter": ["200", "250"]}.
            var result = subgroup.Subgroups.SelectMany(g => DbNode.FindLeafs(g))
                .SelectMany(pp => pp.Parameters)
                .Where(tt => tt.Taglist.ContainsKey("-filter"))
                .GroupBy(k => k.Name)
                .ToDictionary(k => k.Key, k => k.Select(v => v.Value).Distinct().ToList());

            return result;

        }

        /// <summary>
        /// Copies Id, GroupId, ParentId and a per-parameter clone of Parameters; the new Id is the
        /// source Id plus 10000000.
        /// </summary>
        private DbNode Clone(DbNode node)
        {
            DbNode result = new DbNode();
            result.Id = node.Id + 10000000;
            result.GroupId = node.GroupId;
            result.ParentId = node.ParentId;
            result.Parameters = new List<Parameter>();
            foreach (var item in node.Parameters)
            {
                result.Parameters.Add(item.Clone());
            }

            return result;
        }


        private void addItemBtn_Click(object sender, EventArgs e)
        {
            DbNode item = selectedItem;
            if (item.Parameters != null && item.Parameters.Count > 0)
            {
                // Adding needs at least one parameter tagged "-custom" on the selected item.
                if (item.Parameters.Any(t => t.Taglist.ContainsKey("-custom")))
                {
                    DbNode clone = Clone(item);
                    clone.Tags += "-custom";
                    TreeNode parent = activeNode.Parent;
                    DbNode parentNode = (DbNode)parent.Tag;
                    CustomFanItemDlg dlg = new CustomFanItemDlg();
                    dlg.Text = Strings.uiAddItem;
                    dlg.Actions = actionTags;
                    dlg.NameTemplate = customItemTemplate;
                    if (dlg.Show(clone) == DialogResult.OK)
                    {
                        // The new node goes into the parent's data as well as the tree, so it
                        // survives later LoadSubgroup rebuilds; selecting it raises AfterSelect,
                        // which displays it.
                        parentNode.Subgroups.Add(dlg.NodeData);
                        TreeNode node = new TreeNode(dlg.NodeData.Name);
                        node.Tag = dlg.NodeData;
                        parent.Nodes.Add(node);
                        itemTV.SelectedNode = node;
                        itemTV.Focus();
                    }
                }
            }
        }

        private void fileLV_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void fileLV_DoubleClick(object sender, EventArgs e)
        {
            // Opens the stored full path with its default shell application.
            if (fileLV.SelectedItems.Count == 1)
            {
                System.Diagnostics.Process.Start(fileLV.SelectedItems[0].Tag as string);
            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Three columns at 33, 40 and 27 percent hold parameters on the left, details with the
        /// file list beneath on the center, and families on the right.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FanItemView));
            this.familyBox = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.itemTV = new System.Windows.Forms.TreeView();
            this.subpackageCB = new System.Windows.Forms.ComboBox();
            this.addItemBtn = new System.Windows.Forms.Button();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.filterBtn = new System.Windows.Forms.ToolStripDropDownButton();
            this.paramsBox = new System.Windows.Forms.GroupBox();
            this.paramsDGV = new System.Windows.Forms.DataGridView();
            this.paramCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.valueCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.detailsBox = new System.Windows.Forms.GroupBox();
            this.dataTC = new System.Windows.Forms.TabControl();
            this.descrTP = new System.Windows.Forms.TabPage();
            this.descrTB = new System.Windows.Forms.TextBox();
            this.fotoTP = new System.Windows.Forms.TabPage();
            this.photoPB = new System.Windows.Forms.PictureBox();
            this.assemblyTP = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.fileLV = new System.Windows.Forms.ListView();
            this.assemblyIV = new Ixberia.AddIn.UI.ImageView();
            this.dropTP = new System.Windows.Forms.TabPage();
            this.dropPB = new System.Windows.Forms.PictureBox();
            this.familyBox.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.toolStrip.SuspendLayout();
            this.paramsBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.paramsDGV)).BeginInit();
            this.detailsBox.SuspendLayout();
            this.dataTC.SuspendLayout();
            this.descrTP.SuspendLayout();
            this.fotoTP.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.photoPB)).BeginInit();
            this.assemblyTP.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.dropTP.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dropPB)).BeginInit();
            this.SuspendLayout();
            // 
            // familyBox
            // 
            this.familyBox.Controls.Add(this.tableLayoutPanel2);
            this.familyBox.Controls.Add(this.toolStrip);
            this.familyBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.familyBox.Location = new System.Drawing.Point(782, 3);
            this.familyBox.Name = "familyBox";
            this.familyBox.Padding = new System.Windows.Forms.Padding(6);
            this.tableLayoutPanel1.SetRowSpan(this.familyBox, 4);
            this.familyBox.Size = new System.Drawing.Size(283, 474);
            this.familyBox.TabIndex = 0;
            this.familyBox.TabStop = false;
            this.familyBox.Text = "Families";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.itemTV, 0, 3);
            this.tableLayoutPanel2.Controls.Add(this.subpackageCB, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.addItemBtn, 0, 4);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(6, 44);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 5;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 3F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(271, 424);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // itemTV
            // 
            this.itemTV.Dock = System.Windows.Forms.DockStyle.Fill;
            this.itemTV.Location = new System.Drawing.Point(3, 33);
            this.itemTV.Name = "itemTV";
            this.itemTV.Size = new System.Drawing.Size(265, 356);
            this.itemTV.TabIndex = 1;
            this.itemTV.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.itemTV_AfterSelect);
            // 
            // subpackageCB
            // 
            this.subpackageCB.Dock = System.Windows.Forms.DockStyle.Fill;
            this.subpackageCB.FormattingEnabled = true;
            this.subpackageCB.Location = new System.Drawing.Point(3, 3);
            this.subpackageCB.Name = "subpackageCB";
            this.subpackageCB.Size = new System.Drawing.Size(265, 21);
            this.subpackageCB.TabIndex = 5;
            this.subpackageCB.SelectedIndexChanged += new System.EventHandler(this.subpackageCB_SelectedIndexChanged);
            // 
            // addItemBtn
            // 
            this.addItemBtn.AutoSize = true;
            this.addItemBtn.Enabled = false;
            this.addItemBtn.Location = new System.Drawing.Point(3, 395);
            this.addItemBtn.Name = "addItemBtn";
            this.addItemBtn.Size = new System.Drawing.Size(75, 23);
            this.addItemBtn.TabIndex = 6;
            this.addItemBtn.Text = "button1";
            this.addItemBtn.UseVisualStyleBackColor = true;
            this.addItemBtn.Click += new System.EventHandler(this.addItemBtn_Click);
            // 
            // toolStrip
            // 
            this.toolStrip.BackColor = System.Drawing.Color.White;
            this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.filterBtn});
            this.toolStrip.Location = new System.Drawing.Point(6, 19);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStrip.Size = new System.Drawing.Size(271, 25);
            this.toolStrip.TabIndex = 0;
            this.toolStrip.Text = "toolStrip1";
            // 
            // filterBtn
            // 
            this.filterBtn.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.filterBtn.BackColor = System.Drawing.Color.White;
            this.filterBtn.Image = global::Ixberia.AddIn.Properties.Resources.filter;
            this.filterBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.filterBtn.Name = "filterBtn";
            this.filterBtn.Size = new System.Drawing.Size(180, 22);
            this.filterBtn.Text = "toolStripDropDownButton1";
            this.filterBtn.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            // 
            // paramsBox
            // 
            this.paramsBox.Controls.Add(this.paramsDGV);
            this.paramsBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.paramsBox.Location = new System.Drawing.Point(3, 3);
            this.paramsBox.Name = "paramsBox";
            this.paramsBox.Padding = new System.Windows.Forms.Padding(6);
            this.tableLayoutPanel1.SetRowSpan(this.paramsBox, 4);
            this.paramsBox.Size = new System.Drawing.Size(346, 474);
            this.paramsBox.TabIndex = 0;
            this.paramsBox.TabStop = false;
            this.paramsBox.Text = "Parameters";
            // 
            // paramsDGV
            // 
            this.paramsDGV.AllowUserToAddRows = false;
            this.paramsDGV.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            this.paramsDGV.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.paramsDGV.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
            this.paramsDGV.BackgroundColor = System.Drawing.Color.White;
            this.paramsDGV.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.paramsDGV.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.paramsDGV.ColumnHeadersVisible = false;
            this.paramsDGV.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.paramCol,
            this.valueCol});
            this.paramsDGV.Dock = System.Windows.Forms.DockStyle.Fill;
            this.paramsDGV.Location = new System.Drawing.Point(6, 19);
            this.paramsDGV.MultiSelect = false;
            this.paramsDGV.Name = "paramsDGV";
            this.paramsDGV.ReadOnly = true;
            this.paramsDGV.RowHeadersVisible = false;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.paramsDGV.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.paramsDGV.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.paramsDGV.Size = new System.Drawing.Size(334, 449);
            this.paramsDGV.TabIndex = 0;
            // 
            // paramCol
            // 
            this.paramCol.HeaderText = "Column1";
            this.paramCol.MinimumWidth = 250;
            this.paramCol.Name = "paramCol";
            this.paramCol.ReadOnly = true;
            this.paramCol.Width = 250;
            // 
            // valueCol
            // 
            this.valueCol.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.valueCol.HeaderText = "Column1";
            this.valueCol.Name = "valueCol";
            this.valueCol.ReadOnly = true;
            // 
            // detailsBox
            // 
            this.detailsBox.Controls.Add(this.dataTC);
            this.detailsBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.detailsBox.Location = new System.Drawing.Point(355, 3);
            this.detailsBox.Name = "detailsBox";
            this.detailsBox.Padding = new System.Windows.Forms.Padding(9);
            this.tableLayoutPanel1.SetRowSpan(this.detailsBox, 2);
            this.detailsBox.Size = new System.Drawing.Size(421, 345);
            this.detailsBox.TabIndex = 0;
            this.detailsBox.TabStop = false;
            this.detailsBox.Text = "Details";
            // 
            // dataTC
            // 
            this.dataTC.Controls.Add(this.descrTP);
            this.dataTC.Controls.Add(this.fotoTP);
            this.dataTC.Controls.Add(this.assemblyTP);
            this.dataTC.Controls.Add(this.dropTP);
            this.dataTC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataTC.Location = new System.Drawing.Point(9, 22);
            this.dataTC.Name = "dataTC";
            this.dataTC.SelectedIndex = 0;
            this.dataTC.Size = new System.Drawing.Size(403, 314);
            this.dataTC.TabIndex = 0;
            // 
            // descrTP
            // 
            this.descrTP.Controls.Add(this.descrTB);
            this.descrTP.Location = new System.Drawing.Point(4, 22);
            this.descrTP.Name = "descrTP";
            this.descrTP.Padding = new System.Windows.Forms.Padding(3);
            this.descrTP.Size = new System.Drawing.Size(395, 288);
            this.descrTP.TabIndex = 5;
            this.descrTP.Text = "tabPage1";
            this.descrTP.UseVisualStyleBackColor = true;
            // 
            // descrTB
            // 
            this.descrTB.BackColor = System.Drawing.Color.White;
            this.descrTB.Dock = System.Windows.Forms.DockStyle.Fill;
            this.descrTB.Location = new System.Drawing.Point(3, 3);
            this.descrTB.Multiline = true;
            this.descrTB.Name = "descrTB";
            this.descrTB.ReadOnly = true;
            this.descrTB.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.descrTB.Size = new System.Drawing.Size(389, 282);
            this.descrTB.TabIndex = 0;
            // 
            // fotoTP
            // 
            this.fotoTP.Controls.Add(this.photoPB);
            this.fotoTP.Location = new System.Drawing.Point(4, 22);
            this.fotoTP.Name = "fotoTP";
            this.fotoTP.Size = new System.Drawing.Size(395, 288);
            this.fotoTP.TabIndex = 4;
            this.fotoTP.Text = "tabPage1";
            this.fotoTP.UseVisualStyleBackColor = true;
            // 
            // photoPB
            // 
            this.photoPB.BackColor = System.Drawing.Color.White;
            this.photoPB.Dock = System.Windows.Forms.DockStyle.Fill;
            this.photoPB.Location = new System.Drawing.Point(0, 0);
            this.photoPB.Name = "photoPB";
            this.photoPB.Size = new System.Drawing.Size(395, 288);
            this.photoPB.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.photoPB.TabIndex = 0;
            this.photoPB.TabStop = false;
            // 
            // assemblyTP
            // 
            this.assemblyTP.Controls.Add(this.assemblyIV);
            this.assemblyTP.Location = new System.Drawing.Point(4, 22);
            this.assemblyTP.Name = "assemblyTP";
            this.assemblyTP.Size = new System.Drawing.Size(395, 288);
            this.assemblyTP.TabIndex = 1;
            this.assemblyTP.Text = "Wymiary";
            this.assemblyTP.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 27F));
            this.tableLayoutPanel1.Controls.Add(this.paramsBox, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.familyBox, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.detailsBox, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.fileLV, 1, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 81.49467F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 18.50534F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 64F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 64F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1068, 480);
            this.tableLayoutPanel1.TabIndex = 3;
            // 
            // fileLV
            // 
            this.fileLV.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fileLV.Location = new System.Drawing.Point(355, 354);
            this.fileLV.Name = "fileLV";
            this.tableLayoutPanel1.SetRowSpan(this.fileLV, 2);
            this.fileLV.ShowGroups = false;
            this.fileLV.Size = new System.Drawing.Size(421, 123);
            this.fileLV.TabIndex = 3;
            this.fileLV.UseCompatibleStateImageBehavior = false;
            this.fileLV.SelectedIndexChanged += new System.EventHandler(this.fileLV_SelectedIndexChanged);
            this.fileLV.DoubleClick += new System.EventHandler(this.fileLV_DoubleClick);
            // 
            // assemblyIV
            // 
            this.assemblyIV.BackColor = System.Drawing.Color.White;
            this.assemblyIV.Dock = System.Windows.Forms.DockStyle.Fill;
            this.assemblyIV.Images = ((System.Collections.Generic.List<System.Drawing.Image>)(resources.GetObject("assemblyIV.Images")));
            this.assemblyIV.Location = new System.Drawing.Point(0, 0);
            this.assemblyIV.Name = "assemblyIV";
            this.assemblyIV.Size = new System.Drawing.Size(395, 288);
            this.assemblyIV.TabIndex = 0;
            // 
            // dropTP
            // 
            this.dropTP.Controls.Add(this.dropPB);
            this.dropTP.Location = new System.Drawing.Point(4, 22);
            this.dropTP.Name = "dropTP";
            this.dropTP.Size = new System.Drawing.Size(395, 288);
            this.dropTP.TabIndex = 6;
            this.dropTP.Text = "tabPage1";
            this.dropTP.UseVisualStyleBackColor = true;
            // 
            // dropPB
            // 
            this.dropPB.BackColor = System.Drawing.Color.White;
            this.dropPB.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dropPB.Location = new System.Drawing.Point(0, 0);
            this.dropPB.Name = "dropPB";
            this.dropPB.Size = new System.Drawing.Size(395, 288);
            this.dropPB.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.dropPB.TabIndex = 0;
            this.dropPB.TabStop = false;
            // 
            // FanItemView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "FanItemView";
            this.Size = new System.Drawing.Size(1068, 480);
            this.familyBox.ResumeLayout(false);
            this.familyBox.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.paramsBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.paramsDGV)).EndInit();
            this.detailsBox.ResumeLayout(false);
            this.dataTC.ResumeLayout(false);
            this.descrTP.ResumeLayout(false);
            this.descrTP.PerformLayout();
            this.fotoTP.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.photoPB)).EndInit();
            this.assemblyTP.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.dropTP.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dropPB)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
