/*
 * Lists the player's quests as one QuestTemplate each, or shows a centred yellow message when the
 * quest list is empty.
 */
using System.Windows.Controls;
using System.Windows.Media;

namespace AdventureWPF.UserControlsElement
{
    /// <summary>
    /// Interaction logic for QuestPanel.xaml
    /// </summary>
    public partial class QuestPanel : UserControl
    {
        public QuestPanel()
        {
            InitializeComponent();
        } 
        
        /// <summary>
        /// Rebuilds the list from Player.player.quests on each call. Clearing first keeps repeated
        /// calls from stacking duplicate entries.
        /// </summary>
        public void UpdateQuestList()
        {
            storyText.Children.Clear();
            if (Player.player.quests.Count > 0)
            {
                foreach (var item in Player.player.quests)
                {
                    QuestTemplate questTemplate = new QuestTemplate(item);
                    storyText.Children.Add(questTemplate);
                }
            }
            else
            {
                // Shown in place of quest entries only when the player has no quests.
                Label label = new Label();
                label.FontSize = 14;
                label.Foreground = Brushes.Yellow;
                label.HorizontalAlignment = System.Windows.HorizontalAlignment.Center;
                label.VerticalAlignment = System.Windows.VerticalAlignment.Center;
                label.Content = "--No quests available--";
                storyText.Children.Add(label);
            }
        }
    }
}
