/*
 * Wraps one button whose caption and click handling are set from code.
 */
using System.Windows;
using System.Windows.Controls;

namespace AdventureWPF.UserControlsElement
{
    /// <summary>
    /// Interaction logic for ActionButton.xaml
    /// </summary>
    public partial class ActionButton : UserControl
    {
        public ActionButton()
        {
            InitializeComponent();
        }

        public void SetButtonText(string text)
        {
            button.Content = text;
        }

        /// <summary>
        /// Adds with +=, so repeated calls stack handlers instead of replacing them.
        /// </summary>
        public void SetClickEvent(RoutedEventHandler delegat)
        {
            button.Click += delegat;
        }
    }
}
