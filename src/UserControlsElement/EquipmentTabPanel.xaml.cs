/*
 * Groups the equipment tab's sub-panels so one Update call refreshes them all; Player calls it
 * after item stat changes and for each level gained.
 */
using System.Windows;
using System.Windows.Controls;

namespace AdventureWPF.UserControlsElement
{
    /// <summary>
    /// Interaction logic for EquipmentTabPanel.xaml
    /// </summary>
    public partial class EquipmentTabPanel : UserControl
    {
        public EquipmentTabPanel()
        {
            InitializeComponent();
        }

        public void Update()
        {
            leftEquipmentPanel.Update();
            rightEquipmentPanel.Update();
            bottomEquipmentPanel.Update();
            characterPanelStatsInfo.Update();
        }
    }
}
