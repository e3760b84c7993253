/*
 * Shows one stat number; SetStat replaces the label content with the given integer.
 */
using System.Windows.Controls;

namespace AdventureWPF
{
    /// <summary>
    ///     Logique d'interaction pour CharacterStat.xaml
    /// </summary>
    public partial class CharacterStat : UserControl
    {
        public CharacterStat() { InitializeComponent(); }

        public void SetStat(int number) { statNumber.Content = number; }
    }
}
