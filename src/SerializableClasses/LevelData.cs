/*
 * Describes one level: base level, difficulty, mission kind with its target and reward, and an
 * optional enemies string with a delta.
 */
namespace SerializableClasses
{
    public class LevelData {
        public enum Mission {
            Coins,
            Kills,
            Flips,
            Time,
            KillBoss,
            Demolisher,
            Place,
            Ram,
            Obstacles
        }
        public int baseLevel;
        public int difficulty;
        public Mission mission;
        public float target;
        public float reward;
        public string enemies;
        public float enemies_delta;
        /// <summary>
        /// Leaves every field at its default: zero, the Coins mission and a null enemies string.
        /// </summary>
        public LevelData() { }
        /// <summary>
        /// When omitted, enemies stays null and enemies_delta is 0.
        /// </summary>
        public LevelData(int _baseLevel, int _difficulty,Mission _mission,float _target, float _reward,string _enemies = null, float _enemies_delta = 0f) {
            baseLevel = _baseLevel;
            difficulty = _difficulty;
            mission = _mission;
            target = _target;
            reward = _reward;
            enemies = _enemies;
            enemies_delta = _enemies_delta;
        }
    }
}
