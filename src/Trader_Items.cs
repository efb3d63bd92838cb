/*
 * Holds one row of the traderItems table as built by TraderData.getTrader_Items. Type is already
 * converted to a short, and the other columns are kept as read.
 */
using System;

namespace ArmaMySQL
{
    public class Trader_Items
    {
                public Trader_Items(int ID, string ClassName, short Type, string Group, string Afile)
        {
            this.ID = ID;
            this.ClassName = ClassName;
            this.Type = Type;
            this.Group = Group;
            this.Afile = Afile;
        }

        public int ID { get; set; }
        public string ClassName { get; set; }
        public short Type { get; set; }
        public string Group { get; set; }
        public string Afile { get; set; }
    }
}
