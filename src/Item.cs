using System.Collections.Generic;
using System.Windows.Media;

namespace AdventureWPF
{
    /// <summary>
    /// Implements the Item class.
    /// </summary>
    public class Item
    {
        #region enums

        /// <summary>
        /// Enumeration of all types of item.
        /// </summary>
        public enum ItemType
        {
            Weapon,
            Weapon1Hand,
            Helmet,
            Chestplate,
            Shoulders,
            Gloves,
            Leggings,
            Boots,
            Shield,
            Necklace,
            Waist,
            Wrist,
            Ring,
            QuestItem,
        }
        #endregion
        #region variables

        /// <summary>
        /// All stats from item
        /// </summary>
        public List<Stats> stats;
        #endregion
        #region constructors

        /// <summary>
        /// Creates a new item.
        /// </summary>
        /// <param name="name">Name of item. Each item should have unique name for identification.</param>
        /// <param name="type">Type of item</param>
        /// <param name="description">Description of item</param>
        public Item(string name, ItemType type, string description)
        {
            // Stats start empty and are filled with AddStat after construction.
            this.name = name;
            this.type = type;
            this.description = description;
            stats = new List<Stats>();
        }

        /// <summary>
        /// Copy constructor
        /// </summary>
        /// <param name="item">item to cop</param>
        private Item(Item item)
        {
            name = item.name;
            type = item.type;
            icon = item.icon;
            description = item.description;
            // A new list is built, so adding stats to a clone leaves the original untouched. The
            // Stats objects themselves are shared, and their values cannot be changed from
            // outside.
            stats = new List<Stats>();

            foreach (Stats stat in item.stats)
            {
                stats.Add(stat);
            }
        }
        #endregion
        #region getter and setter

        /// <summary>
        /// Name of item. Each item should have unique name for identification.
        /// </summary>
        public string name { get; private set; }

        /// <summary>
        /// Type of item
        /// </summary>
        public ItemType type { get; private set; }

        /// <summary>
        /// Image for this item. Need to be converted to image using a URI from the internet or a path to a file on your computer.
        /// </summary>
        public ImageSource icon { get; set; }

        /// <summary>
        /// Description of item.
        /// </summary>
        public string description { get; private set; }

        #endregion
        #region public functions

        /// <summary>
        /// Get list of stats
        /// </summary>
        /// <returns>Returns list of stats</returns>
        public List<Stats> GetStats()
        {
            // Returns the live list, not a copy.
            return stats;
        }

        /// <summary>
        /// Add stat.
        /// </summary>
        /// <param name="stat">Stat to add</param>
        public void AddStat(Stats stat)
        {
            stats.Add(stat);
        }

        /// <summary>
        /// Clones this item.
        /// </summary>
        /// <returns>Returns a clone of this item</returns>
        public Item Clone()
        {
            // Used whenever a template from Database is placed in the world or given to the
            // player.
            return new Item(this);
        }

        #endregion
    }
}
