/*
 * Converts between a position string of the form [dir,[x,y,z]] and four float fields. Parsing
 * removes every bracket and splits on commas, and getString rebuilds the same shape. Both
 * directions use the invariant culture, so the decimal separator stays a dot on any locale.
 */
using System;
using System.Globalization;
using System.Windows.Forms;

namespace ArmaMySQL
{
    public class WorldSpace
    {
        public WorldSpace(int Direction, float X, float Y, float Z)
        {
            this.Dir = Direction;
            this.X = X;
            this.Y = Y;
            this.Z = Z;
        }

        public float Dir { get; set; }
        public float X { get; set; }
        public float Y { get; set; }
        public float Z { get; set; }

        /// <summary>
        /// For example, Dir 90, X 1.5, Y 2 and Z 0 give "[90,[1.5,2,0]]".
        /// </summary>
        public string getString()
        {
            return string.Format(CultureInfo.InvariantCulture, "[{0},[{1},{2},{3}]]", this.Dir, this.X, this.Y, this.Z);
        }

        public WorldSpace(string strWorldSpace)
        {
            try
            {
                strWorldSpace = strWorldSpace.Replace("[", "");
                strWorldSpace = strWorldSpace.Replace("]", "");

                // "[90,[1.5,2,0]]" becomes "90,1.5,2,0", and the fields are taken by position.
                // Fewer than four values throws, is shown in a message box and leaves the unset
                // fields at 0, while extra values are ignored.
                this.Dir = float.Parse(strWorldSpace.Split(',')[0], CultureInfo.InvariantCulture);
                this.X = float.Parse(strWorldSpace.Split(',')[1], CultureInfo.InvariantCulture);
                this.Y = float.Parse(strWorldSpace.Split(',')[2], CultureInfo.InvariantCulture);
                this.Z = float.Parse(strWorldSpace.Split(',')[3], CultureInfo.InvariantCulture);
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }
    }
}
