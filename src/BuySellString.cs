/*
 * Parses and rebuilds a three-part trade value of the form [qty,"class",type]. The string
 * constructor strips the brackets and quotes and splits on commas, and GetString puts quotes back
 * around the class name only. A parse failure is shown in a message box and leaves any field not
 * yet set at null or 0.
 */
using System;
using System.Windows.Forms;

namespace ArmaMySQL
{
    public class BuySellString
    {
        public BuySellString(string QTY, string ClassName, short Type)
        {
            this.QTY = QTY;
            this.ClassName = ClassName;
            this.Type = Type;
        }

        public BuySellString(string str)
        {
            try
            {
                // For example, [4,"Foo",1] becomes "4,Foo,1", which gives QTY "4", ClassName "Foo"
                // and Type 1.
                str = str.Trim('[', ']').Replace("\"", "");
                this.QTY = str.Split(',')[0];
                this.ClassName = str.Split(',')[1];
                this.Type = Convert.ToInt16(str.Split(',')[2]);
            }
            catch (Exception e)
            {
                MessageBox.Show("Error Reading BuySellString: " + e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        public string GetString()
        {
            return string.Format("[{0},\"{1}\",{2}]",this.QTY,this.ClassName,this.Type);
        }

        public string QTY { get; set; }
        public string ClassName { get; set; }
        public short Type { get; set; }
    }
}
