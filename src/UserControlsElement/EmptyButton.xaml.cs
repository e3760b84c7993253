using System.Windows;
using System.Windows.Controls;

namespace AdventureWPF.UserControlsElement
{
    /// <summary>
    /// Interaction logic for EmptyButton.xaml
    /// </summary>
    public partial class EmptyButton : UserControl
    {
        /// <summary>
        /// Carries no content; an empty grid filler.
        /// </summary>
        public EmptyButton()
        {
            InitializeComponent();
        }
    }
}
