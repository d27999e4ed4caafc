/*
 * Shows a three-level product tree (series, variant, item) for one family picked from a group
 * loaded through LoadData. Picking a family computes derived parameter values, installs that
 * family's cached filter panel in the dropdown, and rebuilds the tree. Choosing an item fills the
 * parameter grid, description, photo, diagrams and file list, then raises SelectedItemChanged.
 * Filter choices are kept per family in activeFilters and filterUIcache, both keyed by the
 * family's DbNode reference, so they survive switching between families. Adding a custom item
 * clones the selected item, lets a dialog edit the copy, and inserts the result under the same
 * variant.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Ixberia.Core
{
	public partial class FanItemView : UserControl, ITabView
	{
		private DbNode groupData;
		private DbNode selectedItem;
		private TreeNode activeNode;
		private string customItemTemplate;
		/// <summary>
		/// Shared by the name label and the group heading rows of the parameter grid.
		/// </summary>
		private Color darkFrapBlue = Color.FromArgb(0, 75, 145);
		/// <summary>
		/// Images are keyed by the file name as stored in the parameter, so items naming the same
		/// file share one Image instance; entries are never removed.
		/// </summary>
		private Dictionary<string, Image> picCache = new Dictionary<string, Image>();

		// Filters cache: subgroup data -> filter control. In this way filter selections are
		// remembered when moving between subgroups.
		private Dictionary<DbNode, ToolStripControlHost> filterUIcache = new Dictionary<DbNode, ToolStripControlHost>();

		// Dropdown holding filter control
		private ToolStripDropDown dropDown = new ToolStripDropDown();

		// [subgroup][filter name] -> selected value
		private Dictionary<DbNode, Dictionary<string, string>> activeFilters = 
			new Dictionary<DbNode, Dictionary<string, string>>();
		
		Dictionary<string, int> iconIndices = new Dictionary<string, int> { 
			{ ".pdf", 0 }, { ".dwg", 1 }, { ".png", 2 } 
		};

		/// <summary>
		/// Maps a parameter's RevitGroupId to the heading it is listed under. Several ids share a
		/// heading, so for example parameters with ids 1 and 2 end up in one General group.
		/// DisplayItem indexes this map directly, so every shown parameter's id must be a key here
		/// or the lookup throws.
		/// </summary>
		Dictionary<int, string> revitGroupNames = new Dictionary<int, string> {
				{ 1, Strings.uiParamGroupGeneral }, { 2, Strings.uiParamGroupGeneral },
				{ 3, Strings.uiParamGroupElectric }, { 5, Strings.uiParamGroupElectric },
				{ 8, Strings.uiParamGroupMechanical }, { 12, Strings.uiParamGroupDimensions},
				{ 15, Strings.uiParamGroupMechanical }
			};

		/// <summary>
		/// Maps the value of a parameter's "-calc" tag to the routine that computes it. The same
		/// map is handed to the custom item dialog, so new items use the same calculations.
		/// </summary>
		Dictionary<string, Action<Parameter, DbNode>> actionTags = new Dictionary<string, Action<Parameter, DbNode>> {
			{ "uiEffectiveSurfaceV330", SetV330Surface }
		};

		/// <summary>
		/// Renames the parameter, moves it to group 8 (the Mechanical heading) and computes its
		/// value from the node's parameters tagged "-width" and "-height". If either value does not
		/// parse as a double, the old Value is kept.
		/// </summary>
		private static void SetV330Surface(Parameter p, DbNode node) {
			p.Name = Strings.uiEffectiveSurface;
			p.RevitGroupId = 8;
			double width;
			if (double.TryParse(node.Parameters.Find(pp => pp.Taglist.ContainsKey("-width")).Value, out width)) {
				double height;
				if (double.TryParse(node.Parameters.Find(pp => pp.Taglist.ContainsKey("-height")).Value, out height)) {
					p.Value = Tools.GetFlapEffectiveArea(width, height).ToString();
				}
			}
		}

		/// <summary>
		/// Tags without an entry in actionTags are ignored, and the parameter keeps its stored
		/// value.
		/// </summary>
		private void SetParamValue(Parameter p, DbNode nodeData) {
			string tag = p.Taglist["-calc"];
			if (actionTags.ContainsKey(tag)) {
				actionTags[tag](p, nodeData);
			}
		}

		/// <summary>
		/// Runs again every time a family is selected, so each calculation overwrites the value
		/// instead of adding to it.
		/// </summary>
		private void SetNodeCalculatedParams(DbNode node) {
			foreach (var p in node.Parameters) {
				if (p.Taglist.ContainsKey("-calc")) {
					SetParamValue(p, node);
				}
			}
		}

		/// <summary>
		/// Walks series, then variants, then items, the same three levels that LoadSubgroup turns
		/// into tree nodes.
		/// </summary>
		private void SetGroupCalculatedParams(DbNode group) {
			foreach (var brandGroup in group.Subgroups) {
				foreach (var subgroup in brandGroup.Subgroups) {
					foreach (var item in subgroup.Subgroups) {
						SetNodeCalculatedParams(item);
					}
				}
			}
		}

		public FanItemView() {
			InitializeComponent();
			LoadLocalizedStrings();

			// Index 1 is the photo tab, given the order in which the designer adds the tab pages.
			dataTC.SelectedIndex = 1;

			// Initializes dropdown with filter controls inside
			dropDown.Margin = Padding.Empty;
			dropDown.Padding = Padding.Empty;
			filterBtn.DropDown = dropDown;

			nameLbl.BackColor = darkFrapBlue;
			nameLbl.ForeColor = Color.White;
			nameLbl.Font = new Font("Tahoma", 9, FontStyle.Bold);
		}

		/// <summary>
		/// Adding 10000000 to the Id, as often as the group already holds that id, gives the copy
		/// an id of its own. Each parameter is copied through its own Clone, so edits in the dialog
		/// do not touch the original item. Name, Tags and Subgroups are not copied.
		/// </summary>
		private DbNode Clone(DbNode node) {
			DbNode newNode = new DbNode();
			newNode.Id = node.Id + 10000000;
			while (DbNode.Find(groupData, newNode.Id) != null) newNode.Id += 10000000;
			newNode.GroupId = node.GroupId;
			newNode.ParentId = node.ParentId;
			newNode.Parameters = new List<Parameter>();
			foreach (var p in node.Parameters) {
				newNode.Parameters.Add(p.Clone());
			}

			return newNode;
		}

		private void LoadLocalizedStrings() {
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
		/// Builds a FilterPanel only the first time a family is shown. Later calls reuse the cached
		/// host, so the panel keeps its selections. The dropdown holds one host at a time.
		/// </summary>
		private void SetFilterControl(DbNode subgroup) {
			ToolStripControlHost host = null;
			if (filterUIcache.ContainsKey(subgroup)) {
				host = filterUIcache[subgroup];
			} else {
				var fp = new FilterPanel();
				fp.AddFilters(GetFilters(subgroup));
				host = new ToolStripControlHost(fp);
				fp.FilterChanged += FilterItemChanged;
				host.Padding = Padding.Empty;
				host.Margin = Padding.Empty;
				filterUIcache[subgroup] = host;
			}
			dropDown.Items.Clear();
			dropDown.Items.Add(host);
		}

		/// <summary>
		/// Returns null for an empty name. Otherwise it loads the file from
		/// IxberiaApplication.FilesDirectory once and serves later requests from picCache. A
		/// missing file makes the FileStream constructor throw.
		/// </summary>
		private Image GetImage(string file) {
			if (string.IsNullOrEmpty(file)) {
				return null;
			}
			if (picCache.ContainsKey(file)) {
				return picCache[file];
			} else {
				using (FileStream fs = new FileStream(Path.Combine(IxberiaApplication.FilesDirectory, file), FileMode.Open, FileAccess.Read))
				using (Image loaded = Image.FromStream(fs)) {
					// A copy, because an image read from a stream needs that stream open.
					Image img = new Bitmap(loaded);
					picCache[file] = img;
					return img;
				}
			}	
		}
		/// <summary>
		/// Raised after every tree selection, with the selected item, or with null when a series or
		/// variant node is chosen.
		/// </summary>
		public event EventHandler<DbNodeEventArgs> SelectedItemChanged;

		public DbNode SelectedItem {
			get { return selectedItem; }
			// Works only by selecting the tree node whose tag has the same Id, which lets
			// itemTV_AfterSelect update selectedItem. If the item is not in the current tree, for
			// example because it is filtered out, nothing changes.
			set {
				TreeNode node = ITabViewTools.FindNodeForTagId(itemTV.Nodes, value.Id);
				if (node != null) {
					itemTV.SelectedNode = node;
				}
			}
		}

		public void LoadData(DbNode group) {
			this.groupData = group;
			// First level - families
			subpackageCB.DisplayMember = "Name";
			// Only this group's families are listed. Setting SelectedIndex to 0 raises
			// SelectedIndexChanged, which loads the first family.
			subpackageCB.Items.Clear();
			subpackageCB.Items.AddRange(group.Subgroups.ToArray<object>());

			if (subpackageCB.Items.Count > 0) {
				subpackageCB.SelectedIndex = 0;
			}
		}

		public void BeforeInsert() { }

		private void DisplayItem(DbNode item) {
			// An item with no parameters leaves the previous item's content on screen.
			if (item.Parameters.Count > 0) {
				// Parameters except of "-h" are displayed 
				var shownParameters = item.Parameters.Where(p => !p.Taglist.ContainsKey("-h"));
				// Headings follow the order in which their first parameter appears. Special
				// parameters not tagged "-h" are also listed as rows.
				var grouping = shownParameters.GroupBy(v => revitGroupNames[v.RevitGroupId])
					.ToDictionary(k => k.Key, k => k.ToList());
				
				// Clean grids, description and pictures
				paramsDGV.Rows.Clear();
				fileLV.Items.Clear();
				descrTB.Text = "";
				photoPB.Image = null;
				assemblyIV.Images = null;
				dropIV.Images = null;

				foreach (var p in item.Parameters) {
					// Process special meaning parameter
					if (p.Taglist.ContainsKey("-dscr")) {
						descrTB.Text = p.Value;
					} else if (p.Taglist.ContainsKey("-pdf")) {
						// Drawing file names are stored separated by ";"
						foreach (string file in p.Value.Split(new char[] { ';' })) {
							string name = Path.GetFileNameWithoutExtension(file);
							if (!string.IsNullOrEmpty(name)) {
								var listItem = new ListViewItem(name, "pdf");
								listItem.Tag = file;
								fileLV.Items.Add(listItem);
							}
						}
					} else if (p.Taglist.ContainsKey("-pic")) {
						photoPB.Image = GetImage(p.Value);
						var bitmap = photoPB.Image as Bitmap;
						if (bitmap != null) {
							// Fills the zoomed picture's margins with the colour of the image's
							// top-left pixel, so the border blends with the photo.
							photoPB.BackColor = bitmap.GetPixel(0, 0);
						}
					} else if (p.Taglist.ContainsKey("-mount")) {
						var list = new List<Image>();
						foreach (string file in p.Value.Split(new char[] { ';' })) {
							// An empty segment here adds a null entry, because GetImage returns
							// null for an empty name.
							list.Add(GetImage(file));
						}
						assemblyIV.Images = list;
					} else if (p.Taglist.ContainsKey("-pdrop")) {
						var list = new List<Image>();
						foreach (string file in p.Value.Split(new char[] { ';' })) {
							list.Add(GetImage(file));
						}
						dropIV.Images = list;
					}
				}
				// Process parameters split by groups
				SetParameterGroup(grouping);

				// Climbs item, then variant, then series through ParentId to build a header such
				// as "series variant item".
				var variantNode = DbNode.Find(groupData, item.ParentId.Value);
				var serieNode = DbNode.Find(groupData, variantNode.ParentId.Value);

				nameLbl.Text = serieNode.Name + " " + variantNode.Name + " " + item.Name;
			}
		}

		/// <summary>
		/// For each group, adds a bold heading row in the single first cell, then one name and
		/// value row per parameter.
		/// </summary>
		private void SetParameterGroup(Dictionary<string, List<Parameter>> grouping) {
			var groupStyle = new DataGridViewCellStyle();
			groupStyle.BackColor = darkFrapBlue;
			groupStyle.ForeColor = Color.White;
			// The name label's font, so no new font is made for every item shown.
			groupStyle.Font = nameLbl.Font;
			foreach (KeyValuePair<string, List<Parameter>> kvp in grouping) {
				var row = new DataGridViewRow();
				row.Cells.Add(new DataGridViewTextBoxCell());
				row.DefaultCellStyle = groupStyle;
				row.Cells[0].Value = kvp.Key;
				paramsDGV.Rows.Add(row);
				foreach (Parameter p in kvp.Value) {
					paramsDGV.Rows.Add(p.Name, p.Value);
				}
			}
		}

		private void itemTV_AfterSelect(object sender, TreeViewEventArgs e) {
			DbNode selected = (DbNode)e.Node.Tag;
			
			// Only item nodes carry parameters. Selecting a series or variant node clears the
			// selection and disables adding.
			if (selected.Parameters != null && selected.Parameters.Count > 0) {
				DisplayItem(selected);
				this.selectedItem = selected;
				activeNode = e.Node;
				// Find family
				TreeNode n;
				// The loop has an empty body: it only climbs to the top-level series node, whose
				// tag carries the "-customizable" name template.
				for (n = e.Node; n.Parent != null; n = n.Parent);
				DbNode family = (DbNode)n.Tag;
				if (family.Taglist.ContainsKey("-customizable")) {
					addItemBtn.Enabled = true;
					customItemTemplate = family.Taglist["-customizable"];
				} else {
					addItemBtn.Enabled = false;
				}
			} else {
				selectedItem = null;
				activeNode = null;
				addItemBtn.Enabled = false;
			}
			// Fire notify event
			if (SelectedItemChanged != null) {
				SelectedItemChanged(this, new DbNodeEventArgs(selectedItem));
			}
		}

		private void subpackageCB_SelectedIndexChanged(object sender, EventArgs e) {
			if (subpackageCB.SelectedItem != null) {
				var subgroup = subpackageCB.SelectedItem as DbNode;
				// Calculate derived parameters of the items
				SetGroupCalculatedParams(subgroup);
				// Repopulate filters for this subgroup

				SetFilterControl(subgroup);

				LoadSubgroup(subgroup);
			}
		}

		/// <summary>
		/// Finds the family by matching the sender against the hosted control of each cached filter
		/// host. It then stores the selection and rebuilds the tree with the filter applied.
		/// </summary>
		private void FilterItemChanged(object sender, FilterChangedEventArgs e) {
			// Find subgroup
			FilterPanel fp = sender as FilterPanel;

			DbNode subgroup = filterUIcache.FirstOrDefault(v => v.Value.Control == fp).Key;

			if (activeFilters.ContainsKey(subgroup)) {
				if (activeFilters[subgroup] != null) {
					activeFilters[subgroup][e.Filter] = e.Value;
				}
			} else {
				activeFilters[subgroup] = new Dictionary<string, string> {
					{ e.Filter, e.Value }
				};
			}
			LoadSubgroup(subgroup);
		}

		/// <summary>
		/// Hides an item if any of its named parameters has an active, non-empty filter value that
		/// differs. For example, with filters {Diameter: "200"}, an item whose Diameter is "250" is
		/// hidden. Items without that parameter, and empty selections, always pass.
		/// </summary>
		private bool IsItemFiltered(DbNode item, DbNode group) {
			if (activeFilters.ContainsKey(group)) {
				var filters = activeFilters[group];
				if (filters != null) {
					bool ret = false;
					foreach (var p in item.Parameters) {
						if (!string.IsNullOrEmpty(p.Name) && filters.ContainsKey(p.Name) && !string.IsNullOrEmpty(filters[p.Name])) {
							ret |= (filters[p.Name] != p.Value);
						}
					}
					return ret;
				} else {
					return false;
				}
			} else {
				return false;
			}
		}
		/// <summary>
		/// A parameter tagged "-exclude" hides the item whatever its value.
		/// </summary>
		private bool IsItemExcluded(DbNode item) {
			foreach (var p in item.Parameters) {
				if (p.Taglist.ContainsKey("-exclude")) {
					return true;
				}
			}
			return false;
		}

		private void LoadSubgroup(DbNode subgroup) {
			itemTV.Nodes.Clear();

			// Variant nodes are added even when all of their items are filtered out.
			foreach (var series in subgroup.Subgroups) {
				var serieNode = new TreeNode(series.Name);
				serieNode.Tag = series;

				// Variants
				foreach (var variant in series.Subgroups) {
					var variantNode = new TreeNode(variant.Name);
					variantNode.Tag = variant;

					// Items
					foreach (var item in variant.Subgroups) {
						if (!IsItemFiltered(item, subgroup) && !IsItemExcluded(item)) {
							// Only items passing the filter and exclusions are shown
							var itemNode = new TreeNode(item.Name);
							itemNode.Tag = item;
							variantNode.Nodes.Add(itemNode);
						}
					}
					serieNode.Nodes.Add(variantNode);
				}
				itemTV.Nodes.Add(serieNode);
				serieNode.Expand();
			}

			// Select first node
			if (itemTV.Nodes.Count > 0) {
				// Descends through the first children to reach the first leaf and selects it in the
				// tree. AfterSelect then shows an item with its add button state, or clears the
				// selection for a series or variant, and raises SelectedItemChanged either way.
				TreeNode n = itemTV.Nodes[0];
				while (n.Nodes.Count > 0) {
					n = n.Nodes[0];
				}

				itemTV.SelectedNode = n;
				itemTV.Focus();
			}
		}

		/// <summary>
		/// Gathers the "-filter" parameters of every leaf in the family and groups them by name,
		/// keeping distinct values in first-seen order. For example, diameters 200, 250 and 200
		/// give {Diameter: ["200", "250"]}.
		/// </summary>
		private Dictionary<string, List<string>> GetFilters(DbNode subgroup) {
			return subgroup.Subgroups
				.SelectMany(g => DbNode.FindLeafs(g))
				.SelectMany(pp => pp.Parameters)
				.Where(tt => tt.Taglist.ContainsKey("-filter"))
				.GroupBy(k => k.Name)
				.ToDictionary(k => k.Key, k => k.Select(v => v.Value).Distinct().ToList());
		}

		/// <summary>
		/// Acts only when the selected item has a parameter tagged "-custom". activeNode.Parent is
		/// the variant tree node. On OK, the dialog's NodeData is added both to that variant's
		/// DbNode and to the tree. Selecting the new node then runs AfterSelect, which shows it and
		/// raises the event.
		/// </summary>
		private void addItemBtn_Click(object sender, EventArgs e) {
			DbNode selected = this.selectedItem;
			if (selected.Parameters != null && selected.Parameters.Count > 0) {
				// Check if selected item is customized
				if (selected.Parameters.Any(t => t.Taglist.ContainsKey("-custom"))) {
					// Make copy
					DbNode newNode = Clone(selected);
					newNode.Tags += "-custom";
					TreeNode parentTreeNode = activeNode.Parent;
					DbNode variant = (DbNode)parentTreeNode.Tag;
					CustomFanItemDlg dlg = new CustomFanItemDlg();
					dlg.Text = Strings.uiAddItem;
					dlg.Actions = actionTags;
					dlg.NameTemplate = customItemTemplate;
					if (dlg.Show(newNode) == DialogResult.OK) {
						// Insert new node to DB
						variant.Subgroups.Add(dlg.NodeData);
						var newTreeNode = new TreeNode(dlg.NodeData.Name);
						newTreeNode.Tag = dlg.NodeData;
						parentTreeNode.Nodes.Add(newTreeNode);
						itemTV.SelectedNode = newTreeNode;
						itemTV.Focus();
					}
					dlg.Dispose();
				}

			}
		}

		/// <summary>
		/// Every file entry uses the image key "pdf", so the supplied list needs an image with that
		/// key.
		/// </summary>
		public void SetImageList(ImageList list) {
			fileLV.LargeImageList = list;
		}

		private void fileLV_SelectedIndexChanged(object sender, EventArgs e) {
		}

		private void fileLV_DoubleClick(object sender, EventArgs e) {
			if (fileLV.SelectedItems.Count == 1) {
				// Opens the file named in the item's Tag, found in the files folder, with the program
				// the shell associates with it.
				System.Diagnostics.Process.Start(Path.Combine(IxberiaApplication.FilesDirectory, fileLV.SelectedItems[0].Tag as string));
			}
		}
	}
}
