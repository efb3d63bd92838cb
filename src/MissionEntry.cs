/*
 * Pairs a WorldSpace with a class name string; the constructor sets both, and both stay publicly
 * settable afterwards.
 */
namespace ArmaMySQL
{
    class MissionEntry
    {
        public WorldSpace worldSpace { get; set; }
        public string className { get; set; }
        public MissionEntry(WorldSpace worldSpace, string clsName)
        {
            this.worldSpace = worldSpace;
            this.className = clsName;
        }
    }
}
