using System.Collections.Generic;
using System.Windows.Media;

namespace AdventureWPF
{
    /// <summary>
    /// Store all locations, quests and items.
    /// </summary>
    public class Database
    {
        #region variables
        /// <summary>
        /// Keyed by location id. The keys match the id passed to each Location, and MoveToLocation
        /// and GetLocation look locations up by these keys.
        /// </summary>
        private static Dictionary<int, Location> listLocations;

        //Story progress variables
        public static bool grandmotherFirst = false; // if first time talked with grandmother
        /// <summary>
        /// Starts true, unlike the other flags: Blacksmith sets it to false after the first
        /// greeting.
        /// </summary>
        public static bool blacksmithFirst = true; // if first time talked with blacksmith
        public static bool blacksmithDecision1Accept = false; // if player accept blacksmith offer
        public static bool blacksmithDecision1Decline = false; // if player decline blacksmith offer
        public static bool blacksmithDecision1Done = false; // if player declinet and blacksmith have a response to player decision
        public static bool goldenClawTaken = false; // if player take a golden claw from cave entrance
        public static bool goldenClawQuestCompleted = false; // when player gave golden claw to blacksmith
        /// <summary>
        /// Set to false by item pickup so the next redraw of a location can skip its description.
        /// Smithy and the grandmother house set it back to true.
        /// </summary>
        public static bool showDescription = true;
        #endregion

        #region init functions    

        /// <summary>
        /// Locations must exist before InitEnemies, which adds enemies into listLocations[3] to
        /// [6].
        /// </summary>
        public static void Init()
        {
            InitLocations();
            InitQuests();
            InitItems();
            InitEnemies();
        }

        /// <summary>
        /// Add locations to dictionary
        /// </summary>
        private static void InitLocations()
        {
            //Locations
            listLocations = new Dictionary<int, Location>();
            listLocations.Add(0, new Location(0, "Old Grandmother House", Location.LocationType.House, LocationDelegates.OldGrandmotherHouse));
            listLocations.Add(1, new Location(1, "Forest Border", Location.LocationType.Forest, LocationDelegates.ForestBorder));
            listLocations.Add(2, new Location(2, "Smithy", Location.LocationType.House, LocationDelegates.Smithy));
            listLocations.Add(3, new Location(3, "Dark Forest", Location.LocationType.Forest, LocationDelegates.DarkForest1));
            listLocations.Add(4, new Location(4, "Dark Forest", Location.LocationType.Forest, LocationDelegates.DarkForest2));
            listLocations.Add(5, new Location(5, "Dark Forest", Location.LocationType.Forest, LocationDelegates.DarkForest3));
            listLocations.Add(6, new Location(6, "Cave Entrance", Location.LocationType.Forest, LocationDelegates.CaveEntrance));
        }

        /// <summary>
        /// Get a location from dictionary
        /// </summary>
        public static Location GetLocation(int id)
        {
            // An unknown id returns null instead of throwing.
            try
            {
                return listLocations[id];
            }
            catch
            {
                return null;
            }
        }

        #endregion
        #region quest functions

        /// <summary>
        /// Quests are looked up by key, and a quest that has been removed afterwards reads as null.
        /// </summary>
        private static Dictionary<int, Quest> listQuest { get; set; }

        /// <summary>
        /// Add quests to database
        /// </summary>
        private static void InitQuests()
        {
            listQuest = new Dictionary<int, Quest>();

            // Argument order is name, description, rewardExp, rewardGold, rewardItem. This quest
            // gives 50 xp and 2 gold.
            listQuest.Add(0, new Quest(

                    "Visit the smithy",
                    "Visit the blacksmithing and meet grandmother son. He has a job for you.",
                    50,
                    2,
                    null
                ));

            listQuest.Add(1, new Quest(

                    "Find the golden claw",
                    "Go into the nearest cave and find a golden claw. Take it back to the Smithy and give it to Blacksmither.",
                    100,
                    10,
                    null
                ));
        }

