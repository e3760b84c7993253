/*
 * Resolves one round of combat between the player and the enemy picked in the enemy panel, then
 * refreshes the panels. Attack maps the selected panel to an enemy and randomly picks who strikes
 * first. It then runs PlayerAttack and EnemyAttack in that order, checking for defeat after each
 * blow so a beaten side never strikes back. Both strikes roll on one shared Random and write their
 * result to the story panel. Beating the enemy pays rewards and removes it, while losing restarts
 * the application.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using System.Diagnostics;
using AdventureWPF.UserControlsElement;

namespace AdventureWPF
{
    /// <summary>
    /// Implements the CombatSystem class.
    /// </summary>
    public class CombatSystem
    {
        #region variables

        /// <summary>
        /// The enemy fought in the current round; Attack sets it before any private helper reads
        /// it, so the helpers only make sense while an Attack call is running.
        /// </summary>
        private static Enemy enemy;
        /// <summary>
        /// Read once when the class is first used, so Player.player must already exist by then.
        /// </summary>
        private static Player player = Player.player;
        private static Random random = new Random();
        #endregion
        #region public static functions

        /// <summary>
        /// Executes an attack action.
        /// </summary>
        public static void Attack()
        {
            // Without a selection there is no enemy to index, so the round is refused before any
            // state changes.
            if (MainWindow.mainWindow.enemyPanel.selectedPanel == null)
            {
                MainWindow.AddNewTextBlockIntoStoryPanel(new List<TextAndBrush> { new TextAndBrush("You must select a enemy to attack", Brushes.Red) });
                return;
            }

            // The selected panel's position among the enemy panel's children is used as the index
            // into the location's enemy list, so both must stay in the same order; for example,
            // the third panel fights listOfEnemies[2].
            enemy = player.currentLocation.listOfEnemies[MainWindow.mainWindow.enemyPanel.panelForEnemies.Children.IndexOf(MainWindow.mainWindow.enemyPanel.selectedPanel)];

            //50/50 chance who attack first
            if (random.Next(0, 2) == 0)
            {
                // random.Next(0, 2) yields 0 or 1, so each side strikes first half the time; in
                // this branch the enemy only answers if it survived the player's blow.
                PlayerAttack();
                if (IsEnemyDefeated())
                {
                    Defeated();
                }
                else
                {
                    EnemyAttack();
                    if (IsPlayerDefeated())
                    {
                        // Losing starts a new copy of the program's own executable and then shuts
                        // this one down, so the game begins again from the start instead of
                        // continuing.
                        Process.Start(Application.ResourceAssembly.Location);
                        Application.Current.Shutdown();
                    }
                }
            }
            else
            {
                // The enemy strikes first here, and the player only strikes back if still alive
                // afterwards.
                EnemyAttack();
                if (IsPlayerDefeated())
                {
                    Process.Start(Application.ResourceAssembly.Location);
                    Application.Current.Shutdown();
                }
                else
                {
                    PlayerAttack();
                    if (IsEnemyDefeated())
                    {
                        Defeated();
                    }
                }
            }

            // Defeated clears the selection, so a null selection here means the enemy died and the
            // whole enemy panel is refreshed; otherwise only the fought enemy's health bar is
            // updated.
            if (MainWindow.mainWindow.enemyPanel.selectedPanel == null)
            {
                MainWindow.mainWindow.enemyPanel.Update();
            }
            else
            {
                MainWindow.mainWindow.enemyPanel.selectedPanel.UpdateBar(enemy);
            }
            // The player's stats may have changed in either branch, so this panel is refreshed
            // after every round.
            MainWindow.mainWindow.rightTopStatPanel.Update();
        }
        #endregion
        #region private static functions

        /// <summary>
        /// This function gets stats of player and calculates the damage and decrease enemy health.
        /// </summary>
        private static void PlayerAttack()
        {
            int damage;

            // A player whose Damage stat is 0 still deals 1, so an unarmed player can still hurt
            // an enemy.
            if (player.GetStatInt(Stats.StatsType.Damage) == 0)
            {
                damage = 1;
            }
            else
            {
                damage = player.GetStatInt(Stats.StatsType.Damage);
            }

            // random.Next(0, 255) returns 0 to 254, so with no CriticalChance 51 of 255 rolls
            // (about 20%) are critical, and each point of CriticalChance adds one more winning
            // roll.
            if (random.Next(0, 255) <= 50 + player.GetStatInt(Stats.StatsType.CriticalChance))
            {
                // The bonus is a fifth of the Damage stat rounded down: Damage 5 gives 5 + 1 = 6,
                // Damage 4 gives no bonus, and the 1-damage fallback for a 0 stat also gets no
                // bonus.
                damage += (int)Math.Floor(Player.player.GetStatInt(Stats.StatsType.Damage) * 0.2);
            }

            enemy.DecreaseHealth(damage);
            MainWindow.AddNewTextBlockIntoStoryPanel(new List<TextAndBrush> { new TextAndBrush("You deal " + damage + " damage.", Brushes.Lime) });
            // Each attack costs one energy, whether or not it was critical.
            player.currentEnergy--;
        }

        /// <summary>
        /// This function gets stats of enemy and calculates the damage and decrease player health.
        /// </summary>
        private static void EnemyAttack()
        {
            // Uses the same 0 to 254 roll as the critical hit: with no DodgeChance 51 of 255 rolls
            // dodge, and a dodge skips the damage entirely.
            if (random.Next(0, 255) <= 50 + player.GetStatInt(Stats.StatsType.DodgeChance))
            {
                MainWindow.AddNewTextBlockIntoStoryPanel(new List<TextAndBrush> { new TextAndBrush("You dodged attack from enemy.", Brushes.OrangeRed) });
                return;
            }

            // Damage is d*d/(d + Defence) rounded down, so higher defence softens hits: an enemy
            // with damage 10 deals 10 against Defence 0 and 100/25 = 4 against Defence 15.
            int damage = (int)Math.Floor((double)(enemy.damage * enemy.damage) / (enemy.damage + player.GetStatInt(Stats.StatsType.Defence)));

            Player.player.DecreaseHealth(damage);
            MainWindow.AddNewTextBlockIntoStoryPanel(new List<TextAndBrush> { new TextAndBrush("You get " + damage + " damage.", Brushes.OrangeRed) });
        }

        /// <summary>
        /// Checks if player is defeated or not.
        /// </summary>
        /// <returns>Returns true if player is defeated</returns>
        private static bool IsPlayerDefeated()
        {
            // Health at or below zero counts as defeat, so overkill damage is treated the same as
            // an exact kill.
            if (player.currentHealth <= 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Checks if enemy is defeated or not.
        /// </summary>
        /// <returns>Returns true if enemy is defeated</returns>
        private static bool IsEnemyDefeated()
        {
            // Uses the same rule as for the player: any health at or below zero means the enemy is
            // beaten.
            if (enemy.currentHealth <= 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Player is victory.
        /// </summary>
        private static void Defeated()
        {
            // Runs only after the enemy's health has dropped to zero or below; it rewards the
            // player, restores the player's health and takes the enemy off the location.
            Player.player.AddExperience(enemy.rewardExp);
            Player.player.gold += enemy.rewardGold;
            Player.player.ResetHealth();
            // Removing the enemy shifts later entries down, which keeps the list aligned with the
            // enemy panel once Attack refreshes that panel.
            Player.player.currentLocation.listOfEnemies.Remove(enemy);
            // Clearing the selection is what tells Attack to refresh the whole enemy panel rather
            // than a single health bar.
            MainWindow.mainWindow.enemyPanel.selectedPanel = null;

            List<TextAndBrush> victor = new List<TextAndBrush>()
            {
                new TextAndBrush("You defeat " + enemy.name + " and get " + enemy.rewardGold + " golds and " + enemy.rewardExp + " xp.", Brushes.Lime),
            };
            MainWindow.AddNewTextBlockIntoStoryPanel(victor);
        }
        #endregion
    }
}
