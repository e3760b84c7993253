/*
 * Shows one enemy's name, level, rewards and health on a card, and redraws only the health bar on
 * later updates.
 */
using System.Windows;
using System.Windows.Controls;

namespace AdventureWPF.UserControlsElement
{
    /// <summary>
    /// Interaction logic for EnemyInfoPanel.xaml
    /// </summary>
    public partial class EnemyInfoPanel : UserControl
    {
        public bool selected;
        public EnemyInfoPanel()
        {
            InitializeComponent();
        }

        public void FillInformation(Enemy enemy)
        {
            this.lbl_name.Content = enemy.name;
            this.lbl_level.Content = "Level " + enemy.level;
            this.lbl_gold.Content = "Gold: " + enemy.rewardGold;
            this.lbl_exp.Content = "Exp: " + enemy.rewardExp;
            // The double casts avoid integer division: 30 of 120 health gives 0.25 * 100 = 25 on
            // the bar, where integers would give 0.
            this.pb_health.Value = ((double)enemy.currentHealth / (double)enemy.maxHealth) * 100;
            this.selected = false;
        }

        public void UpdateBar(Enemy enemy)
        {
            this.pb_health.Value = ((double)enemy.currentHealth / (double)enemy.maxHealth) * 100;
        }
    }
}