        /// <summary>
        /// Get a quest from dictionary
        /// </summary>
        /// <param name="key">KEY is ID of quest.</param>
        /// <returns>Returns quest with selected ID.</returns>
        public static Quest GetQuest(int key)
        {
            try
            {
                return listQuest[key];
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Remove a quest from quest list
        /// </summary>
        /// <param name="key">ID of quest</param>
        public static void RemoveQuest(int key)
        {
            try
            {
                // Dictionary.Remove returns false for a missing key and does not throw, so
                // removing twice has no effect.
                listQuest.Remove(key);
            }
            catch { }
        }
        #endregion
        #region item functions

        /// <summary>
        /// These are template items. Callers add Clone() copies to locations, so taking an item
        /// never removes or shares the template.
        /// </summary>
        public static Dictionary<int, Item> listItem { get; private set; }

        /// <summary>
        /// Add new item to item list and setup icon with stats.
        /// </summary>
        private static void InitItems()
        {
            listItem = new Dictionary<int, Item>();

            listItem.Add(0, new Item("Iron Rusty sword", Item.ItemType.Weapon1Hand, "Gift from a blacksmither"));
            listItem.Add(1, new Item("Copper Chestplate", Item.ItemType.Chestplate, "Just a chestplate"));
            listItem.Add(2, new Item("Copper Boots", Item.ItemType.Boots, "Just a Boots"));
            listItem.Add(3, new Item("Wooden Shield", Item.ItemType.Shield, "Just a Shield"));

            // Icons are converted from URI strings, so loading them depends on that address being
            // reachable.
            ImageSourceConverter converter = new ImageSourceConverter();

            listItem[0].icon = (ImageSource)converter.ConvertFromString("https://i.pinimg.com/originals/31/7b/b9/317bb95178e5117de9636cfdc3b42660.png");
            listItem[0].AddStat(new Stats(Stats.StatsType.Damage, 5));

            listItem[1].icon = (ImageSource)converter.ConvertFromString("https://i.pinimg.com/originals/f3/ad/59/f3ad593fce021e6c82d73fd5408573eb.png");
            listItem[1].AddStat(new Stats(Stats.StatsType.Defence, 15));

            listItem[2].icon = (ImageSource)converter.ConvertFromString("https://austinvets.com/wp-content/uploads/2017/10/Cowboy-Boots-PNG-Image.png");
            listItem[2].AddStat(new Stats(Stats.StatsType.Defence, 10));

            listItem[3].icon = (ImageSource)converter.ConvertFromString("https://static.wikia.nocookie.net/elderscrolls/images/e/e4/AurielsShield.png/revision/latest?cb=20120903220428");
            listItem[3].AddStat(new Stats(Stats.StatsType.Defence, 20));
        }

        /// <summary>
        /// Get item from item list
        /// </summary>
        /// <param name="id">Item ID of item</param>
        /// <returns>Returns called item</returns>
        public static Item GetItem(int id)
        {
            try
            {
                return listItem[id];
            }
            catch
            {
                return null;
            }
        }
        #endregion
        #region enemy functions

        /// <summary>
        /// Initialize enemies as list
        /// </summary>
        private static void InitEnemies()
        {
            // Argument order is name, level, maxHealth, damage, rewardGold, rewardExp. For
            // example, a Green slime has 4 HP, deals 1 damage and gives 1 gold and 10 xp.
            listLocations[3].listOfEnemies.Add(new Enemy("Green slime", 1, 4, 1, 1, 10));
            listLocations[3].listOfEnemies.Add(new Enemy("Green slime", 1, 4, 1, 1, 10));
            listLocations[3].listOfEnemies.Add(new Enemy("Angry bee", 1, 10, 3, 2, 20));
            listLocations[4].listOfEnemies.Add(new Enemy("Night elf", 1, 20, 10, 5, 50));
            listLocations[4].listOfEnemies.Add(new Enemy("Night elf", 1, 20, 10, 5, 50));
            listLocations[5].listOfEnemies.Add(new Enemy("Warior", 2, 30, 10, 10, 100));
            listLocations[5].listOfEnemies.Add(new Enemy("Warior", 2, 30, 10, 10, 100));
            listLocations[5].listOfEnemies.Add(new Enemy("Warior", 2, 30, 10, 10, 100));
            listLocations[5].listOfEnemies.Add(new Enemy("Warior", 2, 30, 10, 10, 100));
            // The boss guards the cave. The golden claw can only be taken once every enemy in
            // location 6 is gone.
            listLocations[6].listOfEnemies.Add(new Enemy("The Kobalt Boss", 3, 100, 4, 50, 500));
        }
        #endregion
    }
}
