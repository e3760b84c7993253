/*
 * Rebuilds the enemy list from the player's current location and tracks which enemy card the user
 * picked. Update replaces every card, and ClickEnemy moves a highlight border so that only the
 * last clicked card is marked; selectedPanel holds that card for other code to read.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;

namespace AdventureWPF.UserControlsElement
{
    /// <summary>
    /// Interaction logic for EnemyPanel.xaml
    /// </summary>
    public partial class EnemyPanel : UserControl
    {
        /// <summary>
        /// Last clicked card; it stays null until the first click.
        /// </summary>
        public EnemyInfoPanel selectedPanel;
        
        public EnemyPanel()
        {  
            InitializeComponent();
            selectedPanel = null;
        }

        /// <summary>
        /// Needs Player.player with a current location. An empty enemy list shows a notice and
        /// removes the attack button; otherwise each enemy gets a card wired to ClickEnemy.
        /// </summary>
        public void Update()
        {
            panelForEnemies.Children.Clear();
            List<Enemy> enemies = Player.player.currentLocation.listOfEnemies;

            if (enemies.Count == 0)
            {
                Label lbl = new Label();
                lbl.FontSize = 14;
                lbl.Foreground = Brushes.Yellow;
                lbl.HorizontalAlignment = HorizontalAlignment.Center;
                lbl.VerticalAlignment = VerticalAlignment.Center;
                lbl.Content = "--No enemies in current location--";
                panelForEnemies.Children.Add(lbl);
                MainWindow.mainWindow.buttonPanel.DeleteAttackButton();
            }
            else
            {
                foreach (Enemy enemy in enemies)
                {
                    var temp = new EnemyInfoPanel();
                    temp.Margin = new Thickness(0, 10, 0, 10);
                    temp.MouseDown += ClickEnemy;
                    temp.FillInformation(enemy);

                    panelForEnemies.Children.Add(temp);
                }
            }
        }

        private void ClickEnemy(object sender, MouseEventArgs e)
        {
            if (this.selectedPanel != null)
            {
                // Hides the previous card's border with a fully transparent colour before
                // highlighting the clicked card with the same colour at full opacity.
                selectedPanel.selectionBorder.BorderBrush = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#00EEEE00"));
            }
            var panel = (EnemyInfoPanel)sender;
            panel.selectionBorder.BorderBrush = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FFEEEE00"));
            this.selectedPanel = panel;
            Console.WriteLine();

        }
    }
}
