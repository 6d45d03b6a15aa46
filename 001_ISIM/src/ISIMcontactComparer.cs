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
                string text1 = (int)(x as ContactListViewItem).contact.availability + Global.Converter.GetRenamedContactName((x as ContactListViewItem).contact);
                string text2 = (int)(y as ContactListViewItem).contact.availability + Global.Converter.GetRenamedContactName((y as ContactListViewItem).contact);
                result = String.Compare(text1, text2);
            }
            catch (NullReferenceException)
            {
                result = -1;
            }
            return result;
        }
    }
}
