/*
 * Parses and rebuilds a two-part value of the form ["class",type]. The string constructor strips
 * the brackets and quotes and splits on the comma, and GetString restores the quotes around the
 * class name.
 */
using System;
using System.Windows.Forms;

namespace ArmaMySQL
{
    public class ItemString
    {
        public ItemString(string ClassName, short Type)
        {
            this.ClassName = ClassName;
            this.Type = Type;
        }

        public ItemString(string str)
        {
            try
            {
            // For example, ["Foo",2] becomes "Foo,2", which gives ClassName "Foo" and Type 2. A
            // missing or non-numeric type is shown in a message box and leaves Type at 0.
            str = str.Trim('[', ']').Replace("\"", "");
            this.ClassName = str.Split(',')[0];
            this.Type = Convert.ToInt16(str.Split(',')[1]);
            }
            catch (Exception e)
            {
                MessageBox.Show("Error Reading ItemString: " + e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        public string GetString()
        {
            return string.Format("[\"{0}\",{1}]",this.ClassName,this.Type);
        }

        public string ClassName { get; set; }
        public short Type { get; set; }
    }
}
