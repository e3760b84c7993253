/*
 * Shows six equipment slots (necklace, waist, two wrists and two rings) and moves items between
 * them and the player's inventory by WPF drag and drop. Each slot's item lives in one field, and
 * Update copies those fields into the slot images after every change. A drop from the inventory
 * carries an "InventorySlot" payload and fills an empty slot of the matching type. A drag out of a
 * slot carries the item under "ItemFromEquipmentSlot", so the wrist and ring pairs can swap with
 * their twin. The isSwapped flag, set by the twin's drop handler during the drag, tells the drag
 * source not to empty its slot.
 */
using AdventureWPF.UserControlsElement;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace AdventureWPF {
	/// <summary>
	/// Interaction logic for EquipmentRightSidePanel.xaml
	/// </summary>
	public partial class EquipmentRightSidePanel : UserControl {

		/// <summary>
		/// Each slot field holds the equipped item, or null when the slot is empty; Update shows
		/// them in order necklace, waist, wrist1, wrist2, ring1, ring2 on slot1 to slot6.
		/// </summary>
		private Item necklace = null;
		private Item waist = null;
		private Item wrist1;
		private Item wrist2;
		private Item ring1;
		private Item ring2;
		/// <summary>
		/// Reset by each drag start and set by a twin-slot drop, so it is only meaningful right
		/// after DoDragDrop returns in the same MouseMove handler.
		/// </summary>
		private bool isSwapped = false;

		public EquipmentRightSidePanel() {
			InitializeComponent();
		}

		/// <summary>
		/// Each empty slot gets a default image loaded from a fixed address, and each filled slot
		/// gets its item's icon, so Update must run after any field changes.
		/// </summary>
		public void Update() {
			if (necklace == null) {
				ImageSourceConverter imageSourceConverter = new ImageSourceConverter();
				slot1.Source = (ImageSource)imageSourceConverter.ConvertFromString("https://i.pinimg.com/originals/c2/ca/70/c2ca70737e71fd000795b39558fcf48a.png");
			} else {
				// An equipped item with a null icon leaves the slot showing whatever image it had
				// before, including the empty-slot image.
				if (necklace.icon != null) {
					slot1.Source = necklace.icon;
				}
			}
			if (waist == null) {
				ImageSourceConverter imageSourceConverter = new ImageSourceConverter();
				slot2.Source = (ImageSource)imageSourceConverter.ConvertFromString("https://i.pinimg.com/originals/7e/96/c6/7e96c6b94eca87a80d47ac99088c372d.png");
			} else {
				if (waist.icon != null) {
					slot2.Source = waist.icon;
				}
			}
			if (wrist1 == null) {
				ImageSourceConverter imageSourceConverter = new ImageSourceConverter();
				slot3.Source = (ImageSource)imageSourceConverter.ConvertFromString("https://mcishop.azureedge.net/mciassets/w_3_0076606_artemis-archer-bracer_415.png");
			} else {
				if (wrist1.icon != null) {
					slot3.Source = wrist1.icon;
				}
			}
			if (wrist2 == null) {
				ImageSourceConverter imageSourceConverter = new ImageSourceConverter();
				slot4.Source = (ImageSource)imageSourceConverter.ConvertFromString("https://mcishop.azureedge.net/mciassets/w_3_0076606_artemis-archer-bracer_415.png");
			} else {
				if (wrist2.icon != null) {
					slot4.Source = wrist2.icon;
				}
			}
			if (ring1 == null) {
				ImageSourceConverter imageSourceConverter = new ImageSourceConverter();
				slot5.Source = (ImageSource)imageSourceConverter.ConvertFromString("http://darksouls3.wdfiles.com/local--files/image-set-rings/Ashen%20Estus%20Ring.png");
			} else {
				if (ring1.icon != null) {
					slot5.Source = ring1.icon;
				}
			}
			if (ring2 == null) {
				ImageSourceConverter imageSourceConverter = new ImageSourceConverter();
				slot6.Source = (ImageSource)imageSourceConverter.ConvertFromString("http://darksouls3.wdfiles.com/local--files/image-set-rings/Ashen%20Estus%20Ring.png");
			} else {
				if (ring2.icon != null) {
					slot6.Source = ring2.icon;
				}
			}
		}

		/// <summary>
		/// Shared drop logic for the necklace and waist slots. These slots have no twin, so they
		/// only accept items from the inventory, and only while empty. A drag that started in an
		/// equipment slot, or that carries no inventory slot, is refused.
		/// </summary>
		private void OnDropHandler(Item.ItemType type, Item equipped, DragEventArgs e) {
			// GetData returns null when the key is absent, so a drag that carries no inventory
			// slot fails the first test and is refused.
			InventorySlot inventorySlot = (InventorySlot)e.Data.GetData("InventorySlot");
			if (inventorySlot == null || (Item)e.Data.GetData("ItemFromEquipmentSlot") != null || equipped != null) {
				e.Effects = DragDropEffects.None;
				return;
			}
			// A matching type is required even though the slot is empty, so a ring dropped on the
			// necklace slot is refused.
			if (inventorySlot.GetItem().type == type) {
				switch (type) {
					case Item.ItemType.Necklace:
						necklace = inventorySlot.GetItem();
						break;
					case Item.ItemType.Waist:
						waist = inventorySlot.GetItem();
						break;
				}
				// The slot field is set before these calls, so Update shows the new icon and the
				// inventory panel is refreshed last.
				Player.player.RemoveItemFromInventory(inventorySlot.GetItem());
				Player.player.AddStats(inventorySlot.GetItem());
				Update();
				inventorySlot.UpdateInventoryPanel();
			} else {
				e.Effects = DragDropEffects.None;
			}
		}

		private void slot1_OnDrop(object sender, DragEventArgs e) {
			OnDropHandler(Item.ItemType.Necklace, necklace, e);
		}
		private void slot2_OnDrop(object sender, DragEventArgs e) {
			OnDropHandler(Item.ItemType.Waist, waist, e);
		}
		/// <summary>
		/// Wrist slot 1 accepts two kinds of drop: a wrist item from the inventory, which equips
		/// it while the slot is empty, or the item being dragged from wrist slot 2, which swaps the
		/// two slots. A drop carrying neither or both payloads does nothing.
		/// </summary>
		private void slot3_OnDrop(object sender, DragEventArgs e) {
			InventorySlot inventorySlot = (InventorySlot)e.Data.GetData("InventorySlot");
			// Reading both keys lets the handler tell an inventory drop from a drag out of another
			// equipment slot.
			Item itemFromEquipmentSlot = (Item)e.Data.GetData("ItemFromEquipmentSlot");
			if (inventorySlot != null && itemFromEquipmentSlot == null) {
				// Refused unless the slot is empty and the item is a wrist item; an occupied slot
				// never trades places with an inventory item.
				if (wrist1 == null && inventorySlot.GetItem().type == Item.ItemType.Wrist) {
					wrist1 = inventorySlot.GetItem();
					Player.player.RemoveItemFromInventory(inventorySlot.GetItem());
					Player.player.AddStats(inventorySlot.GetItem());
					Update();
					inventorySlot.UpdateInventoryPanel();
				} else {
					e.Effects = DragDropEffects.None;
				}
			} else if (inventorySlot == null && itemFromEquipmentSlot != null) {
				// A reference comparison, so only the exact item held in wrist2 counts; an item
				// dragged from a ring or necklace slot is refused.
				if (itemFromEquipmentSlot == wrist2) {
					// Set while the source's DoDragDrop is still running, so slot4_MouseMove sees
					// it when the call returns and keeps wrist2, which now holds the old wrist1
					// item. No stats change, since both items stay equipped.
					isSwapped = true;
					Item temp = wrist1;
					wrist1 = itemFromEquipmentSlot;
					wrist2 = temp;
					Update();
				} else {
					e.Effects = DragDropEffects.None;
				}
			} else {
				return;
			}
		}
		/// <summary>
		/// Mirror of slot3_OnDrop for wrist2, swapping with wrist1.
		/// </summary>
		private void slot4_OnDrop(object sender, DragEventArgs e) {
			InventorySlot inventorySlot = (InventorySlot)e.Data.GetData("InventorySlot");
			Item itemFromEquipmentSlot = (Item)e.Data.GetData("ItemFromEquipmentSlot");
			if (inventorySlot != null && itemFromEquipmentSlot == null) {
				if (wrist2 == null && inventorySlot.GetItem().type == Item.ItemType.Wrist) {
					wrist2 = inventorySlot.GetItem();
					Player.player.RemoveItemFromInventory(inventorySlot.GetItem());
					Player.player.AddStats(inventorySlot.GetItem());
					Update();
					inventorySlot.UpdateInventoryPanel();
				} else {
					e.Effects = DragDropEffects.None;
				}
			} else if (inventorySlot == null && itemFromEquipmentSlot != null) {
				if (itemFromEquipmentSlot == wrist1) {
					isSwapped = true;
					Item temp = wrist2;
					wrist2 = itemFromEquipmentSlot;
					wrist1 = temp;
					Update();
				} else {
					e.Effects = DragDropEffects.None;
				}
			}
		}
		/// <summary>
		/// Same rules as the wrist pair, for ring items, swapping with ring2.
		/// </summary>
		private void slot5_OnDrop(object sender, DragEventArgs e) {
			InventorySlot inventorySlot = (InventorySlot)e.Data.GetData("InventorySlot");
			Item itemFromEquipmentSlot = (Item)e.Data.GetData("ItemFromEquipmentSlot");
			if (inventorySlot != null && itemFromEquipmentSlot == null) {
				if (ring1 == null && inventorySlot.GetItem().type == Item.ItemType.Ring) {
					ring1 = inventorySlot.GetItem();
					Player.player.RemoveItemFromInventory(inventorySlot.GetItem());
					Player.player.AddStats(inventorySlot.GetItem());
					Update();
					inventorySlot.UpdateInventoryPanel();
				} else {
					e.Effects = DragDropEffects.None;
				}
			} else if (inventorySlot == null && itemFromEquipmentSlot != null) {
				if (itemFromEquipmentSlot == ring2) {
					isSwapped = true;
					Item temp = ring1;
					ring1 = itemFromEquipmentSlot;
					ring2 = temp;
					Update();
				} else {
					e.Effects = DragDropEffects.None;
				}
			} else {
				return;
			}
		}
		/// <summary>
		/// Mirror of slot5_OnDrop for ring2, swapping with ring1.
		/// </summary>
		private void slot6_OnDrop(object sender, DragEventArgs e) {
			InventorySlot inventorySlot = (InventorySlot)e.Data.GetData("InventorySlot");
			Item itemFromEquipmentSlot = (Item)e.Data.GetData("ItemFromEquipmentSlot");
			if (inventorySlot != null && itemFromEquipmentSlot == null) {
				if (ring2 == null && inventorySlot.GetItem().type == Item.ItemType.Ring) {
					ring2 = inventorySlot.GetItem();
					Player.player.RemoveItemFromInventory(inventorySlot.GetItem());
					Player.player.AddStats(inventorySlot.GetItem());
					Update();
					inventorySlot.UpdateInventoryPanel();
				} else {
					e.Effects = DragDropEffects.None;
				}
			} else if (inventorySlot == null && itemFromEquipmentSlot != null) {
				if (itemFromEquipmentSlot == ring1) {
					isSwapped = true;
					Item temp = ring2;
					ring2 = itemFromEquipmentSlot;
					ring1 = temp;
					Update();
				} else {
					e.Effects = DragDropEffects.None;
				}
			} else {
				return;
			}
		}

		/// <summary>
		/// DoDragDrop blocks until the drop ends. Only a Move result empties the slot and calls
		/// RemoveStats; any other result keeps the item. No isSwapped test is needed, since no
		/// other slot accepts a necklace from here.
		/// </summary>
		private void slot1_MouseMove(object sender, MouseEventArgs e) {
			if (necklace != null && e.LeftButton == MouseButtonState.Pressed) {
				isSwapped = false;
				DataObject data = new DataObject();
				data.SetData("ItemFromEquipmentSlot", necklace);
				if (DragDrop.DoDragDrop(this, data, DragDropEffects.Move) == DragDropEffects.Move) {
					Player.player.RemoveStats(necklace);
					necklace = null;
				}
				Update();
			}
		}
		private void slot2_MouseMove(object sender, MouseEventArgs e) {
			if (waist != null && e.LeftButton == MouseButtonState.Pressed) {
				isSwapped = false;
				DataObject data = new DataObject();
				data.SetData("ItemFromEquipmentSlot", waist);
				if (DragDrop.DoDragDrop(this, data, DragDropEffects.Move) == DragDropEffects.Move) {
					Player.player.RemoveStats(waist);
					waist = null;
				}
				Update();
			}
		}
		private void slot3_MouseMove(object sender, MouseEventArgs e) {
			if (wrist1 != null && e.LeftButton == MouseButtonState.Pressed) {
				isSwapped = false;
				DataObject data = new DataObject();
				data.SetData("ItemFromEquipmentSlot", wrist1);
				// Example: wrist1 holds A and wrist2 holds B; dragging A onto slot4 makes wrist2 A
				// and wrist1 B and sets isSwapped, so even on a Move result B is not cleared or
				// its stats removed. Without the flag the swapped-in item would be lost.
				if (DragDrop.DoDragDrop(this, data, DragDropEffects.Move) == DragDropEffects.Move && !isSwapped) {
					Player.player.RemoveStats(wrist1);
					wrist1 = null;
				}
				Update();
			}
		}
		private void slot4_MouseMove(object sender, MouseEventArgs e) {
			if (wrist2 != null && e.LeftButton == MouseButtonState.Pressed) {
				isSwapped = false;
				DataObject data = new DataObject();
				data.SetData("ItemFromEquipmentSlot", wrist2);
				if (DragDrop.DoDragDrop(this, data, DragDropEffects.Move) == DragDropEffects.Move && !isSwapped) {
					Player.player.RemoveStats(wrist2);
					wrist2 = null;
				}
				Update();
			}
		}
		private void slot5_MouseMove(object sender, MouseEventArgs e) {
			if (ring1 != null && e.LeftButton == MouseButtonState.Pressed) {
				isSwapped = false;
				DataObject data = new DataObject();
				data.SetData("ItemFromEquipmentSlot", ring1);
				if (DragDrop.DoDragDrop(this, data, DragDropEffects.Move) == DragDropEffects.Move && !isSwapped) {
					Player.player.RemoveStats(ring1);
					ring1 = null;
				}
				Update();
			}
		}
		private void slot6_MouseMove(object sender, MouseEventArgs e) {
			if (ring2 != null && e.LeftButton == MouseButtonState.Pressed) {
				isSwapped = false;
				DataObject data = new DataObject();
				data.SetData("ItemFromEquipmentSlot", ring2);
				if (DragDrop.DoDragDrop(this, data, DragDropEffects.Move) == DragDropEffects.Move && !isSwapped) {
					Player.player.RemoveStats(ring2);
					ring2 = null;
				}
				Update();
			}
		}

		/// <summary>
		/// Clicking a filled slot hands its item to the main window's information panel and
		/// switches to the inventory tab; an empty slot ignores the click.
		/// </summary>
		private void slot1_LeftButtonDown(object sender, MouseButtonEventArgs e) {
			if (necklace != null) {
				MainWindow.mainWindow.SetItemInInformationPanel(necklace);
				MainWindow.mainWindow.DisplayInventoryPanel();
			}
		}
		private void slot2_LeftButtonDown(object sender, MouseButtonEventArgs e) {
			if (waist != null) {
				MainWindow.mainWindow.SetItemInInformationPanel(waist);
				MainWindow.mainWindow.DisplayInventoryPanel();
			}
		}
		private void slot3_LeftButtonDown(object sender, MouseButtonEventArgs e) {
			if (wrist1 != null) {
				MainWindow.mainWindow.SetItemInInformationPanel(wrist1);
				MainWindow.mainWindow.DisplayInventoryPanel();
			}
		}
		private void slot4_LeftButtonDown(object sender, MouseButtonEventArgs e) {
			if (wrist2 != null) {
				MainWindow.mainWindow.SetItemInInformationPanel(wrist2);
				MainWindow.mainWindow.DisplayInventoryPanel();
			}
		}
		private void slot5_LeftButtonDown(object sender, MouseButtonEventArgs e) {
			if (ring1 != null) {
				MainWindow.mainWindow.SetItemInInformationPanel(ring1);
				MainWindow.mainWindow.DisplayInventoryPanel();
			}
		}
		private void slot6_LeftButtonDown(object sender, MouseButtonEventArgs e) {
			if (ring2 != null) {
				MainWindow.mainWindow.SetItemInInformationPanel(ring2);
				MainWindow.mainWindow.DisplayInventoryPanel();
			}
		}
	}
}
