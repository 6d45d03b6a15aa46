/*
 * The contact list of the main window: a ListView of ContactListViewItem tiles, each keyed by its
 * contact's id. MainForm draws the tiles (a 26x26 avatar, two 12x12 icons and the name) and keeps
 * the tile width to the window, reading the tile height set here.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ISIM
{
    public class ContactListView : ListView
    {
        public ContactListView()
        {
            this.TileSize = new Size(188, 28);
        }
    }
}
