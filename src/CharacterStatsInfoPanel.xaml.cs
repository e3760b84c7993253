/*
 * Builds the character stats screen from two kinds of child controls: six read-only number panels
 * for values such as damage and resistances, and six button panels for stats the player can raise
 * with points. The constructor labels every child once, then Update reads the current player and
 * refreshes all twelve.
 */
using System.Windows.Controls;

namespace AdventureWPF
{
    /// <summary>
    ///     Logique d'interaction pour CharacterStatsInfoPanel.xaml
    /// </summary>
    public partial class CharacterStatsInfoPanel : UserControl
    {
        public CharacterStatsInfoPanel()
        {
            InitializeComponent();
            Init();
        }

        /// <summary>
        /// Each button panel also receives the StatsType it reads and edits; without it the panel
        /// would keep its field's default value and show or change the wrong stat.
        /// </summary>
        private void Init()
        {
            csDamage.statName.Content = "Damage";
            csDefence.statName.Content = "Defence";
            csFireResistance.statName.Content = "Fire Resistance";
            csIceResistance.statName.Content = "Ice Resistance";
            csMagicResistance.statName.Content = "Magic Resistance";
            csVenomResistance.statName.Content = "Venom Resistance";

            csStamina.statPanel.statName.Content = "Stamina";
            csStamina.stat = Stats.StatsType.Stamina;
            csStrength.statPanel.statName.Content = "Strength";
            csStrength.stat = Stats.StatsType.Strength;
            csIntelligence.statPanel.statName.Content = "Intelligence";
            csIntelligence.stat = Stats.StatsType.Intelligence;
            csLuck.statPanel.statName.Content = "Luck";
            csLuck.stat = Stats.StatsType.Luck;
            csCriticalChance.statPanel.statName.Content = "Critical Chance";
            csCriticalChance.stat = Stats.StatsType.CriticalChance;
            csDodgeChance.statPanel.statName.Content = "Dodge Chance";
            csDodgeChance.stat = Stats.StatsType.DodgeChance;
        }

        public void Update()
        {
            // A damage of zero is displayed as 1, so a player with no damage stat reads 1 here
            // while the stored value stays 0.
            if (Player.player.GetStatInt(Stats.StatsType.Damage) == 0)
                csDamage.SetStat(1);
            else
                csDamage.SetStat(Player.player.GetStatInt(Stats.StatsType.Damage));
            csDefence.SetStat(Player.player.GetStatInt(Stats.StatsType.Defence));
            csFireResistance.SetStat(Player.player.GetStatInt(Stats.StatsType.FireResistance));
            csIceResistance.SetStat(Player.player.GetStatInt(Stats.StatsType.IceResistance));
            csMagicResistance.SetStat(Player.player.GetStatInt(Stats.StatsType.MagicResistance));
            csVenomResistance.SetStat(Player.player.GetStatInt(Stats.StatsType.VenomResistance));

            // Each button panel redraws its number and works out its button states again from the
            // current available points.
            csStamina.Update();
            csStrength.Update();
            csIntelligence.Update();
            csLuck.Update();
            csCriticalChance.Update();
            csDodgeChance.Update();
        }
    }
}
