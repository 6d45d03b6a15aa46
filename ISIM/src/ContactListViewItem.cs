/*
 * One tile of the contact list. Its Name is the contact id, so Items[id] and IndexOfKey(id) find it.
 */
using System.Windows.Forms;

namespace ISIM
{
    public class ContactListViewItem : ListViewItem
    {
        public ISIMContact contact;

        public ContactListViewItem(ISIMContact contact)
        {
            this.contact = contact;
            this.Name = contact.id;
        }
    }
}
