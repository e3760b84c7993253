using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace AdventureWPF.UserControlsElement
{
    /// <summary>
    /// Interaction logic for InventorySlot.xaml
    /// </summary>
    ///
    public partial class InventorySlot : UserControl
    {
        #region Normal

        public InventorySlot()
        {
            InitializeComponent();
        }

        #endregion


        #region Inventory

        private Item item;

        // Returns the current item
        public Item GetItem()
        {
            return item;
        }

        // Set a new item in the inventory slot
        public void SetItem(Item item)
        {
            // Skips the redraw when the same item is set again.
            if (this.item != item)
            {
                this.item = item;
                RefreshUI();
            }
        }

        // Shows or hides the icon for the item kept in this inventory slot.
        void RefreshUI()
        {
            if (item != null)
            {
                this.slotImage.Source = item.icon;
            }
            else
            {
                this.slotImage.Source = null;
            }
        }

        #endregion

        #region DragAndDrop

        protected override void OnMouseMove(MouseEventArgs e)
        {
            // Empty slots never start a drag.
            if (item != null)
            {
                base.OnMouseMove(e);

                // we go on to handle our own logic.
                if (e.LeftButton == MouseButtonState.Pressed)
                {
                    DataObject obj = new DataObject();
                    obj.SetData("InventorySlot", this);
                    // Blocks until the drop finishes or is cancelled.
                    DragDrop.DoDragDrop(this, obj, DragDropEffects.Move);
                }
            }
        }

        protected override void OnDrop(DragEventArgs e)
        {
            InventorySlot sourceSlot = (InventorySlot)e.Data.GetData("InventorySlot");
            Item itemFromEq = (Item)e.Data.GetData("ItemFromEquipmentSlot");

            // A drag between inventory slots swaps the two items; the target may be empty.
            if (sourceSlot != null && itemFromEq == null)
            {
                this.FindParent<Inventory_Panel>(this).SwapItems(sourceSlot,this);
                
            }
            else if(sourceSlot == null && itemFromEq != null)
            {

                // An equipment item can only be dropped on an empty slot; otherwise the drop is
                // refused and nothing reloads.
                if (this.item != null)
                {
                    e.Effects = DragDropEffects.None;
                    return;
                }
                else
                {
                    int index = this.FindParent<Inventory_Panel>(this).inventoryList.Children.IndexOf(this);

                    Player.player.AddItemToInventoryOnIndex(itemFromEq, index);
                }

               
            }
            // Reload so the slots mirror the changed inventory array.
            this.UpdateInventoryPanel();
        }



        #endregion
        #region Helpers
        // Deep search by the tree for the first parent element of a specific type.
        public T FindParent<T>(DependencyObject child) where T : DependencyObject
        {
            //get parent item
            DependencyObject parentObject = VisualTreeHelper.GetParent(child);

            // Reaching the tree root without a match returns null, so callers throw if the slot is
            // not inside an Inventory_Panel.
            if (parentObject == null) return null;

            // check if the parent matches the expected type 
            if (parentObject is T)
            {
                // if so, return a parent type
                return (parentObject as T);
            }
            else
            {
                // if not, search deeper
                return FindParent<T>(parentObject);
            }
        }

        private void Border_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Clicking an empty slot clears the details view.
            if (item != null)
            {
                MainWindow.mainWindow.SetItemInInformationPanel(item);
            }
            else
            {
                MainWindow.mainWindow.SetItemInInformationPanel(null);
            }
        }

        public void UpdateInventoryPanel()
        {
            MainWindow.mainWindow.inventoryPanel.ReloadInventory();
        }

        #endregion
    }
}
