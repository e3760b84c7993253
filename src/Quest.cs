namespace AdventureWPF
{
    /// <summary>
    /// Implements the Quest class.
    /// </summary>
    public class Quest
    {
        #region constructors

        /// <summary>
        /// Creates a new instance of quest.
        /// </summary>
        /// <param name="name">Name of quest</param>
        /// <param name="description">Description of quest</param>
        /// <param name="rewardExp">Reward in experience points</param>
        /// <param name="rewardGold">Reward in gold</param>
        /// <param name="rewardItem">Reward in items</param>
        public Quest(string name, string description, int rewardExp, int rewardGold, Item rewardItem)
        {
            this.name = name;
            this.description = description;
            rewardExpPoints = rewardExp;
            this.rewardGold = rewardGold;
            this.rewardItem = rewardItem;
            // Every quest starts not completed.
            isCompleted = false;
        }
        #endregion
        #region getter and setter

        /// <summary>
        /// Name of quest.
        /// </summary>
        public string name { get; set; }

        /// <summary>
        /// Description of quest.
        /// </summary>
        public string description { get; set; }

        /// <summary>
        /// Reward in experience points for completing this quest.
        /// </summary>
        public int rewardExpPoints { get; set; }

        /// <summary>
        /// Reward in gold for completing this quest.
        /// </summary>
        public int rewardGold { get; set; }

        /// <summary>
        /// Reward with specified item. The item will be in the player's next empty slot in the inventory.
        /// </summary>
        public Item rewardItem { get; set; }

        /// <summary>
        /// Indicates whether the quest has been completed or not.
        /// </summary>
        public bool isCompleted { get; set; }
        #endregion
    }
}
