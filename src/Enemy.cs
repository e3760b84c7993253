namespace AdventureWPF
{
    /// <summary>
    /// Implements the Enemy class.
    /// </summary>
    public class Enemy
    {
        #region constructors

        /// <summary>
        /// Creates a new instance of enemy.
        /// </summary>
        /// <param name="name">Name of enemy</param>
        /// <param name="level">Level of enemy</param>
        /// <param name="maxHealth">Max health of enemy</param>
        /// <param name="damage">Damage of enemy</param>
        /// <param name="rewardGold">Reward in gold (count)</param>
        /// <param name="rewardExp">Reward in experience (count)</param>
        public Enemy(string name, int level, int maxHealth, int damage, int rewardGold, int rewardExp)
        {
            this.name = name;
            this.level = level;
            this.maxHealth = maxHealth;
            // Every enemy starts at full health.
            currentHealth = maxHealth;
            this.damage = damage;
            this.rewardExp = rewardExp;
            this.rewardGold = rewardGold;
        }
        #endregion
        #region getter and setter

        /// <summary>
        /// Name of enemy.
        /// </summary>
        public string name { get; private set; }

        /// <summary>
        /// Level of enemy.
        /// </summary>
        public int level { get; private set; }

        /// <summary>
        /// Max health of enemy.
        /// </summary>
        public int maxHealth { get; private set; }

        /// <summary>
        /// Actual health of enemy.
        /// </summary>
        public int currentHealth { get; private set; }

        /// <summary>
        /// Damage of enemy.
        /// </summary>
        public int damage { get; private set; }

        /// <summary>
        /// Reward for defeating this enemy in gold.
        /// </summary>
        public int rewardGold { get; private set; }

        /// <summary>
        /// Reward for defeating this enemy in experience points.
        /// </summary>
        public int rewardExp { get; private set; }
        #endregion
        #region public functions

        /// <summary>
        /// Decrease health of enemy.
        /// </summary>
        /// <param name="hp">Value to decrease. If the damage is negative, it increases the health.</param>
        public void DecreaseHealth(int hp)
        {
            // Health may go below zero. CombatSystem treats any value of 0 or less as defeated.
            currentHealth -= hp;
        }
        #endregion
    }
}
