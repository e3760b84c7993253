/*
 * Copies the current player's name, level text, and experience, health and energy values into the
 * panel's labels and progress bars.
 */
using System.Windows.Controls;

namespace AdventureWPF
{
    /// <summary>
    ///     Logique d'interaction pour CharacterMainStatPanel.xaml
    /// </summary>
    public partial class CharacterMainStatPanel : UserControl
    {
        public CharacterMainStatPanel() { InitializeComponent(); }

        public void Update()
        {
            lblName.Content = Player.player.name;
            lblLevel.Content = Player.player.GetLevelString();
            // Each Maximum is set before its Value, so the new value is held within the new range
            // rather than the old one.
            pbExperience.Maximum = Player.player.maxExperience;
            pbExperience.Value = Player.player.currentExperience;

            pbHealth.Maximum = Player.player.maxHealth;
            pbHealth.Value = Player.player.currentHealth;

            pbEnergy.Maximum = Player.player.maxEnergy;
            pbEnergy.Value = Player.player.currentEnergy;
        }
    }
}
