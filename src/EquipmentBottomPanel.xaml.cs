/*
 * Manages two equipment slots, main and second, filled by drag and drop from the inventory or by
 * dragging between the two slots. Equipping from the inventory removes the item from the inventory
 * and adds its stats to the player; dragging an item out to another target that accepts the move
 * removes its stats and empties the slot. The isSwapped flag links both ends of one drag: the drop
 * handler sets it during the blocking DoDragDrop call, and the source slot reads it afterwards to
 * tell a swap from a removal.
 */
using AdventureWPF.UserControlsElement;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;

namespace AdventureWPF
{
	/// <summary>
	/// Logique d'interaction pour EquipmentBottomPanel.xaml
	/// </summary>
	public partial class EquipmentBottomPanel
	{
		/// <summary>
		/// The held items; null means the slot is empty.
		/// </summary>
		private Item mainWeapon = null;
		private Item secondWeapon = null;

		private bool isSwapped = false;

		public EquipmentBottomPanel()
		{
			InitializeComponent();
		}

		public void Update()
		{
			// An empty slot gets a fixed placeholder picture loaded from a string; a filled slot
			// shows the item's icon only when it has one, otherwise it keeps whatever image it
			// had.
			if (mainWeapon == null)
			{
				ImageSourceConverter ic = new ImageSourceConverter();
				mainSlot.Source =
					(ImageSource) ic.ConvertFromString(
						"https://image.flaticon.com/icons/png/512/95/95606.png");
			}
			else
			{
				if (mainWeapon.icon != null)
					mainSlot.Source = mainWeapon.icon;
			}

			if (secondWeapon == null)
			{
				ImageSourceConverter ic = new ImageSourceConverter();
				secondSlot.Source =
				(ImageSource)ic.ConvertFromString(
					"http://pngimg.com/uploads/shield/shield_PNG1259.png");
			}
			else
			{
				if (secondWeapon.icon != null)
					secondSlot.Source = secondWeapon.icon;

			}
		}

		private void mainSlot_OnDrop(object sender, DragEventArgs e)
		{
			// GetData gives null for a format the drag does not carry, so these two values tell
			// whether the drag came from an inventory slot or from one of these equipment slots.
			InventorySlot slotItem = (InventorySlot) e.Data.GetData("InventorySlot");
			Item slotItem2 = (Item) e.Data.GetData("ItemFromEquipmentSlot");
			// The drag came from the inventory. The main slot takes only one-handed weapons, and only
			// while it is empty; anything else is refused with DragDropEffects.None.
			if (slotItem != null && slotItem2 == null)
			{
				if (mainWeapon == null && slotItem.GetItem().type == Item.ItemType.Weapon1Hand)
				{
					mainWeapon = slotItem.GetItem();
					Player.player.RemoveItemFromInventory(slotItem.GetItem());
					Player.player.AddStats(slotItem.GetItem());
					this.Update();
					slotItem.UpdateInventoryPanel();
				}
				else
				{
					e.Effects = DragDropEffects.None;
				}
				return;
			}

			Item draggedItem = (Item)e.Data.GetData("ItemFromEquipmentSlot");
			if (slotItem == null && slotItem2 != null)
			{
				// A slot-to-slot drop is accepted only when it brings the other slot's item.
				// Example: main holds A, second holds B; dropping B here leaves main with B and
				// second with A, and stats are untouched because both stay equipped.
				if (draggedItem == secondWeapon)
				{
					isSwapped = true;
					Item tmp = mainWeapon;

					mainWeapon = draggedItem;
					secondWeapon = tmp;

					this.Update();
				}
				else
				{
					e.Effects = DragDropEffects.None;
				}

				return;
			}

		}

		private void secondSlot_OnDrop(object sender, DragEventArgs e)
		{
			InventorySlot slotItem = (InventorySlot) e.Data.GetData("InventorySlot");
			Item slotItem2 = (Item) e.Data.GetData("ItemFromEquipmentSlot");
			if (slotItem != null && slotItem2 == null)
			{
				// The second slot takes one-handed weapons or shields, and only while it is empty.
				if (secondWeapon == null && (slotItem.GetItem().type == Item.ItemType.Weapon1Hand || slotItem.GetItem().type == Item.ItemType.Shield))
				{
					secondWeapon = slotItem.GetItem();
					Player.player.RemoveItemFromInventory(slotItem.GetItem());
					Player.player.AddStats(slotItem.GetItem());
					this.Update();
					slotItem.UpdateInventoryPanel();
				}
				else
				{
					e.Effects = DragDropEffects.None;
				}
				return;
			}

			Item draggedItem = (Item) e.Data.GetData("ItemFromEquipmentSlot");
			if (slotItem == null && slotItem2 != null)
			{
				if (draggedItem == mainWeapon)
				{
					isSwapped = true;
					Item tmp = secondWeapon;

					secondWeapon = draggedItem;
					mainWeapon = tmp;

					this.Update();
				}
				else
				{
					e.Effects = DragDropEffects.None;
				}

				return;
			}
		}

		private void mainSlot_MouseMove(object sender, MouseEventArgs e)
		{
			if (mainWeapon != null)
			{
				if (e.LeftButton == MouseButtonState.Pressed)
				{
					isSwapped = false;
					DataObject dragData = new DataObject();
					dragData.SetData("ItemFromEquipmentSlot", mainWeapon);
					DragDropEffects okEffects = DragDropEffects.Move;
					// After a Move result the item leaves the slot and its stats are removed,
					// unless the drop was a swap. Dropping the main item back on the main slot is
					// refused, since it is not the second slot's item, so nothing changes.
					if (DragDrop.DoDragDrop(this, dragData, okEffects) == DragDropEffects.Move)
						if (!isSwapped)
						{
							Player.player.RemoveStats(mainWeapon);
							mainWeapon = null;
						}
					this.Update();
				}
			}
		}

		private void secondSlot_MouseMove(object sender, MouseEventArgs e)
		{
			if (secondWeapon != null)
			{

				if (e.LeftButton == MouseButtonState.Pressed)
				{
					isSwapped = false;
					DataObject dragData = new DataObject();
					dragData.SetData("ItemFromEquipmentSlot", secondWeapon);
					DragDropEffects okEffects = DragDropEffects.Move;
					if (DragDrop.DoDragDrop(this, dragData, okEffects) == DragDropEffects.Move)
						if (!isSwapped)
						{
							Player.player.RemoveStats(secondWeapon);
							secondWeapon = null;
						}
					this.Update();
				}
			}
		}

		/// <summary>
		/// Clicking a filled slot shows its item in the information panel and switches to the
		/// inventory view.
		/// </summary>
		private void mainSlot_LeftButtonDown(object sender, MouseButtonEventArgs e)
		{
			if (mainWeapon != null)
			{
				MainWindow.mainWindow.SetItemInInformationPanel(mainWeapon);
				MainWindow.mainWindow.DisplayInventoryPanel();
			}
		}
		private void secondSlot_LeftButtonDown(object sender, MouseButtonEventArgs e)
		{
			if (secondWeapon != null)
			{
				MainWindow.mainWindow.SetItemInInformationPanel(secondWeapon);
				MainWindow.mainWindow.DisplayInventoryPanel();
			}
		}
	}
}
