using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using AdventureWPF.UserControlsElement;

namespace AdventureWPF
{
    /// <summary>
    /// Logique d'interaction pour EquipmentLeftSidePanel.xaml
    /// </summary>
    public partial class EquipmentLeftSidePanel
    {
        private Item head;
        private Item shoulder;
        private Item chestplate;
        private Item gloves;
        private Item leggings;
        private Item boots;

        /// <summary>
        /// No slot image is set until Update is first called; the Image controls start empty.
        /// </summary>
        public EquipmentLeftSidePanel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Update the image for all the slot
        /// </summary>
        public void Update()
        {
            // An empty slot gets its placeholder icon, loaded from a URL each time Update runs.
            if (head == null)
            {
                // ImageSourceConverter turns the URL string into an ImageSource; a string it
                // cannot convert throws here.
                ImageSourceConverter ic = new ImageSourceConverter();
                
                slot1.Source = (ImageSource) ic.ConvertFromString(@"https://www.freepnglogos.com/uploads/helmet-png/helmet-home-tactical-dynamics-35.png");
            }
            else if(head.icon != null)
            {
                slot1.Source = head.icon;
            }

            if (shoulder == null)
            {
                ImageSourceConverter ic = new ImageSourceConverter();
                
                slot2.Source = (ImageSource) ic.ConvertFromString(@"https://www.pngkit.com/png/full/233-2334960_light-myrmidon-shoulder-armor-shoulder-armor-png.png");
            }
            else if(shoulder.icon != null)
            {
                slot2.Source = shoulder.icon;
            }

            if (chestplate == null)
            {
                ImageSourceConverter ic = new ImageSourceConverter();
                
                slot3.Source = (ImageSource) ic.ConvertFromString(@"https://icon-library.com/images/937041-200.png");
            }
            else if (chestplate.icon != null)
            {
                slot3.Source = chestplate.icon;
            }

            if (gloves == null)
            {
                ImageSourceConverter ic = new ImageSourceConverter();
                
                slot4.Source = (ImageSource) ic.ConvertFromString(@"https://cdn2.iconfinder.com/data/icons/rpg-fantasy-game-basic-ui/512/equipment_costume_armor_glove_hand_metal_knight_warrior_protection-512.png");
            }
            else if(gloves.icon != null)
            {
                slot4.Source = gloves.icon;
            }

            if (leggings == null)
            {
                ImageSourceConverter ic = new ImageSourceConverter();
                
                slot5.Source = (ImageSource) ic.ConvertFromString(@"https://img.icons8.com/ios-glyphs/452/leg-armor.png");
            }
            else if(leggings.icon != null)
            {
                slot5.Source = leggings.icon;
            }

            if (boots == null)
            {
                ImageSourceConverter ic = new ImageSourceConverter();
                
                slot6.Source = (ImageSource) ic.ConvertFromString(@"https://static.thenounproject.com/png/2360081-200.png");
            }
            else if(boots.icon != null)
            {
                slot6.Source = boots.icon;
            }
        }

