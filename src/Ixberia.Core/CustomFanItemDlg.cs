/*
 * Sizes a custom catalogue item. Show takes a copy of an item; the dialog offers every parameter
 * tagged "-dim" for editing within its "-min"/"-max" bounds. On OK the values are set, the "-calc"
 * parameters are computed again through Actions, the item is named from NameTemplate (each
 * "%-key%" replaced by the value of the parameter tagged with that key, as in "%-width%x%-height%")
 * and NodeData holds the result.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace Ixberia.Core
{
    public class CustomFanItemDlg : Form
    {
        private TableLayoutPanel table = new TableLayoutPanel();
        private Dictionary<Parameter, NumericUpDown> editors = new Dictionary<Parameter, NumericUpDown>();

        public Dictionary<string, Action<Parameter, DbNode>> Actions { get; set; }
        public string NameTemplate { get; set; }
        public DbNode NodeData { get; private set; }

        public CustomFanItemDlg()
        {
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = false;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            table.AutoSize = true;
            table.ColumnCount = 3;
            table.Dock = DockStyle.Fill;
            Controls.Add(table);
        }

        /// <summary>
        /// Returns the tag's argument parsed with the invariant culture. A missing tag or
        /// unparsable text gives otherwise, so "-min(150)" gives 150 and "-min(abc)" gives the
        /// default.
        /// </summary>
        private static decimal Bound(Parameter p, string key, decimal otherwise)
        {
            return p.Taglist.TryGetValue(key, out var text) && decimal.TryParse(text, NumberStyles.Number, CultureInfo.InvariantCulture, out var value) ? value : otherwise;
        }

        public DialogResult Show(DbNode node)
        {
            NodeData = node;
            foreach (var p in node.Parameters.Where(p => p.Taglist.ContainsKey("-dim")))
            {
                // Without bounds tags the range is 0 up to decimal.MaxValue.
                decimal min = Bound(p, "-min", 0), max = Bound(p, "-max", decimal.MaxValue);
                // A value that fails to parse stays 0, and the clamp below then lifts it to min.
                // For example, "abc" with min 150 starts at 150.
                decimal.TryParse(p.Value, NumberStyles.Number, CultureInfo.InvariantCulture, out var value);
                // Clamping keeps the stored value inside the range set just before, so assigning
                // Value does not throw for an out-of-range value.
                var editor = new NumericUpDown { Minimum = min, Maximum = max, Value = Math.Min(max, Math.Max(min, value)), Width = 100 };
                editors[p] = editor;
                table.Controls.Add(new Label { Text = p.Name, AutoSize = true, Anchor = AnchorStyles.Left });
                table.Controls.Add(editor);
                // The table has three columns, so each parameter fills one row: name, editor,
                // bounds.
                table.Controls.Add(new Label { Text = $"{Strings.uiMinValue} {min}  {Strings.uiMaxValue} {max}", AutoSize = true, Anchor = AnchorStyles.Left });
            }
            var ok = new Button { Text = Strings.uiOK, DialogResult = DialogResult.OK };
            var cancel = new Button { Text = Strings.uiCancel, DialogResult = DialogResult.Cancel };
            // Apply runs only through OK or Enter, so Cancel leaves the parameters unchanged,
            // though NodeData still refers to the node.
            ok.Click += (s, e) => Apply();
            table.Controls.Add(ok);
            table.Controls.Add(cancel);
            AcceptButton = ok;
            CancelButton = cancel;
            return ShowDialog();
        }

        private void Apply()
        {
            foreach (var edit in editors)
            {
                // Written with the invariant culture, matching how Show parsed it.
                edit.Key.Value = edit.Value.Value.ToString(CultureInfo.InvariantCulture);
            }
            // Calculations run after the edited dimensions are stored, so they see the new values.
            foreach (var p in NodeData.Parameters.Where(p => p.Taglist.ContainsKey("-calc")))
            {
                if (Actions != null && Actions.TryGetValue(p.Taglist["-calc"], out var action))
                    action(p, NodeData);
            }
            string name = NameTemplate ?? string.Empty;
            // Every tag of every parameter is tried, not only "-dim". With width 500 and height
            // 300, "%-width%x%-height%" becomes "500x300". Placeholders without a matching tag
            // stay as written.
            foreach (var p in NodeData.Parameters)
            {
                foreach (var key in p.Taglist.Keys)
                    name = name.Replace($"%{key}%", p.Value);
            }
            NodeData.Name = name;
        }
    }
}
