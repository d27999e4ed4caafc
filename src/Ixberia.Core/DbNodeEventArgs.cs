/*
 * Carries the DbNode that a tab view reports as its new selection to the form's
 * SelectedItemChanged handler.
 */
using System.Windows.Forms;

namespace Ixberia.Core
{
    public class DbNodeEventArgs
    {
        DbNode node;
        public DbNode Node
        {
            get => node;
        }

        public DbNodeEventArgs(DbNode n)
        {
            node = n;
        }
    }
}
