/*
 * Holds one serverTraders row as read by TraderData.getTraders for a single instance. Static is a
 * string because that column is read through ToString, so whatever its type it arrives as text.
 */
namespace ArmaMySQL
{
    public class Traders
    {
        public Traders(int ID, string Classname, int Instance, string Status, string Static, string desc)
        {
            this.ID = ID;
            this.Classname = Classname;
            this.Instance = Instance;
            this.Status = Status;
            this.Static = Static;
            this.desc = desc;
        }

        public int ID { get; set; }
        public string Classname { get; set; }
        public int Instance { get; set; }
        public string Status { get; set; }
        public string Static { get; set; }
        public string desc { get; set; }
    }
}
