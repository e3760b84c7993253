/*
 * Shows one player stat with plus and minus buttons that move points between the player's pool of
 * available points and that stat. The stat field picks which stat the control reads and edits, so
 * it must be set before Update or a click. Each click changes the stat by one, moves one point the
 * other way, then refreshes the equipment tab.
 */
using System.Windows;
using System.Windows.Controls;

namespace AdventureWPF
{
    /// <summary>
    /// Logique d'interaction pour CharacterStatWithButtons.xaml
    /// </summary>
    public partial class CharacterStatWithButtons : UserControl
    {
        public Stats.StatsType stat;

        public CharacterStatWithButtons()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Looks only at the stat value, not at available points: plus is always enabled, and minus
        /// only while the stat is nonzero.
        /// </summary>
        public void EnableButton()
        {
            if (Player.player.GetStatInt(stat) == 0)
            {
                plus.IsEnabled = true;
                minus.IsEnabled = false;
            }
            else
            {
                minus.IsEnabled = true;
                plus.IsEnabled = true;
            }
        }

        public void DisableButton()
        {
            minus.IsEnabled = false;
            plus.IsEnabled = false;
        }

        private void btn_minus_Click(object sender, RoutedEventArgs e)
        {
            Player.player.DecreaseStatValue(stat, 1);
            Player.player.availablePoint += 1;
            MainWindow.mainWindow.equipmentTab.Update();
        }

        private void btn_plus_Click(object sender, RoutedEventArgs e)
        {
            Player.player.IncreaseStatValue(stat, 1);
            Player.player.availablePoint -= 1;
            MainWindow.mainWindow.equipmentTab.Update();
        }

        /// <summary>
        /// Plus needs a free point; minus needs a point already in the stat. Example: with no
        /// available points and a stat of 3, minus is enabled and plus disabled.
        /// </summary>
        public void Update()
        {
            statPanel.SetStat(Player.player.GetStatInt(stat));
            if (Player.player.availablePoint > 0)
            {
                if (Player.player.GetStatInt(stat) == 0)
                {
                    plus.IsEnabled = true;
                    minus.IsEnabled = false;
                }
                else
                {
                    plus.IsEnabled = true;
                    minus.IsEnabled = true;
                }
            }
            else
            {
                if (Player.player.GetStatInt(stat) > 0)
                {
                    minus.IsEnabled = true;
                    plus.IsEnabled = false;
                }
                else
                {
                    minus.IsEnabled = false;
                    plus.IsEnabled = false;
                }
            }
        }
    }
}
