/*
 * Builds a dialog that lists option groups in two grids, each row pairing a read-only label with a
 * drop-down of choices and preselecting the first choice. The option sets are fixed dictionaries
 * loaded into the grids in the constructor. OK and Cancel close the dialog with the matching
 * DialogResult.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Resources;

namespace Ixberia.Core
{
    public partial class SetParamDlg : Form
    {
        /// <summary>
        /// Each key becomes a row label and its list the choices offered; the first entry of each
        /// list is preselected, so every list needs at least one item.
        /// </summary>
        Dictionary<string, List<string>> addons = new Dictionary<string, List<string>>()
        {
            { "Typ nasadki", new List<string>(){ "0 - brak", "S - pojedynczo ustawialne kierownice pionowe", "G regulacja ilości powietrza przeciwbieżnie sprzężonymi łopatkami", "SG - pojedynczo ustawialne kierownice pionowe, regulacja ilości powietrza przeciwbieżnie sprzężonymi łopatkami", "W - pojedynczo ustawialne kierownice poziome", "WG - pojedynczo ustawialne kierownice poziome, regulacja ilości powietrza przeciwbieżnie sprzężonymi łopatkami", "SS - przepustnica szczelinowa, maksymalnie 50%wolnego przekroju" } },
            { "Montaż", new List<string>(){ "0 - standard", "R - ramka montażowa", "K - kryte mocowanie", "M - kryte mocowanie + ramka montażowa" } }
        };
        Dictionary<string, List<string>> materials = new Dictionary<string, List<string>>()
        {
            { "Materiał", new List<string>(){ "A - aluminium", "D - aluminium anodowane" } },
            { "Malowanie", new List<string>(){ "R - malowanie proszkowe standard", "E - malowanie proszkowe epoksyd", "T - malowanie lakierem temperaturowym", "4 - malowanie w klasie C4H" } },
            { "Kolor", new List<string>(){ "9010" } }
        };

        void SetDGV(DataGridView dgv, Dictionary<string, List<string>> paramlist)
        {
            foreach (var param in paramlist)
            {
                DataGridViewTextBoxCell cell1 = new DataGridViewTextBoxCell();
                cell1.Value = param.Key;

                DataGridViewComboBoxCell cell2 = new DataGridViewComboBoxCell();
                cell2.Items.AddRange(param.Value.ToArray());
                // The value comes from the cell's own items so it shows as a valid choice; an
                // empty option list would throw ArgumentOutOfRangeException here.
                cell2.Value = paramlist[param.Key][0];

                DataGridViewRow row = new DataGridViewRow();
                row.Cells.AddRange(cell1, cell2);
                row.Height = 28;
                row.DefaultCellStyle.Padding = new Padding(3);

                dgv.Rows.Add(row);
            }
        }

        public SetParamDlg()
        {
            InitializeComponent();
            
            // Set after InitializeComponent so the system message-box font replaces the designer's
            // form font; the grids keep the cell font set in their own styles.
            Font = System.Drawing.SystemFonts.MessageBoxFont;
            okBtn.Text = Strings.uiOK;
            cclBtn.Text = Strings.uiCancel;

            SetDGV(dataGridView2, addons);
            SetDGV(dataGridView3, materials);
        }

    }
}
