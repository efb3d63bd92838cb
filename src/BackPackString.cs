/*
 * Parses a serialized backpack string into a flat list of entries, one per listed class name, each
 * paired with the count at the same position. Weapon entries come from the first nested pair of
 * lists and magazine entries from the second, and the Type byte tells them apart. A failure inside
 * the try is shown in a message box, and the entries added before it stay in the list.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ArmaMySQL
{
    public class BackPackString
    {
        public List<BackPackEntry> bpList { get; set; }

        public BackPackString(string invStr)
        {
            bpList = new List<BackPackEntry>();

            // Quotes are removed first so that all later index arithmetic sees bare class names.
            invStr = invStr.Replace("\"", "");

            // Takes the text after the first "[[" that follows the first comma, up to the first
            // "]]". For "[P,[[A,B],[1,2]],[[M],[3]]]" this yields "A,B],[1,2". Unlike the later
            // steps, a failure here or in the two splits below is not caught in this constructor.
            string backpackItems = invStr.Substring(invStr.IndexOf('[', invStr.IndexOf(',')) + 2, invStr.IndexOf("]]") - invStr.IndexOf('[', invStr.IndexOf(',')) - 2);
            if (backpackItems == ",[")
            {
                return;
            }
            // "A,B" splits into names and "1,2" into counts. An empty name section splits into a
            // single empty string, which the check below skips.
            string[] cItms = backpackItems.Substring(0, backpackItems.IndexOf("],[")).Split(',');
            string[] cAmnts = backpackItems.Substring(backpackItems.IndexOf("],[") + 3).Split(',');

            int j = 0;
            try
            {
                if (cItms[0] != "")
                {
                    foreach (string s in cItms)
                    {
                        // Names and counts are matched by position, so a count list shorter than
                        // the name list throws and lands in the catch.
                        bpList.Add(new BackPackEntry(s, Convert.ToInt32(cAmnts[j]), 0));
                        j++;
                    }
                }

                // Jumps past the second "[[". With the example above the remainder is "M],[3]]]",
                // which gives the name "M" and, once the closing brackets are trimmed, the count
                // "3".
                backpackItems = invStr.Substring(invStr.IndexOf("[[", invStr.IndexOf("[[") + 2) + 2);
                string[] mItms = backpackItems.Substring(0, backpackItems.IndexOf(']')).Split(',');
                backpackItems = backpackItems.Substring(backpackItems.IndexOf("],[") + 3).TrimEnd(']');
                string[] mAmnts = backpackItems.Split(',');
                j = 0;
                if (mItms[0] != "")
                {
                    foreach (string s in mItms)
                    {
                        bpList.Add(new BackPackEntry(s, Convert.ToInt32(mAmnts[j]), 1));
                        j++;
                    }
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("Error Reading backpack string: " + e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        public class BackPackEntry
        {
            public BackPackEntry(string clsName, int a, byte type)
            {
                this.ClassName = clsName;
                this.Ammount = a;
                this.Type = type;
            }
            public string ClassName { get; set; }
            public int Ammount { get; set; }
            public byte Type { get; set; } //0 = weapon 1 = mag
        }
    }
}
