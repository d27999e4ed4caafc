/*
 * Shows one catalogue group as a two-level tree of subgroups and products, and fills a parameter
 * grid, a description box, three picture tabs and a PDF list from the selected product's tagged
 * parameters. LoadData is the entry point: it attaches the group's cached filter panel to the
 * filter button and then rebuilds the tree through SetItems. Applying a filter records the value
 * in activeFilters under that group and rebuilds the tree, which hides items through
 * IsItemFiltered. Selecting a tree node shows its parameters via DisplayItem and raises
 * SelectedItemChanged, and images are loaded once per path and kept in picCache.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Diagnostics;
using Ixberia.Core;

namespace Ixberia.AddIn.UI
{
    public partial class OnyxItemView : UserControl, ITabView
    {
        /// <summary>
        /// Product last shown through a tree selection; set to null when a node without parameters
        /// is selected.
        /// </summary>
        private DbNode selectedItem;
        /// <summary>
        /// Images by file path; entries are never removed, so each path is read from disk once for
        /// the control's lifetime.
        /// </summary>
        private Dictionary<string, Image> picCache = new Dictionary<string, Image>();
        /// <summary>
        /// One filter panel host per group passed to LoadData, so a panel keeps its inputs and its
        /// FilterChanged subscription is made only once when the user returns to a group.
        /// </summary>
        private Dictionary<DbNode, ToolStripControlHost> filterUIcache = new Dictionary<DbNode, ToolStripControlHost>();
        private ToolStripDropDown dropDown = new ToolStripDropDown();
        /// <summary>
        /// Chosen filter values per group, keyed by filter (parameter) name; an empty value means
        /// that filter is not applied.
        /// </summary>
        private Dictionary<DbNode, Dictionary<string, string>> activeFilters = new Dictionary<DbNode, Dictionary<string, string>>();
        /// <summary>
        /// Maps a parameter's RevitGroupId to the localized grid heading. Several ids share a
        /// heading, so GroupBy merges their parameters into one section; every non-hidden
        /// parameter's id must be a key here or building the grouping throws.
        /// </summary>
        private Dictionary<int, string> revitGroupNames = new Dictionary<int, string>()
        {
            { 1, Strings.uiParamGroupGeneral },
            { 2, Strings.uiParamGroupGeneral },
            { 3, Strings.uiParamGroupElectric },
            { 5, Strings.uiParamGroupElectric },
            { 8, Strings.uiParamGroupMechanical },
            { 12, Strings.uiParamGroupDimensions },
            { 15, Strings.uiParamGroupMechanical },
        };

        public OnyxItemView()
        {
            this.InitializeComponent();
            LoadLocalizedStrings();
            // Opens the second tab page, the description page, by default.
            dataTC.SelectedIndex = 1;
            this.dropDown.Margin = Padding.Empty;
            this.dropDown.Padding = Padding.Empty;
            // The drop-down starts empty; SetFilterControl puts the current group's panel into it.
            filterBtn.DropDown = dropDown;
        }

        /// <summary>
        /// Get the currently selected item, based on the tree view's "node".
        /// </summary>
        public DbNode SelectedItem => selectedItem;


        /// <summary>
        /// Fired when the user selects another marker, i.e. device, terminal, duct, etc.
        /// </summary>
        public event EventHandler<DbNodeEventArgs> SelectedItemChanged;


        /// <summary>
        /// Executed when the tabitem was Inserted succesfully into the tabcontrol.
        /// </summary>
#pragma warning disable CA1822 // Mark members as static
        public void BeforeInsert() {}
#pragma warning restore CA1822 // Mark members as static


        /// <summary>
        /// Show information about an item in the UI.
        /// </summary>
        /// <param name="item">An element selected from the treeview, -or- from a revit selection. This could be a node in the DataBase-tree or a device from a cable.</param>
        private void DisplayItem(DbNode item)
        {
            // An item without parameters leaves every control showing the previous item.
            if (item.Parameters.Count > 0)
            {
                // Parameters tagged -h are kept out of the grid but still take part in the loop
                // below, so a hidden parameter can still supply a picture or a PDF. Example: ids 1
                // and 2 both map to the general heading and end up in one list.
                var grouping = item.Parameters
                    .Where(p => ! p.Taglist.ContainsKey("-h"))
                    .GroupBy(v => revitGroupNames[v.RevitGroupId])
                    .ToDictionary(k => k.Key, k => k.ToList());
                // The grid, the file list, the description and the three pictures are cleared, so
                // nothing of the previous item stays beside this one.
                paramsDGV.Rows.Clear();
                fileLV.Items.Clear();
                descrTB.Text = "";
                pictureBox.Image = null;
                effiPB.Image = null;
                yieldPB.Image = null;

                foreach (var p in item.Parameters)
                {
                    // Each parameter fills at most one control, checked in this order, so a
                    // parameter tagged both -dscr and -pic only sets the description.
                    if (p.Taglist.ContainsKey("-dscr"))
                    {
                        descrTB.Text = p.Value;
                    }
                    else if (p.Taglist.ContainsKey("-pdf"))
                    {
                        string filename = Path.GetFileName(p.Value);
                        if (!string.IsNullOrEmpty(filename))
                        {
                            // The full path is kept in Tag for the double-click handler while only
                            // the file name is shown; the "pdf" key picks the icon from the list
                            // given to SetImageList.
                            fileLV.Items.Add(new ListViewItem(filename, "pdf") { Tag = p.Value });
                        }
                    }
                    else if (p.Taglist.ContainsKey("-pic"))
                    {
                        pictureBox.Image = GetImage(p.Value);
                        // Uses the image's top-left pixel as background so the margins left by
                        // Zoom sizing blend into the picture.
                        pictureBox.BackColor = (pictureBox.Image as Bitmap).GetPixel(0, 0);
                    }
                    else if (p.Taglist.ContainsKey("-effi"))
                    {
                        effiPB.Image = GetImage(p.Value);
                        effiPB.BackColor = (effiPB.Image as Bitmap).GetPixel(0, 0);
                    }
                    else if (p.Taglist.ContainsKey("-yield"))
                    {
                        yieldPB.Image = GetImage(p.Value);
                        yieldPB.BackColor = (yieldPB.Image as Bitmap).GetPixel(0, 0);
                    }
                }
                SetParameterGroup(grouping);
            }
        }


        /// <summary>
        /// Show a the parameterlist of the selected item.
        /// </summary>
        /// <param name="grouping">Key-value pairs : Key = name of parameter category, Value = a list of parameters in this category.</param>
        private void SetParameterGroup(Dictionary<string, List<Parameter>> grouping)
        {
            // One style object is shared by all heading rows: bold grid font on the button-face
            // colour, set through DefaultCellStyle so it covers the whole row.
            DataGridViewCellStyle style = new DataGridViewCellStyle
            {
                BackColor = System.Drawing.SystemColors.ButtonFace,
                Font = new Font(paramsDGV.Font, FontStyle.Bold),
            };

            foreach (var kv in grouping)
            {
                // A heading row gets a single cell holding the group name, followed by one
                // two-column row per parameter name and value.
                var row = new DataGridViewRow();
                row.Cells.Add(new DataGridViewTextBoxCell());
                row.DefaultCellStyle = style;
                row.Cells[0].Value = kv.Key;
                paramsDGV.Rows.Add(row);
                foreach (Parameter par in kv.Value)
                {
                    paramsDGV.Rows.Add(par.Name, par.Value);
                }
            }
        }


        /// <summary>
        /// Create the toolstripitem which contains the filters for the selected group (sibling collection / subgroup).
        /// </summary>
        private void SetFilterControl(DbNode subgroup)
        {
            ToolStripControlHost host;
            // A cached host is reused as is, so its filter choices reflect the parameter values
            // found when the group was first loaded.
            if (filterUIcache.ContainsKey(subgroup))
            {
                host = filterUIcache[subgroup];
            }
            else
            {
                var panel = new FilterPanel();
                panel.AddFilters(GetFilters(subgroup));
                host = new ToolStripControlHost(panel);
                panel.FilterChanged += FilterItemChanged;
                host.Padding = Padding.Empty;
                host.Margin = Padding.Empty;
                filterUIcache[subgroup] = host;
            }
            // The drop-down holds only the current group's panel; the other cached hosts stay
            // alive in filterUIcache.
            dropDown.Items.Clear();
            dropDown.Items.Add(host);
        }

        /// <summary>
        /// Event handler (invoked by the filterpanel) : When the user clicked the apply-button in the filter-dropdown-panel, we need to get the inputs and apply them.
        /// </summary>
        /// <param name="sender">The filter-dropdown-panel which triggered the event.</param>
        /// <param name="e">The data given by the event (Value and filtername).</param>
        private void FilterItemChanged(object sender, FilterChangedEventArgs e)
        {
            var fp = sender as FilterPanel;
            // Finds the group by looking up which cached host wraps the sending panel; this works
            // because each panel is created for exactly one group in SetFilterControl.
            DbNode targetGroup = filterUIcache.FirstOrDefault(v => v.Value.Control == fp).Key;

            // Filters accumulate per group: a new value replaces only the same-named filter and
            // others stay. Example: after Diameter=125 and then Color=white, the group holds both.
            if (activeFilters.ContainsKey(targetGroup))
            {
                if (activeFilters[targetGroup] != null)
                {
                    activeFilters[targetGroup][e.Filter] = e.Value;
                }
            }
            else
            {
                activeFilters[targetGroup] = new Dictionary<string, string>() { { e.Filter,  e.Value } };
            }

            // Rebuilding the tree also reselects the first visible item.
            SetItems(targetGroup);
        }


        /// <summary>
        /// Create key-value pairs to show in the filter-dropdown-panel.
        /// </summary>
        /// <param name="subgroup">The group we need to create filters for: Search in each item's parameter-list for parameters with a tag (-filter), get the name and possible alternatives.</param>
        private Dictionary<string, List<string>> GetFilters(DbNode subgroup)
        {
            // Collects -filter parameters from the leaves found under each subgroup, groups them
            // by parameter name and lists the distinct values. Example: leaves with Diameter 125,
            // 160 and 125 give Diameter -> [125, 160].
            return subgroup.Subgroups.SelectMany(g => DbNode.FindLeafs(g)).SelectMany(pp => pp.Parameters)
                .Where(tt => tt.Taglist.ContainsKey("-filter")).GroupBy(k => k.Name)
                .ToDictionary(k => k.Key, k => k.Select(v => v.Value).Distinct().ToList());
        }

        
        /// <summary>
        /// Check if the given item matches the selected filters.
        /// </summary>
        /// <param name="item">The item being tested.</param>
        /// <param name="group">The group from where the items were added.</param>
        private bool IsItemFiltered(DbNode item, DbNode group)
        {
            // Returns true when the item should be hidden: any of its parameters is named like an
            // active filter with a non-empty value and differs from it. Example: filters
            // Diameter=125 and Color empty; an item with Diameter 160 is hidden, one with 125 or
            // with no Diameter parameter at all is shown.
            if (activeFilters.ContainsKey(group))
            {
                var group_filters = activeFilters[group];
                if (group_filters != null)
                {
                    bool retval = false;
                    foreach (Parameter p in item.Parameters)
                    {
                        if (!string.IsNullOrEmpty(p.Name) && group_filters.ContainsKey(p.Name) && !string.IsNullOrEmpty(group_filters[p.Name]))
                        {
                            // OR-accumulates, so one mismatching parameter hides the item even if
                            // another same-named parameter matches.
                            retval |= (group_filters[p.Name] != p.Value);
                        }
                    }
                    return retval;
                }
                else return false;
            }
            else return false;
        }


        /// <summary>
        /// Retrieves an image from a filepath. The image is cached by the following method :
        /// In a class-level Dictionary with the filepath as the key, an image is stored as the value.
        /// This way an image isn't reloaded when it is already once displayed.
        /// </summary>
        private Image GetImage(string file)
        {
            // Keyed by the exact path string, so two spellings of one file load it twice.
            if (picCache.ContainsKey(file))
            {
                return picCache[file];
            }
            else
            {
                var img = Image.FromFile(file);
                picCache[file] = img;
                return img;
            }
        }


        /// <summary>
        /// Load the data from the given group and show it in the treeview.
        /// </summary>
        /// <param name="group">The group containing subgroups of items</param>
        public void LoadData(DbNode group)
        {
            // Filters already chosen for this group stay in activeFilters, so reloading a group
            // shows it already filtered.
            SetFilterControl(group);
            SetItems(group);
        }


        /// <summary>
        /// Shows the data in the treeview.
        /// </summary>
        /// <param name="group">The group with subgroups and possibly items.</param>
        private void SetItems(DbNode group)
        {
            // The tree has two levels: the group's subgroups, and their direct children that pass
            // IsItemFiltered for the loaded group. Subgroup nodes are added even when all their
            // children are hidden.
            itemTV.Nodes.Clear();
            foreach (DbNode sg in group.Subgroups)
            {
                TreeNode n = new TreeNode(sg.Name) { Tag = sg };
                foreach (DbNode item in sg.Subgroups)
                {
                    if (! IsItemFiltered(item, group))
                    {
                        TreeNode child = new TreeNode(item.Name) { Tag = item };
                        n.Nodes.Add(child);
                    }
                }
                itemTV.Nodes.Add(n);
            }

            itemTV.ExpandAll();

            if (itemTV.Nodes.Count > 0)
            {
                // Follows the first child downwards to preselect the first visible product; if the
                // first subgroup has no visible children, the subgroup node itself is selected and
                // passed to DisplayItem.
                var node = itemTV.Nodes[0];
                while (node.Nodes.Count > 0)
                {
                    node = node.Nodes[0];
                }
                itemTV.SelectedNode = node;
                DisplayItem(itemTV.SelectedNode.Tag as DbNode);
                itemTV.Focus();
            }
        }


        /// <summary>
        /// Loads the filetype icons for the pdf-attachments
        /// </summary>
        public void SetImageList(ImageList list)
        {
            this.fileLV.LargeImageList = list;
        }

        /// <summary>
        /// Fill controls with the localized content.
        /// </summary>
        private void LoadLocalizedStrings()
        {
            yieldTP.Text = Strings.uiOnyxViewThroughput;
            effiTP.Text = Strings.uiOnyxViewEfficiency;
            fotoTP.Text = Strings.uiItemViewPicture;
            descrTP.Text = Strings.uiItemViewDescription;
            familyBox.Text = Strings.uiViewFamilies;
            paramsBox.Text = Strings.uiViewParameters;
            detailsBox.Text = Strings.uiViewDetails;
            filterBtn.Text = Strings.guiFilterBtn;
        }

        /// <summary>
        /// Event handler (invoked by Windows Forms) : update the UI when the user selected another item in the treeview.
        /// </summary>
        private void itemTV_AfterSelect(object sender, TreeViewEventArgs e)
        {
            DbNode node = (DbNode)e.Node.Tag;
            // Subgroup nodes normally carry no parameters, so selecting one clears selectedItem.
            if (node.Parameters != null && node.Parameters.Count > 0)
            {
                DisplayItem(node);
                selectedItem = node;
            }
            else
            {
                selectedItem = null;
            }
            // Raised on every selection, with a null item when the node is not a product.
            SelectedItemChanged?.Invoke(this, new DbNodeEventArgs(selectedItem));
        }
        private void paramsDGV_CellClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        /// <summary>
        /// Event handler (invoked by Windows Forms) for executing a btn-file when the user double clicked it.
        /// </summary>
        private void fileLV_DoubleClick(object sender, EventArgs e)
        {
            // The Tag is the full path set in DisplayItem; Process.Start opens it with the
            // application associated with its file type.
            if (fileLV.SelectedItems.Count == 1)
            {
                Process.Start(fileLV.SelectedItems[0].Tag as string);
            }
        }
    }
}