        /// <summary>
        /// Equip an item if it's type correspond
        /// </summary>
        /// <param name="type">The item type that will be accepted in this slot</param>
        /// <param name="equipped">The item this slot holds now, or null when it is empty</param>
        /// <param name="e">The DragEvent</param>
        private void OnDropHandler(Item.ItemType type, Item equipped, DragEventArgs e)
        {
            // Retrieve the InventorySlot of the dragged item
            InventorySlot inventorySlot = e.Data.GetData("InventorySlot") as InventorySlot;
            
            // A drag that started in one of these equipment slots carries "ItemFromEquipmentSlot"
            // rather than "InventorySlot", so it is refused here; only items coming from the
            // inventory can be equipped, and only into an empty slot.
            if (inventorySlot == null || e.Data.GetData("ItemFromEquipmentSlot") is Item || equipped != null)
            {
                e.Effects = DragDropEffects.None;
                return;
            }
            
            // If the item is the good type
            if (inventorySlot.GetItem().type == type)
            {
                // The outer check already matched the item's type to this slot's type, so the
                // switch only picks which field to fill and the default branch is never reached
                // from the six drop handlers.
                switch (type)
                {
                    case Item.ItemType.Helmet:
                        head = inventorySlot.GetItem();
                        break;
                    case Item.ItemType.Shoulders:
                        shoulder = inventorySlot.GetItem();
                        break;
                    case Item.ItemType.Chestplate:
                        chestplate = inventorySlot.GetItem();
                        break;
                    case Item.ItemType.Gloves:
                        gloves = inventorySlot.GetItem();
                        break;
                    case Item.ItemType.Leggings:
                        leggings = inventorySlot.GetItem();
                        break;
                    case Item.ItemType.Boots:
                        boots = inventorySlot.GetItem();
                        break;
                    default:
                        break;
                }

                // Remove the item from the inventory
                Player.player.RemoveItemFromInventory(inventorySlot.GetItem());
                
                // Unequipping goes through the MouseMove drag, which removes these stats again.
                Player.player.AddStats(inventorySlot.GetItem());

                // Update the images
                Update();

                // Refreshes the inventory panel so the slot the item came from no longer shows it.
                inventorySlot.UpdateInventoryPanel();
            }
            // Else cancel the drop
            else
            {
                e.Effects = DragDropEffects.None;
            }

        }

        /// <summary>
        /// Each slot handler fixes the item type its slot accepts, and slot order matches the field
        /// order: head, shoulder, chestplate, gloves, leggings, boots.
        /// </summary>
        private void slot1_OnDrop(object sender, DragEventArgs e)
        {
            OnDropHandler(Item.ItemType.Helmet, head, e);
        }

        /// <summary>
        /// Bound to slot2's Drop event in the XAML under this name, so renaming it needs the XAML
        /// changed too.
        /// </summary>
        private void slot2_OnDown(object sender, DragEventArgs e)
        {
            OnDropHandler(Item.ItemType.Shoulders, shoulder, e);
        }

        private void slot3_OnDrop(object sender, DragEventArgs e)
        {
            OnDropHandler(Item.ItemType.Chestplate, chestplate, e);
        }

        private void slot4_OnDrop(object sender, DragEventArgs e)
        {
            OnDropHandler(Item.ItemType.Gloves, gloves, e);
        }

        private void slot5_OnDrop(object sender, DragEventArgs e)
        {
            OnDropHandler(Item.ItemType.Leggings, leggings, e);
        }

        private void slot6_OnDrop(object sender, DragEventArgs e)
        {
            OnDropHandler(Item.ItemType.Boots, boots, e);
        }

        private void slot1_MouseMove(object sender, MouseEventArgs e)
        {
            // An empty slot has nothing to drag, so no DataObject is built.
            if (head is null) return;
            
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                // Create the DataObject with the equipment item
                DataObject d = new DataObject();
                // The item goes under the "ItemFromEquipmentSlot" format, which OnDropHandler
                // checks to turn away drops that come from the equipment panel.
                d.SetData("ItemFromEquipmentSlot", head);

                // If the item is dragged outside of this slot
                if (DragDrop.DoDragDrop(this, d, DragDropEffects.Move) == DragDropEffects.Move)
                {
                    Player.player.RemoveStats(head);
                    head = null;
                }

                // Refresh the image
                Update();
            }
        }

