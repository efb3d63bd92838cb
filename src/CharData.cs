/*
 * Holds one character_data row as read by UserData.getCharData. The inventory, backpack and
 * position columns arrive already parsed into InventoryString, BackPackString and WorldSpace
 * objects, and every other column keeps its raw value. The class only stores what it is given and
 * does no validation or conversion of its own.
 */
using System;

namespace ArmaMySQL
{
    public class CharData
    {
        /// <summary>
        /// Parameters follow column order 0 to 22 of the query result, and getCharData passes them
        /// by position. Reordering either side still compiles but silently swaps values of the same
        /// type, such as the uint kill counters or the three DateTime stamps.
        /// </summary>
        public CharData(uint CharacterID, string PlayerUID, int InstanceID, DateTime Datestamp, DateTime LastLogin,
            InventoryString Inventory, BackPackString Backpack, WorldSpace Worldspace, string Medical, byte Alive, uint Generation,
            DateTime LastAte, DateTime LastDrank, uint KillsZ, uint HeadshotsZ, int DistanceFoot, int Duration, string CurrentState,
            uint KillsH, string Model, uint KillsB, int Humanity, sbyte Infected)
        {
            this.CharacterID = CharacterID;
            this.PlayerUID = PlayerUID;
            this.InstanceID = InstanceID;
            this.Datestamp = Datestamp;
            this.LastLogin = LastLogin;
            this.Inventory = Inventory;
            this.Backpack = Backpack;
            this.Worldspace = Worldspace;
            this.Medical = Medical;
            this.Alive = Alive;
            this.Generation = Generation;
            this.LastAte = LastAte;
            this.LastDrank = LastDrank;
            this.KillsZ = KillsZ;
            this.HeadshotsZ = HeadshotsZ;
            this.DistanceFoot = DistanceFoot;
            this.Duration = Duration;
            this.CurrentState = CurrentState;
            this.KillsH = KillsH;
            this.Model = Model;
            this.KillsB = KillsB;
            this.Humanity = Humanity;
            this.Infected = Infected;
        }

        /// <summary>
        /// Unsigned because getCharData unboxes this column straight to uint, and a column of a
        /// different type would make that cast throw instead of converting.
        /// </summary>
        public uint CharacterID { get; set; }
        public string PlayerUID { get; set; }
        public int InstanceID { get; set; }
        public DateTime Datestamp { get; set; }
        public DateTime LastLogin { get; set; }
        public InventoryString Inventory { get; set; }
        public BackPackString Backpack { get; set; }
        public WorldSpace Worldspace { get; set; }
        /// <summary>
        /// Kept as the raw column text, since nothing here parses it.
        /// </summary>
        public string Medical { get; set; }
        public byte Alive { get; set; }
        public uint Generation { get; set; }
        public DateTime LastAte { get; set; }
        public DateTime LastDrank { get; set; }
        public uint KillsZ { get; set; }
        public uint HeadshotsZ { get; set; }
        public int DistanceFoot { get; set; }
        public int Duration { get; set; }
        public string CurrentState { get; set; }
        public uint KillsH { get; set; }
        public string Model { get; set; }
        public uint KillsB { get; set; }
        public int Humanity { get; set; }
        public sbyte Infected { get; set; }
    }
}
