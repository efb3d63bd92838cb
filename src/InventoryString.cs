/*
 * Splits an inventory string of the form [[tools],[mags]] into two lists of strings, and shows any
 * parse error in a message box.
 */
using System;
using System.Collections.Generic;

namespace ArmaMySQL
{
    public class InventoryString
    {
        public InventoryString(string invStr)
        {
            tools = new List<string>();
            mags = new List<string>();

            try
            {
                // For "[[A,B],[C]]", tools gets "A" and "B" and mags gets "C". An empty section
                // such as "[]" adds one empty string rather than nothing.
                tools.AddRange(invStr.Substring(1, invStr.IndexOf(']')).TrimEnd(']').TrimStart('[').Split(','));
                mags.AddRange(invStr.Substring(invStr.IndexOf(']') + 2).TrimEnd(']').TrimEnd(']').TrimStart('[').Split(','));
            }
            catch (Exception e)
            {
                System.Windows.Forms.MessageBox.Show("Error Reading Inventory string: " + e.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        public List<string> tools { get; set; }
        public List<string> mags { get; set; }
    }
}
