/*
 * Nests level data as game, then packs, then levels; each constructor starts its list empty rather
 * than null.
 */
using System.Collections.Generic;

namespace SerializableClasses
{
    public class GameData
    {
        public List<PackData> packs;

        public GameData()
        {
            packs = new List<PackData>();
        }
    }

    public class PackData
    {
        public List<LevelData> levels;

        public PackData()
        {
            levels = new List<LevelData>();
        }
    }
}
