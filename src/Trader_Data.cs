/*
 * Holds one trade row as read by TraderData.getTrader_Data and written back by update, with the
 * item and the buy and sell values held as parsed objects. QTY here is an int, unlike the string
 * QTY inside BuySellString, and TID is written to the tid column.
 */
namespace ArmaMySQL
{
    public class Trader_Data
    {
        public Trader_Data(int ID, ItemString Item, int QTY, BuySellString Buy, BuySellString Sell, int Order, int TID, string Afile)
        {
            this.ID = ID;
            this.Item = Item;
            this.QTY = QTY;
            this.Buy = Buy;
            this.Sell = Sell;
            this.Order = Order;
            this.TID = TID;
            this.Afile = Afile;
        }

        public int ID { get; set; }
        public ItemString Item { get; set; }
        public int QTY { get; set; }
        public BuySellString Buy { get; set; }
        public BuySellString Sell { get; set; }
        public int Order { get; set; }
        public int TID { get; set; }
        public string Afile { get; set; }

    }
}
