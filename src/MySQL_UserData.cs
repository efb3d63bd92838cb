/*
 * Loads the characters of one player and the objects those characters own. The constructor first
 * reads every character_data row for the player UID. It then reads object_data rows either for one
 * given character ID or for each character it just loaded. Each read opens its own connection and
 * maps columns by position into CharData or ObjectData, parsing the inventory, backpack and
 * position text along the way. On any error it shows a message box and returns the rows read so
 * far.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace ArmaMySQL
{
    public partial class MySQL
    {
        public class UserData : MySQL
        {
            /// <summary>
            /// A charID of 0 selects objects for every loaded character, so a player with
            /// characters 5 and 9 gets the objects of both in one list. A non-zero charID is
            /// queried directly, without checking it against the loaded characters.
            /// </summary>
            public UserData(string playerUID, uint charID = 0)
            {
                this.cData = getCharData(playerUID);
                // Set first so that oData is an empty list, not null, when no character was
                // loaded.
                this.oData = new List<ObjectData>();
                if (charID != 0)
                {
                    this.oData = getObjectData(charID);
                }
                else
                {
                    foreach (CharData c in this.cData)
                    {
                        this.oData.AddRange(getObjectData(c.CharacterID));
                    }
                }

            }

            public List<CharData> cData { get; set; }
            public List<ObjectData> oData { get; set; }

            private List<CharData> getCharData(string uid)
            {
                MySqlConnection conn = MySQL.Connect();
                List<CharData> tmpData = new List<CharData>();
                try
                {
                    conn.Open();
                    // The UID is bound as a parameter rather than formatted into the text, and the
                    // table name is fixed here instead of read from the config.
                    string sql = "SELECT * FROM character_data where PlayerUID = @uid";

                    MySqlCommand cmd = new MySqlCommand(sql, conn);
                    cmd.Parameters.AddWithValue("@uid", uid);
                    MySqlDataReader r = cmd.ExecuteReader();
                    while (r.Read())
                    {
                        // All 23 columns are read by position with direct unboxing casts. A NULL,
                        // or a column whose type differs from the cast (a signed int where uint is
                        // expected, for example), throws and stops the read.
                        uint CharacterID = (uint)r[0];
                        string PlayerUID = (string)r[1];
                        int InstanceID = (int)r[2];
                        DateTime Datestamp = (DateTime)r[3];
                        DateTime LastLogin = (DateTime)r[4];
                        // These three parsers report their own errors in a message box and do not
                        // stop the row from being added.
                        InventoryString Inventory = new InventoryString((string)r[5]);
                        BackPackString Backpack = new BackPackString((string)r[6]);
                        WorldSpace Worldspace = new WorldSpace((string)r[7]);
                        string Medical = (string)r[8];
                        byte Alive = (byte)r[9];
                        uint Generation = (uint)r[10];
                        DateTime LastAte = (DateTime)r[11];
                        DateTime LastDrank = (DateTime)r[12];
                        uint KillsZ = (uint)r[13];
                        uint HeadshotsZ = (uint)r[14];
                        int DistanceFoot = (int)r[15];
                        int Duration = (int)r[16];
                        string CurrentState = (string)r[17];
                        uint KillsH = (uint)r[18];
                        string Model = (string)r[19];
                        uint KillsB = (uint)r[20];
                        int Humanity = (int)r[21];
                        sbyte Infected = (sbyte)r[22];

                        tmpData.Add(new CharData(CharacterID, PlayerUID, InstanceID, Datestamp, LastLogin, Inventory, Backpack, Worldspace, Medical, Alive, Generation, LastAte, LastDrank, KillsZ, HeadshotsZ, DistanceFoot, Duration, CurrentState, KillsH, Model, KillsB, Humanity, Infected));
                    }

                    r.Close();
                    conn.Close();

                }
                catch (Exception e)
                {
                    MessageBox.Show("Error getCharData: " + e.ToString());
                    conn.Close();
                }

                return tmpData;
            }

            private List<ObjectData> getObjectData(uint characterID)
            {
                MySqlConnection conn = MySQL.Connect();
                List<ObjectData> tmpData = new List<ObjectData>();
                try
                {
                    conn.Open();
                    // The numeric ID is formatted straight into the query text, and the table name
                    // is fixed rather than read from the config.
                    string sql = string.Format("SELECT * FROM object_data where CharacterID = {0}", characterID);

                    MySqlCommand cmd = new MySqlCommand(sql, conn);
                    MySqlDataReader r = cmd.ExecuteReader();
                    while (r.Read())
                    {
                        // Eleven columns are mapped by position. Fuel and Damage are unboxed as
                        // double, so those columns must come back as that type.
                        uint ObjectID = (uint)r[0];
                        long ObjectUID = (long)r[1];
                        uint Instance = (uint)r[2];
                        string Classname = (string)r[3];
                        DateTime Datestamp = (DateTime)r[4];
                        uint CharacterID = (uint)r[5];
                        WorldSpace Worldspace = new WorldSpace((string)r[6]);
                        InventoryString Inventory = new InventoryString((string)r[7]);
                        string Hitpoints = (string)r[8];
                        double Fuel = (double)r[9];
                        double Damage = (double)r[10];

                        tmpData.Add(new ObjectData(ObjectID, ObjectUID, Instance, Classname, Datestamp, CharacterID, Worldspace, Inventory, Hitpoints, Fuel, Damage));
                    }

                    r.Close();
                    conn.Close();

                }
                catch (Exception e)
                {
                    MessageBox.Show("Error getObjectData: " + e.ToString());
                    conn.Close();
                }

                return tmpData;
            }
        }
    }
}
