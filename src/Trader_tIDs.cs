/*
 * Holds one row of the TradertIDs table as read by TraderData.getTrader_tIDs: an ID, a name and a
 * trader number.
 */
namespace ArmaMySQL
{
    public class Trader_tIDs
    {
        public Trader_tIDs(int ID, string Name, int Trader)
        {
            this.ID = ID;
            this.Name = Name;
            this.Trader = Trader;
        }

        public int ID { get; set; }
        public string Name { get; set; }
        public int Trader { get; set; }
    }
}
