/*
 * Holds the one current player as a static instance that the UI panels read and change directly.
 * CreateNewPlayer must run before anything touches Player.player, because it builds the stats
 * table, inventory array and quest list that the other methods index. Inventory, stat and quest
 * methods change this data and then push refreshes to MainWindow panels, so MainWindow.mainWindow
 * must already exist when they run. Experience, quest rewards and Stamina changes feed back into
 * level, gold and health.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media;


namespace AdventureWPF
{
    #region PLAYER_CHARACTER

    public class Player
    {
        /// <summary>
        /// Shared instance set by CreateNewPlayer; it stays null until that first call, which
        /// Inventory_Panel checks when sizing its grid.
        /// </summary>
        public static Player player;

        /// <summary>
        /// Starts at 1 and is raised only in AddExperience; it is shown through GetLevelString.
        /// </summary>
        private int level;
        public Location currentLocation;

        /// <summary>
        /// Keyed by stat type; CreateNewPlayer fills twelve keys with 0, and IncreaseStatValue,
        /// DecreaseStatValue and GetStatInt throw KeyNotFoundException for a key that is missing.
        /// </summary>
        private Dictionary<Stats.StatsType, int> playerStats;
        public Item[] inventory;//Needed get access to the fixed-size table.

        #region INITIAL
        /// <summary>
        /// Replaces any existing player with a fresh one at level 1, with full health and energy,
        /// 100 experience needed for the next level and no points to spend. The inventory length is
        /// fixed here by inventorySize, and every slot starts null.
        /// </summary>
        public static void CreateNewPlayer(string name, int maxHealth, int maxEnergy, int inventorySize, int gold)
        {

            
            player = new Player();
            player.playerStats = new Dictionary<Stats.StatsType, int>();
            player.inventory = new Item[inventorySize];
            player.quests = new List<Quest>();

            player.name = name;

            player.maxHealth = maxHealth;
            player.currentHealth = maxHealth;

            player.maxEnergy = maxEnergy;
            player.currentEnergy = maxEnergy;

            player.level = 1;
            player.maxExperience = 100;
            player.currentExperience = 0;
            player.availablePoint = 0;

            player.gold = gold;

            player.playerStats.Add(Stats.StatsType.Damage, 0);
            player.playerStats.Add(Stats.StatsType.Defence, 0);
            player.playerStats.Add(Stats.StatsType.FireResistance, 0);
            player.playerStats.Add(Stats.StatsType.IceResistance, 0);
            player.playerStats.Add(Stats.StatsType.MagicResistance, 0);
            player.playerStats.Add(Stats.StatsType.VenomResistance, 0);
            player.playerStats.Add(Stats.StatsType.Stamina, 0);
            player.playerStats.Add(Stats.StatsType.Strength, 0);
            player.playerStats.Add(Stats.StatsType.Intelligence, 0);
            player.playerStats.Add(Stats.StatsType.Luck, 0);
            player.playerStats.Add(Stats.StatsType.CriticalChance, 0);
            player.playerStats.Add(Stats.StatsType.DodgeChance, 0);

        }


        #endregion

        #region GETTERS
        public string name { get; private set; }
        public int maxHealth { get; private set; }
        public int currentHealth { get; private set; }
        public int maxEnergy { get; private set; }
        public int currentEnergy { get; set; }
        public int gold { get; set; }
        public int maxExperience { get; private set; }
        public int currentExperience { get; private set; }
        public int availablePoint { get; set; } // number points to increase the player's statistics
        public List<Quest> quests { get; private set; }

        public string GetLevelString()
        {
            return "Level " + level;
        }
        /// <summary>
        /// Reads from the static Player.player instance, not from this one, so it reflects
        /// whichever player CreateNewPlayer made last.
        /// </summary>
        public int GetStatInt(Stats.StatsType stat)
        {
            return player.playerStats[stat];
        }

        public int GetInventorySize()
        {
            return inventory.Length;
        }


        #endregion


        #region INVENTORY

            #region HELPER_FUNCTIONS
        /// <summary>
        /// Adds a clone of every database item in ascending id order, each into the first free
        /// slot; items beyond the inventory size are not stored.
        /// </summary>
        public void GenerateStarterPack()
        {
            // Database hands out its templates only as Clone() copies.
            foreach (int key in Database.listItem.Keys.OrderBy(id => id))
            {
                AddItemToFirstEmptyInventorySlot(Database.listItem[key].Clone());
            }
        }
        #endregion


        #region ADD
        /// <summary>
        /// Scans from slot 0 and fills only the first null slot, then posts a yellow notice and
        /// refreshes the stats. If every slot is taken, the item is not stored and nothing is
        /// shown.
        /// </summary>
        public void AddItemToFirstEmptyInventorySlot(Item item)
        {
            for (int i = 0; i < GetInventorySize(); i++)
            {
                if (inventory[i] == null)
                {
                    inventory[i] = item;

                    MainWindow.AddNewTextBlockIntoStoryPanel(new List<TextAndBrush>() { new TextAndBrush("--new item was added to your inventory--", Brushes.Yellow) });
                    MainWindow.mainWindow.UpdateStats();
                    break;
                }
            }
        }

        /// <summary>
        /// Stores the item only when that slot is empty; an occupied slot is left as it is. The
        /// index must lie within the inventory length.
        /// </summary>
        public void AddItemToInventoryOnIndex(Item item, int index)
        {
            if(inventory[index] == null)
            {
                inventory[index] = item;
            }
        }
        #endregion


        #region REMOVE
        /// <summary>
        /// The item must be in the array; otherwise IndexOf returns -1 and the assignment throws.
        /// </summary>
        public void RemoveItemFromInventory(Item item)
        {
            inventory[Array.IndexOf(inventory, item)] = null;
        }
        /// <summary>
        /// Clears every slot whose item name equals the given string, not just the first one.
        /// </summary>
        public void RemoveItemFromInventory(string item)
        {
            for (int i = 0; i < inventory.Length; i++)
            {
                if (inventory[i] != null && inventory[i].name.Equals(item))
                {
                    inventory[i] = null;
                }

            }
        }
        #endregion

        /// <summary>
        /// Exchanges the two slots' contents, empty ones included; equal indexes leave the array
        /// unchanged.
        /// </summary>
        public void SwapItems(int dragItemIndex, int dropItemIndex)
        {
            var swapItem = inventory[dragItemIndex];

            inventory[dragItemIndex] = inventory[dropItemIndex];
            inventory[dropItemIndex] = swapItem;
        }

        #endregion

        #region STATISTICS

        /// <summary>
        /// Each value goes through ChangeStatValue, so stat types missing from playerStats are
        /// skipped, and Stamina changes only its own value here, not maxHealth.
        /// </summary>
        public void AddStats(Item item) //add item's stats to player's statistics
        {
            foreach (Stats stats in item.stats)   
            {
                ChangeStatValue(stats.GetStatType(), stats.GetValueOfStat());//plus
            }
            MainWindow.mainWindow.equipmentTab.Update();
        }

        //when Stamina will increased max Health increases
        #region  INCREASE & DECREASE
        public void IncreaseStatValue(Stats.StatsType stat, int value)
        {
            playerStats[stat] += value;
            // Each Stamina point adds 10 max health: +3 Stamina raises 100 to 130, and ResetHealth
            // then refills current health to 130.
            if(stat == Stats.StatsType.Stamina) 
            {
               
                    maxHealth += value * 10;
                    ResetHealth();
            }
            
        }
        /// <summary>
        /// Like IncreaseStatValue, this throws for a stat type missing from playerStats, and any
        /// Stamina change also refills current health to the new maximum.
        /// </summary>
        public void DecreaseStatValue(Stats.StatsType stat, int value)
        {
            // Mirrors IncreaseStatValue: each Stamina point taken back removes its 10 max health.
            playerStats[stat] -= value;
            if(stat == Stats.StatsType.Stamina)
            {
                    maxHealth -= value * 10;
                    ResetHealth();
            }
        }
        #endregion

        /// <summary>
        /// Undoes AddStats by passing each value negated, so an item with +5 Damage takes 5 off;
        /// Stamina again leaves maxHealth as it is.
        /// </summary>
        public void RemoveStats(Item item) //remove item's stats to player's statistics
        {
            foreach (Stats stats in item.stats)
            {
                ChangeStatValue(stats.GetStatType(), stats.GetValueOfStat() * (-1));//-(minus)
            }
            MainWindow.mainWindow.equipmentTab.Update();
        }
        #endregion



        #region EXPERIENCE
        public void AddExperience(int experience)
        {
            currentExperience += experience;
            // As many levels as the gain covers: 100 max and 350 gained gives level 3 with 50 exp
            // and max 400.
            while (currentExperience >= maxExperience)
            {
                currentExperience -= maxExperience;
                level++;
                // Each level gained gives one point to spend.
                availablePoint++;
                maxExperience *= 2;
                // Runs once per level, so a gain that covers several levels redraws the tab
                // several times.
                MainWindow.mainWindow.equipmentTab.Update();
            }
        }
        #endregion




        /// <summary>
        /// Used by AddStats and RemoveStats; a stat type missing from playerStats is ignored here
        /// instead of throwing.
        /// </summary>
        private void ChangeStatValue(Stats.StatsType statType, int value)
        {
            try
            {
                playerStats[statType] += value;
            }
            catch (KeyNotFoundException)
            {
                return;
            }
        }

        #region QUESTS
        /// <summary>
        /// A null result or a quest the list already contains is ignored; only a real addition
        /// posts the notice and refreshes the quest tab.
        /// </summary>
        public void AddQuest(int key)
        {
            Quest quest = Database.GetQuest(key);
            if (quest != null && !quests.Contains(quest))
            {
                MainWindow.AddNewTextBlockIntoStoryPanel(new List<TextAndBrush>() { new TextAndBrush("--new quest was added to your quest log--", Brushes.Yellow) });
                quests.Add(quest);
                MainWindow.mainWindow.questTab.UpdateQuestList();
            }
            
        }

        /// <summary>
        /// The prerequisite counts as met when Database.GetQuest returns null for its id;
        /// RemoveQuest calls Database.RemoveQuest when a quest is completed.
        /// </summary>
        public void AddQuest(int key, int idQuestRequired)
        {
            if (Database.GetQuest(idQuestRequired) == null)
            {
                AddQuest(key);
            }
        }

        /// <summary>
        /// Always drops the quest from the list and refreshes the quest tab. Rewards are paid, and
        /// the quest is removed from Database, only if it was completed and in the list; the
        /// experience goes through AddExperience, so one reward can raise several levels.
        /// </summary>
        public void RemoveQuest(int key, bool isCompleted)
        {
            Quest quest = Database.GetQuest(key);
            if (isCompleted && quests.Contains(quest))
            {
                AddExperience(quest.rewardExpPoints);
                gold += quest.rewardGold;
                MainWindow.mainWindow.UpdateStats();
                Database.RemoveQuest(key);
            }
            quests.Remove(quest);
            MainWindow.mainWindow.questTab.UpdateQuestList();
        }
        #endregion

        #region  HEALTH
        /// <summary>
        /// Called after every Stamina change, so changing Stamina also fully heals.
        /// </summary>
        public void ResetHealth()
        {
            currentHealth = maxHealth;
            MainWindow.mainWindow.rightTopStatPanel.Update();
        }
        /// <summary>
        /// No lower bound and no UI refresh here; currentHealth can drop below zero.
        /// </summary>
        public void DecreaseHealth(int hp)
        {
            currentHealth -= hp;
        }

        #endregion
    }
    #endregion
}
