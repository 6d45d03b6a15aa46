/*
 * The contact list of the main window: a ListView of ContactListViewItem tiles, each keyed by its
 * contact's id. MainForm draws the tiles (a 26x26 avatar, two 12x12 icons and the name) and keeps
 * the tile width to the window, reading the tile height set here.
 */
using System;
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

        // A refresh of the main window repaints the tiles: under Mono, Refresh invalidates only the
        // window's own children, not this list inside its panel.
        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            if (Parent != null)
                Parent.Invalidated += delegate { Invalidate(); };
        }
    }
}
