/*
 * Orders contact list rows by a string key made of the availability number followed by the renamed
 * contact name, so rows group by availability first and then by name.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using ISIM;

namespace ISIM
{
    /// <summary>
    /// Implements the manual sorting of ISIMContact items.
    /// </summary>
    public class ISIMcontactComparer : IComparer
    {
        public int Compare(object x, object y)
        {
            int result = -1;
            try
            {
                // Availability 2 and the name Anna give the key "2Anna".
                string xSortKey = (int)(x as ContactListViewItem).contact.availability + Global.Converter.GetRenamedContactName((x as ContactListViewItem).contact);
                string ySortKey = (int)(y as ContactListViewItem).contact.availability + Global.Converter.GetRenamedContactName((y as ContactListViewItem).contact);
                result = String.Compare(xSortKey, ySortKey);
            }
            catch (NullReferenceException)
            {
                // Reached when either argument is not a ContactListViewItem or has no contact,
                // because the as cast then yields null.
                result = -1;
            }
            return result;
        }
    }
}
