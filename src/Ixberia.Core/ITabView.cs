/*
 * A tab of IxberiaForm: a control that shows one catalogue group, reports the item the user picks
 * and can be told which item to select.
 */
using System;
using System.Windows.Forms;

namespace Ixberia.Core
{
    public interface ITabView
    {
        event EventHandler<DbNodeEventArgs> SelectedItemChanged;
        DbNode SelectedItem { get; set; }
        void SetImageList(ImageList list);
        void LoadData(DbNode group);
        void BeforeInsert();
    }
}
