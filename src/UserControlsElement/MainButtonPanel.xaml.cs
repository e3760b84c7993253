/*
 * Shows a list of ActionButton controls as pages in a three-row grid, four columns wide at 1024
 * pixels or less and five columns when wider, and fills unused cells with EmptyButton
 * placeholders. Every change to the list and every page turn goes through Refresh, which rebuilds
 * the grid from scratch. Refresh, the size-change handler and the two arrow handlers share the
 * page number buttonListIndex. Refresh clamps the page number and sets which arrows are enabled,
 * and the arrow handlers depend on that state.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace AdventureWPF.UserControlsElement
{
    /// <summary>
    /// Interaction logic for MainButtonPanel.xaml
    /// </summary>
    public partial class MainButtonPanel : UserControl
    {
        /// <summary>
        /// Order in this list is display order: item k falls on page k/12+1 with four columns, or
        /// k/15+1 with five.
        /// </summary>
        public List<ActionButton> listOfButtons;
           
        /// <summary>
        /// One-based page number; page N shows items 12*(N-1) up to 12*N-1 in the four-column
        /// layout, and 15*(N-1) up to 15*N-1 in the five-column one.
        /// </summary>
        private int buttonListIndex; //for multiple pages

        public MainButtonPanel()
        {
            InitializeComponent();
            listOfButtons = new List<ActionButton>();
            // Only these three rows are ever created, so a page holds 3 × 4 = 12 or 3 × 5 = 15
            // cells.
            grd_content.RowDefinitions.Add(new RowDefinition());
            grd_content.RowDefinitions.Add(new RowDefinition());
            grd_content.RowDefinitions.Add(new RowDefinition());
            buttonListIndex = 1;
        }

        /// <summary>
        /// Empties the list without calling Refresh, so the grid keeps showing the old buttons
        /// until the next Refresh.
        /// </summary>
        public void ListButtonsClear()
        {
            listOfButtons.Clear();
        }

        /// <summary>
        /// Each addition rebuilds the whole grid, so adding n buttons rebuilds it n times.
        /// </summary>
        public void AddButtonToList(ActionButton button)
        {
            listOfButtons.Add(button);
            Refresh();
        }

        /// <summary>
        /// Rebuilds only when the current column count does not match the width, or when the grid
        /// has never been laid out and has 0 columns.
        /// </summary>
        public void CreateButtonsColumnBasedOnWindowWidth()
        {
            // Example: with 5 columns at width 900, this block refreshes to 4 columns, and the
            // check below then sees 4 at a width of 1024 or less and does nothing more.
            if ((grd_content.ColumnDefinitions.Count == 5) || (grd_content.ColumnDefinitions.Count == 0))
            {
                if (this.ActualWidth <= 1024)
                {
                    Refresh();
                }
            }

            // With 0 columns and width 1200, the first block is skipped and this block builds the
            // five-column layout.
            if ((grd_content.ColumnDefinitions.Count == 4) || (grd_content.ColumnDefinitions.Count == 0))
            {
                if (this.ActualWidth > 1024)
                {
                    Refresh();
                }
            }
        }

        public void Refresh()
        {
            // Counts the list items placed on this page. Added to the page's start offset, it
            // gives each item's list index.
            int ActionButtonsCounter = 0;

            if (this.ActualWidth <= 1024)
            {
                // A shorter list or a switch of layout can leave the page outside the page range.
                buttonListIndex = System.Math.Max(1, System.Math.Min(buttonListIndex, (int)System.Math.Ceiling(listOfButtons.Count / 12.0)));
                // Example: 30 buttons give Ceiling(30/12) = 3 pages. Page 1 enables only the right
                // arrow, page 2 enables both, and page 3 enables only the left arrow.
                if (listOfButtons.Count <= 12)
                {
                    btnLeft.IsEnabled = false;
                    btnRight.IsEnabled = false;
                }
                else if (buttonListIndex == 1)
                {
                    btnLeft.IsEnabled = false;
                    btnRight.IsEnabled = true;
                }
                else if ((buttonListIndex > 1) && (buttonListIndex < System.Math.Ceiling(listOfButtons.Count / 12.0)))
                {
                    btnLeft.IsEnabled = true;
                    btnRight.IsEnabled = true;
                }
                else
                {
                    btnLeft.IsEnabled = true;
                    btnRight.IsEnabled = false;
                }

                // Children are cleared before the page's buttons are added again, because a WPF
                // element can have only one parent panel.
                grd_content.ColumnDefinitions.Clear();
                grd_content.Children.Clear();
                grd_content.ColumnDefinitions.Add(new ColumnDefinition());
                grd_content.ColumnDefinitions.Add(new ColumnDefinition());
                grd_content.ColumnDefinitions.Add(new ColumnDefinition());
                grd_content.ColumnDefinitions.Add(new ColumnDefinition());

                // The grid fills row by row. Example: page 2 with counter 5 takes list index 17
                // and places it in row 1, column 1.
                for (int i = 0; i < grd_content.RowDefinitions.Count; i++)
                {
                    for (int j = 0; j < grd_content.ColumnDefinitions.Count; j++)
                    {
                        if ((ActionButtonsCounter + (12 * (buttonListIndex - 1))) < listOfButtons.Count)
                        {
                            listOfButtons[ActionButtonsCounter + (12 * (buttonListIndex - 1))].Margin = new Thickness(3);
                            Grid.SetColumn(listOfButtons[ActionButtonsCounter + (12 * (buttonListIndex - 1))], j);
                            Grid.SetRow(listOfButtons[ActionButtonsCounter + (12 * (buttonListIndex - 1))], i);
                            grd_content.Children.Add(listOfButtons[ActionButtonsCounter + (12 * (buttonListIndex - 1))]);
                            ActionButtonsCounter++;
                        }
                        else
                        {
                            // A new placeholder fills each cell past the end of the list, so the
                            // grid always shows a full set of cells.
                            EmptyButton emptyButton = new EmptyButton();
                            emptyButton.Margin = new Thickness(3);
                            Grid.SetColumn(emptyButton, j);
                            Grid.SetRow(emptyButton, i);
                            grd_content.Children.Add(emptyButton);
                        }
                    }
                }
            }
            else
            {
                // Same clamp as the four-column branch, using 15 cells per page.
                buttonListIndex = System.Math.Max(1, System.Math.Min(buttonListIndex, (int)System.Math.Ceiling(listOfButtons.Count / 15.0)));
                if (listOfButtons.Count <= 15)
                {
                    btnLeft.IsEnabled = false;
                    btnRight.IsEnabled = false;
                }
                else
                {
                    // Same arrow rules as the four-column branch, written as comparisons: left is
                    // enabled past page 1, right before the last page.
                    btnLeft.IsEnabled = buttonListIndex > 1;
                    btnRight.IsEnabled = buttonListIndex < System.Math.Ceiling(listOfButtons.Count / 15.0);
                }

                grd_content.ColumnDefinitions.Clear();
                grd_content.Children.Clear();
                grd_content.ColumnDefinitions.Add(new ColumnDefinition());
                grd_content.ColumnDefinitions.Add(new ColumnDefinition());
                grd_content.ColumnDefinitions.Add(new ColumnDefinition());
                grd_content.ColumnDefinitions.Add(new ColumnDefinition());
                grd_content.ColumnDefinitions.Add(new ColumnDefinition());

                for (int i = 0; i < grd_content.RowDefinitions.Count; i++)
                {
                    for (int j = 0; j < grd_content.ColumnDefinitions.Count; j++)
                    {
                        if ((ActionButtonsCounter + (15 * (buttonListIndex - 1))) < listOfButtons.Count)
                        {
                            listOfButtons[ActionButtonsCounter + (15 * (buttonListIndex - 1))].Margin = new Thickness(3);
                            Grid.SetColumn(listOfButtons[ActionButtonsCounter + (15 * (buttonListIndex - 1))], j);
                            Grid.SetRow(listOfButtons[ActionButtonsCounter + (15 * (buttonListIndex - 1))], i);
                            grd_content.Children.Add(listOfButtons[ActionButtonsCounter + (15 * (buttonListIndex - 1))]);
                            ActionButtonsCounter++;
                        }
                        else
                        {
                            EmptyButton emptyButton = new EmptyButton();
                            emptyButton.Margin = new Thickness(3);
                            Grid.SetColumn(emptyButton, j);
                            Grid.SetRow(emptyButton, i);
                            grd_content.Children.Add(emptyButton);
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Removes only the first button whose inner button content equals the string "Attack", and
        /// refreshes only when one is found.
        /// </summary>
        public void DeleteAttackButton()
        {
            for (int i = 0; i < listOfButtons.Count; i++)
            {
                if (listOfButtons[i].button.Content.Equals("Attack"))
                {
                    listOfButtons.RemoveAt(i);
                    Refresh();
                    // Stopping here also avoids going on with indexes that shifted after RemoveAt.
                    break;
                }
            }
        }

        private void UserControl_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // Runs on every resize, but a rebuild happens only when the width crosses 1024.
            CreateButtonsColumnBasedOnWindowWidth();
        }

        private void BtnLeft_Click(object sender, RoutedEventArgs e)
        {
            // The arrows' enabled state keeps the page number inside the page range, and Refresh
            // brings it back when the list or the layout changes.
            buttonListIndex--;
            Refresh();
        }

        private void BtnRight_Click(object sender, RoutedEventArgs e)
        {
            // Only reachable while the right arrow is enabled, that is, before the last page.
            buttonListIndex++;
            Refresh();
        }
    }
}
