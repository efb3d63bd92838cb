/*
 * Holds one object_data row as read by UserData.getObjectData: identifiers, the owning character,
 * a parsed position, a parsed inventory, and the raw hitpoints, fuel and damage values. It only
 * stores what it is given.
 */
using System;

namespace ArmaMySQL
{
    public class ObjectData
    {
        /// <summary>
        /// Parameter order matches column order 0 to 10 as read by getObjectData, which passes the
        /// values by position.
        /// </summary>
        public ObjectData(uint ObjectID, long ObjectUID, uint Instance, string Classname, DateTime Datestamp,
            uint CharacterID, WorldSpace Worldspace, InventoryString Inventory, string Hitpoints, double Fuel, double Damage)
        {
            this.ObjectID = ObjectID;
            this.ObjectUID = ObjectUID;
            this.Instance = Instance;
            this.Classname = Classname;
            this.Datestamp = Datestamp;
            this.CharacterID = CharacterID;
            this.Worldspace = Worldspace;
            this.Inventory = Inventory;
            this.Hitpoints = Hitpoints;
            this.Fuel = Fuel;
            this.Damage = Damage;
        }

        public uint ObjectID { get; set; }
        public long ObjectUID { get; set; }
        public uint Instance { get; set; }
        public string Classname { get; set; }
        public DateTime Datestamp { get; set; }
        public uint CharacterID { get; set; }
        public WorldSpace Worldspace { get; set; }
        public InventoryString Inventory { get; set; }
        /// <summary>
        /// Kept as the column's raw text, since it is not parsed here.
        /// </summary>
        public string Hitpoints { get; set; }
        public double Fuel { get; set; }
        public double Damage { get; set; }
    }
}
