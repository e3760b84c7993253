/*
 * Shows one quest: its name, its description, its gold and experience rewards, and a completion
 * mark sized to show whether the quest is done.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace AdventureWPF.UserControlsElement
{
    /// <summary>
    /// Interaction logic for QuestTemplate.xaml
    /// </summary>
    public partial class QuestTemplate : UserControl
    {
        public QuestTemplate(Quest quest)
        {
            InitializeComponent();   
            // The contents are filled once at construction, so later changes to the quest object
            // do not appear until a new template is built.
            FillInformation(quest);
        }

        private void FillInformation(Quest quest)
        {
            // The mark is shown by setting its size to its max dimensions and hidden by setting
            // its min dimensions, so the XAML limits decide how it looks.
            if (quest.isCompleted)
            {
                completedMark.Height = completedMark.MaxHeight;
                completedMark.Width = completedMark.MaxWidth;
            }
            else
            {
                completedMark.Height = completedMark.MinHeight;
                completedMark.Width = completedMark.MinWidth;
            }
            questName.Content = quest.name;
            AddDesc(quest.description);
            rewardGold.Content = "Gold: " + quest.rewardGold;
            rewardExp.Content = "Exp: " + quest.rewardExpPoints;
        }

        private void AddDesc(string text)
        {
            // Clearing first keeps exactly one description block in the panel.
            stackDescriptionPanel.Children.Clear();
            TextBlock storyDescription = new TextBlock();
            storyDescription.FontSize = 12;
            storyDescription.TextWrapping = TextWrapping.Wrap;
            storyDescription.TextAlignment = TextAlignment.Left;
            storyDescription.Foreground = Brushes.White;
            storyDescription.Margin = new Thickness(5, 5, 0, 5);
            storyDescription.Text = text;
            stackDescriptionPanel.Children.Add(storyDescription);
        }
    }
}
