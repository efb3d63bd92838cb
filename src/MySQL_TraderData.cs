/*
 * Loads the trader records for one server instance from tables whose names come from the config,
 * and writes edited trade rows back. The constructor runs separate reads for traders, tIDs and
 * Data, each on its own connection. Each reader maps columns by position into a small record
 * class. On any error it shows a message box and returns the rows collected so far. Trade rows are
 * parsed into ItemString and BuySellString objects on the way in and turned back into text by
 * update.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace ArmaMySQL
{
    public partial class MySQL
    {
        public class TraderData : MySQL
        {
            /// <summary>
            /// The loads share no state, so a failure in one does not stop the others. The list
            /// belonging to a failed load may come back empty or partial.
            /// </summary>
            public TraderData(int instance)
            {
                this.traders = getTraders(instance);
                this.tIDs = getTrader_tIDs();
                this.Data = getTrader_Data();
            }

            public List<Traders> traders { get; set; }
            public List<Trader_tIDs> tIDs { get; set; }
            public  List<Trader_Items> Items { get; set; }
            public  List<Trader_Data> Data { get; set; }

            /// <summary>
            /// Selects the rows whose instance column equals the argument, so instance 11 builds
            /// "... where instance = 11". The table name comes from the serverTraders key.
            /// </summary>
            private List<Traders> getTraders(int instance)
            {
                MySqlConnection conn = MySQL.Connect();
                List<Traders> tmpData = new List<Traders>();
                try
                {
                    conn.Open();
                    string sql = string.Format("SELECT * FROM {0} where instance = {1}", MySQL.SqlHelper.GetTableName("serverTraders"),instance);

                    MySqlCommand cmd = new MySqlCommand(sql, conn);
                    MySqlDataReader r = cmd.ExecuteReader();
                    while (r.Read())
                    {
                        // Columns are read by position, so the table must keep this column order.
                        // A direct cast throws on a different column type or on a NULL, which ends
                        // the loop.
                        int ID = (int)r[0];
                        string Classname = (string)r[1];
                        int Instance = (int)r[2];
                        string Status = (string)r[3];
                        // Read through ToString rather than a cast, so any column type is accepted
                        // and a NULL becomes an empty string.
                        string Static = r[4].ToString();
                        string desc = (string)r[5];

                        tmpData.Add(new Traders(ID, Classname, Instance, Status, Static, desc));
                    }

                    r.Close();
                    // Close is called both here and in the catch, so the connection is closed on
                    // either path.
                    conn.Close();

                }
                catch (Exception e)
                {
                    MessageBox.Show("Error getTrader_Items: " + e.ToString());
                    conn.Close();
                }

                return tmpData;
            }

            /// <summary>
            /// Reads every row of the table named by the TradertIDs key, with no instance filter.
            /// </summary>
            private List<Trader_tIDs> getTrader_tIDs()
            {
                MySqlConnection conn = MySQL.Connect();
                List<Trader_tIDs> tmpData = new List<Trader_tIDs>();
                try
                {
                    conn.Open();
                    string sql = string.Format("SELECT * FROM {0}", MySQL.SqlHelper.GetTableName("TradertIDs"));

                    MySqlCommand cmd = new MySqlCommand(sql, conn);
                    MySqlDataReader r = cmd.ExecuteReader();
                    while (r.Read())
                    {
                        int ID = (int)r[0];
                        string Name = (string)r[1];
                        int Trader = (int)r[2];

                        tmpData.Add(new Trader_tIDs(ID, Name, Trader));
                    }

                    r.Close();
                    conn.Close();

                }
                catch (Exception e)
                {
                    MessageBox.Show("Error getTrader_tIDs: " + e.ToString());
                    conn.Close();
                }

                return tmpData;
            }

            private List<Trader_Items> getTrader_Items()
            {
                MySqlConnection conn = MySQL.Connect();
                List<Trader_Items> tmpData = new List<Trader_Items>();
                try
                {
                    conn.Open();
                    string sql = string.Format("SELECT * FROM {0}", MySQL.SqlHelper.GetTableName("traderItems"));

                    MySqlCommand cmd = new MySqlCommand(sql, conn);
                    MySqlDataReader r = cmd.ExecuteReader();
                    while (r.Read())
                    {
                        int ID = (int)r[0];
                        string ClassName = (string)r[1];
                        // Type goes through Convert.ToInt16, so any numeric column type is
                        // accepted here.
                        short Type = Convert.ToInt16(r[2]);
                        string Group = (string)r[3];
                        string Afile = (string)r[4];

                        tmpData.Add(new Trader_Items(ID, ClassName, Type, Group,Afile));
                    }

                    r.Close();
                    conn.Close();

                }
                catch (Exception e)
                {
                    MessageBox.Show("Error getTrader_Items: " + e.ToString());
                    conn.Close();
                }

                return tmpData;
            }

            private List<Trader_Data> getTrader_Data()
            {
                MySqlConnection conn = MySQL.Connect();
                List<Trader_Data> tmpData = new List<Trader_Data>();
                try
                {
                    conn.Open();
                    // Reads every row of the TradersData table, not only the rows for the traders
                    // loaded above.
                    string sql = string.Format("SELECT * FROM {0}", MySQL.SqlHelper.GetTableName("TradersData"));

                    MySqlCommand cmd = new MySqlCommand(sql, conn);
                    MySqlDataReader r = cmd.ExecuteReader();
                    while (r.Read())
                    {
                        int ID = (int)r[0];
                        // The item, buy and sell columns are parsed here. A malformed value is
                        // reported by those classes, and the row is still added with whatever
                        // fields were set.
                        ItemString Item = new ItemString((string)r[1]);
                        int Qty = (int)r[2];
                        BuySellString Buy = new BuySellString((string)r[3]);
                        BuySellString Sell = new BuySellString((string)r[4]);
                        int Order = (int)r[5];
                        int trader = (int)r[6];
                        string Afile = (string)r[7];

                       tmpData.Add(new Trader_Data( ID,  Item,  Qty,  Buy,  Sell,  Order,  trader,  Afile));
                    }

                    r.Close();
                    conn.Close();

                }
                catch (Exception e)
                {
                    MessageBox.Show("Error getTrader_Data: " + e.ToString());
                    conn.Close();
                }

                return tmpData;
            }


            /// <summary>
            /// Writes every editable field of one trade row back, matched by its ID. The table name
            /// is formatted into the text while all values go through parameters, and order is
            /// back-quoted because it is a reserved word in MySQL. Item, Buy and Sell are
            /// re-serialized with GetString, so a Buy with QTY "2", ClassName "X" and Type 1 is
            /// stored as [2,"X",1].
            /// </summary>
            public bool update(Trader_Data td)
            {
                string sql = "update {0} set item = @item,qty = @qty,buy = @buy,Sell = @sell,`order` = @order,tid = @tid,afile = @afile where id = @id";

                MySqlParameter[] parameters = new MySqlParameter[]
                {
                    new MySqlParameter("@item", td.Item.GetString()),
                    new MySqlParameter("@qty", td.QTY),
                    new MySqlParameter("@buy", td.Buy.GetString()),
                    new MySqlParameter("@sell", td.Sell.GetString()),
                    new MySqlParameter("@order", td.Order),
                    new MySqlParameter("@tid", td.TID),
                    new MySqlParameter("@afile", td.Afile),
                    new MySqlParameter("@id", td.ID)
                };

                return execute(string.Format(sql, MySQL.SqlHelper.GetTableName("TradersData")), parameters);
            }
        }

    }
}
