/*
 * Lays out the inventory as a grid of InventorySlot controls sized to the scroll viewer's width,
 * and shows details of an item picked for inspection. SizeHandler rebuilds the grid on every size
 * change, creating one slot per inventory entry in row-major order, so a slot's index among the
 * grid's children equals its index in Player.player.inventory; ReloadInventory and SwapItems
 * depend on that match. Slots only display items: changes go through Player, and ReloadInventory
 * then copies them back into the slots.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace AdventureWPF.UserControlsElement
{
    /// <summary>
    /// Interaction logic for Inventory_Panel.xaml
    /// </summary>
    public partial class Inventory_Panel : UserControl
    {
        /// <summary>
        /// The item whose details UpdateInformationAboutItem shows; null clears the panel.
        /// </summary>
        private Item itemToInspect;
        public Inventory_Panel()
        {
            InitializeComponent();
            SizeHandler();
            
        }

        private void SizeHandler()
        {

            //Number of columns that can fit into the scroll viewer
            //75% of scroll panel width divided by width of each column

            int numOfItems;
            // The panel can be built before any player exists; then no slots are made.
            if(Player.player == null)
            {
                numOfItems = 0;
            }
            else
            {
                numOfItems = Player.player.GetInventorySize();
            }

            this.inventoryList.RowDefinitions.Clear();
            this.inventoryList.ColumnDefinitions.Clear();
            this.inventoryList.Children.Clear();

            // The int cast applies before dividing, so this is integer division: a width of 310
            // gives 300 / 74 = 4 columns. Before layout, ActualWidth is 0, which gives 0 columns,
            // so nothing is built until SizeChanged fires.
            int columns = (int)(scrollViewer.ActualWidth-10) / 74;

            //Number of required rows to fit all numOfItems columns into the calculated columns
            //divide numOfItems by the calculated number of columns rounded up

            if (columns > 0)
            {
                // With 10 items and 4 columns this is ceil(2.5) = 3 rows, the last one holding 2
                // slots.
                int rows = (int)Math.Ceiling((double)numOfItems / (double)columns);


                //Dynamically create all the require row and column definitions
                for (int i = 0; i < rows; i++)
                {

                    RowDefinition rowdef = new RowDefinition();
                    rowdef.Height = GridLength.Auto;
                    inventoryList.RowDefinitions.Add(rowdef);

                    for (int j = 0; j < columns; j++)
                    {

                        // Column definitions are added on the first row only; later rows reuse them.
                        ColumnDefinition coldef = new ColumnDefinition();
                        // The columns share the width minus 20 px: 310 wide with 4 columns gives
                        // 72.5 px each.
                        coldef.Width = new GridLength((scrollViewer.ActualWidth - 20) / columns, GridUnitType.Pixel);
                        if (i == 0)
                        {
                            inventoryList.ColumnDefinitions.Add(coldef);
                        }
                        // Stops creating slots once there is one per inventory entry.
                        if (inventoryList.Children.Count < numOfItems)
                        {
                            var temp = new InventorySlot();
                            temp.VerticalAlignment = VerticalAlignment.Center;
                            temp.HorizontalAlignment = HorizontalAlignment.Center;
                            temp.AllowDrop = true;
                            Grid.SetRow(temp, i);
                            Grid.SetColumn(temp, j);
                            this.inventoryList.Children.Add(temp);

                        }
                    }

                }
                // New slots start empty, so the items are copied in right after the rebuild.
                ReloadInventory();
            }

        }

        public void SetItemForInspect(Item item)
        {
            this.itemToInspect = item;
            UpdateInformationAboutItem();
        }

        /// <summary>
        /// Pushes each inventory entry into the slot at the same child index; SetItem redraws only
        /// when the item has changed.
        /// </summary>
        public void ReloadInventory()
        {
            for (int i = 0; i < this.inventoryList.Children.Count; i++)
            {
                (this.inventoryList.Children[i] as InventorySlot).SetItem(Player.player.inventory[i]);
                
            }

        }

        /// <summary>
        /// Maps both slots to inventory indexes by their position among the grid's children, swaps
        /// those entries in Player, then redraws; a null source only redraws.
        /// </summary>
        public void SwapItems(InventorySlot sourceSlot, InventorySlot targetSlot)
        {
            if(sourceSlot != null)
            {
                Player.player.SwapItems(this.inventoryList.Children.IndexOf(sourceSlot), this.inventoryList.Children.IndexOf(targetSlot));
            }
            ReloadInventory();

        }

        /// <summary>
        /// Clears and rebuilds the detail list, with name and type on top, then one white label per
        /// stat using Stats.ToString.
        /// </summary>
        public void UpdateInformationAboutItem()
        {
            this.panelForInformationAboutItem.Children.Clear();
            if (itemToInspect == null)
            {
                itemImage.Source = null;
                return;
            }

            itemImage.Source = itemToInspect.icon;

            BrushConverter brushConverter = new BrushConverter();

            var itemName = new Label();
            itemName.Padding = new Thickness(2);
            itemName.FontSize = 15;
            itemName.Foreground = (Brush)brushConverter.ConvertFromString("#FFFFFF88");
            itemName.Content = itemToInspect.name;
            itemName.HorizontalAlignment = HorizontalAlignment.Center;

            var typeOfItem = new Label();
            typeOfItem.Padding = new Thickness(2, 2, 2, 10);
            typeOfItem.FontSize = 12;
            typeOfItem.Foreground = (Brush)brushConverter.ConvertFromString("#FF66FF66");
            typeOfItem.Content = itemToInspect.type;
            typeOfItem.HorizontalAlignment = HorizontalAlignment.Center;



            panelForInformationAboutItem.Children.Add(itemName);
            panelForInformationAboutItem.Children.Add(typeOfItem);

            if (itemToInspect.stats.Count > 0)
            {
                foreach (Stats stat in itemToInspect.stats)
                {
                    var statFromItem = new Label();
                    statFromItem.Padding = new Thickness(2);
                    statFromItem.FontSize = 15;
                    statFromItem.Foreground = Brushes.White;
                    statFromItem.Content = stat.ToString();
                    statFromItem.HorizontalAlignment = HorizontalAlignment.Left;
                    panelForInformationAboutItem.Children.Add(statFromItem);


                }
            }
            
        }


        /// <summary>
        /// Every resize discards all slots and recreates them, then reloads the items from Player.
        /// </summary>
        private void ScrollViewer_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            SizeHandler();
            
        }

        /// <summary>
        /// Same effect as ReloadInventory.
        /// </summary>
        public void UpdateInventoryPanel()
        {
            ReloadInventory();
        }
    }
}
