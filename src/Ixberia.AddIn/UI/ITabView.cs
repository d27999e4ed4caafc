/*
 * A tab of the catalogue window as this version's views implement it: the selection is read,
 * never set from outside.
 */
using System;
using System.Windows.Forms;
using Ixberia.Core;

namespace Ixberia.AddIn.UI
{
    public interface ITabView
    {
        event EventHandler<DbNodeEventArgs> SelectedItemChanged;
        DbNode SelectedItem { get; }
        void SetImageList(ImageList list);
        void LoadData(DbNode group);
        void BeforeInsert();
    }

    /// <summary>
    /// The image browser that Ixberia.Core holds, under the name this version's designer code uses.
    /// </summary>
    public class ImageView : Ixberia.Core.ImageView { }
}
