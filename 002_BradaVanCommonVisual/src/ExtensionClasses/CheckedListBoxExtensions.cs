/*
 * Reads and writes the checked state of a WinForms CheckedListBox as lists of strings, matching
 * items by their ToString text.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace BradaVan.Common.Visual.ExtensionClasses
{
    public static class CheckedListBoxExtensions
    {
        public static List<string> GetCheckedStrings(this CheckedListBox chkBox)
        {
            List<string> checkedStrings = new List<string>();
            foreach (object obj in chkBox.CheckedItems)
            {
                checkedStrings.Add(obj.ToString());
            }
            return checkedStrings;
        }

        public static void CheckValuesFromList(this CheckedListBox chkBox, List<string> values)
        {
            for (int i = 0; i < chkBox.Items.Count; i++)
            {
                var item = chkBox.Items[i].ToString();
                // Every item is written, so items whose text is not in values become unchecked;
                // List.Contains compares exactly and case-sensitively, and items with equal text
                // all follow the same entry.
                chkBox.SetItemChecked(i, values.Contains(item));
            }
        }
    }
}