        private void slot2_MouseMove(object sender, MouseEventArgs e)
        {
            if (shoulder is null) return;
            
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                // Create the DataObject with the equipment item
                DataObject d = new DataObject();
                d.SetData("ItemFromEquipmentSlot", shoulder);

                // If the item is dragged outside of this slot
                if (DragDrop.DoDragDrop(this, d, DragDropEffects.Move) == DragDropEffects.Move)
                {
                    Player.player.RemoveStats(shoulder);
                    shoulder = null;
                }

                // Refresh the image
                Update();
            }
        }

        private void slot3_MouseMove(object sender, MouseEventArgs e)
        {
            if (chestplate is null) return;
            
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                // Create the DataObject with the equipment item
                DataObject d = new DataObject();
                d.SetData("ItemFromEquipmentSlot", chestplate);

                // If the item is dragged outside of this slot
                if (DragDrop.DoDragDrop(this, d, DragDropEffects.Move) == DragDropEffects.Move)
                {
                    Player.player.RemoveStats(chestplate);
                    chestplate = null;
                }

                // Refresh the image
                Update();
            }
        }

        private void slot4_MouseMove(object sender, MouseEventArgs e)
        {
            if (gloves is null) return;
            
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                // Create the DataObject with the equipment item
                DataObject d = new DataObject();
                d.SetData("ItemFromEquipmentSlot", gloves);

                // If the item is dragged outside of this slot
                if (DragDrop.DoDragDrop(this, d, DragDropEffects.Move) == DragDropEffects.Move)
                {
                    Player.player.RemoveStats(gloves);
                    gloves = null;
                }

                // Refresh the image
                Update();
            }
        }

        private void slot5_MouseMove(object sender, MouseEventArgs e)
        {
            if (leggings is null) return;
            
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                // Create the DataObject with the equipment item
                DataObject d = new DataObject();
                d.SetData("ItemFromEquipmentSlot", leggings);

                // If the item is dragged outside of this slot
                if (DragDrop.DoDragDrop(this, d, DragDropEffects.Move) == DragDropEffects.Move)
                {
                    Player.player.RemoveStats(leggings);
                    leggings = null;
                }

                // Refresh the image
                Update();
            }
        }

        private void slot6_MouseMove(object sender, MouseEventArgs e)
        {
            if (boots is null) return;
            
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                // Create the DataObject with the equipment item
                DataObject d = new DataObject();
                d.SetData("ItemFromEquipmentSlot", boots);

                // If the item is dragged outside of this slot
                if (DragDrop.DoDragDrop(this, d, DragDropEffects.Move) == DragDropEffects.Move)
                {
                    Player.player.RemoveStats(boots);
                    boots = null;
                }

                // Refresh the image
                Update();
            }
        }

        /// <summary>
        /// Display the item's information in the panel
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void slot1_LeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Clicking an empty slot does nothing; an equipped item is shown in the information
            // panel, and then the inventory panel is displayed.
            if (head is null) return;
            
            MainWindow.mainWindow.SetItemInInformationPanel(head);
            MainWindow.mainWindow.DisplayInventoryPanel();
        }

        /// <summary>
        /// Display the item's information in the panel
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void slot2_LeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (shoulder is null) return;
            
            MainWindow.mainWindow.SetItemInInformationPanel(shoulder);
            MainWindow.mainWindow.DisplayInventoryPanel();
        }

        /// <summary>
        /// Display the item's information in the panel
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void slot3_LeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (chestplate is null) return;
            
            MainWindow.mainWindow.SetItemInInformationPanel(chestplate);
            MainWindow.mainWindow.DisplayInventoryPanel();
        }

        /// <summary>
        /// Display the item's information in the panel
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void slot4_LeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (gloves is null) return;
            
            MainWindow.mainWindow.SetItemInInformationPanel(gloves);
            MainWindow.mainWindow.DisplayInventoryPanel();
        }

        /// <summary>
        /// Display the item's information in the panel
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void slot5_LeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (leggings is null) return;
            
            MainWindow.mainWindow.SetItemInInformationPanel(leggings);
            MainWindow.mainWindow.DisplayInventoryPanel();
        }

        /// <summary>
        /// Display the item's information in the panel
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void slot6_LeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (boots is null) return;
            
            MainWindow.mainWindow.SetItemInInformationPanel(boots);
            MainWindow.mainWindow.DisplayInventoryPanel();
        }
    }
}
