/*
 * The filter drop-down of a catalogue view: one row a filter name, each with a list of its values
 * after an empty choice that restricts nothing. Choosing a value raises FilterChanged with the
 * filter's name and the chosen value ("" for the empty choice).
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Ixberia.Core
{
    public class FilterChangedEventArgs : EventArgs
    {
        public string Filter { get; set; }
        public string Value { get; set; }
    }

    public class FilterPanel : UserControl
    {
        private TableLayoutPanel table = new TableLayoutPanel();

        public event EventHandler<FilterChangedEventArgs> FilterChanged;

        public FilterPanel()
        {
            table.AutoSize = true;
            table.ColumnCount = 2;
            table.Dock = DockStyle.Fill;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            // The drop-down's own font, so the panel keeps the size it is hosted at.
            Font = SystemFonts.MenuFont;
            Controls.Add(table);
        }

        public void AddFilters(Dictionary<string, List<string>> filters)
        {
            foreach (var filter in filters)
            {
                var box = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 160, Tag = filter.Key };
                box.Items.Add(string.Empty);
                foreach (var value in filter.Value)
                {
                    box.Items.Add(value ?? string.Empty);
                }
                box.SelectedIndexChanged += (s, e) =>
                    FilterChanged?.Invoke(this, new FilterChangedEventArgs { Filter = filter.Key, Value = (string)box.SelectedItem });
                table.Controls.Add(new Label { Text = filter.Key, AutoSize = true, Anchor = AnchorStyles.Left });
                table.Controls.Add(box);
            }
            // A ToolStripControlHost shows the panel at its Size, which AutoSize alone does not set there.
            Size = PreferredSize;
        }
    }
}
