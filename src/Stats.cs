namespace AdventureWPF
{
    /// <summary>
    /// Implements the Stats class.
    /// </summary>
    public class Stats
    {
        #region enums

        /// <summary>
        /// Indicates type of stat.
        /// </summary>
        public enum StatsType
        {
            Damage,
            Defence,
            FireResistance,
            IceResistance,
            MagicResistance,
            VenomResistance,
            Stamina,
            Strength,
            Intelligence,
            Luck,
            CriticalChance,
            /// <summary>
            /// Only Damage, Defence, CriticalChance and DodgeChance are read in combat. The chance
            /// stats add to a 0 to 254 roll.
            /// </summary>
            DodgeChance,
        }
        #endregion
        #region variables

        /// <summary>
        /// Type of stats.
        /// </summary>
        StatsType statType;

        /// <summary>
        /// Value of stats.
        /// </summary>
        int value;
        #endregion
        #region constructors

        /// <summary>
        /// Creates a new instance of stat.
        /// </summary>
        /// <param name="type">Type of stat</param>
        /// <param name="value">Value fot type</param>
        public Stats(StatsType type, int value)
        {
            statType = type;
            this.value = value;
        }

        #endregion
        #region public functions

        /// <summary>
        /// Convert type and value of stat to string.
        /// </summary>
        /// <returns>Type: Value</returns>
        public override string ToString()
        {
            // The enum name is followed by the value, for example "Defence: 15".
            return statType + ": " + value;
        }

        /// <summary>
        /// Get type of stat.
        /// </summary>
        /// <returns>Returns type of stat</returns>
        public StatsType GetStatType()
        {
            return statType;
        }

        /// <summary>
        /// Get value of stat.
        /// </summary>
        /// <returns>Returns integer value of stat</returns>
        public int GetValueOfStat()
        {
            // Combat treats this as a plain integer: damage points, defence points or chance
            // points out of 255.
            return value;
        }
        #endregion
    }
}
