/*
 * Main game window: builds the player, database and world links at startup, then routes UI
 * requests to its child panels. The static mainWindow field lets other classes reach it, for
 * example to refresh stats or show an item. MoveToLocation changes the current location, refusing
 * while enemies remain, and AddNewTextBlockIntoStoryPanel appends coloured text to the story log.
 */
using AdventureWPF.UserControlsElement;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;

namespace AdventureWPF {
	public partial class MainWindow : Window {
		/// <summary>
		/// Set in the constructor, so static callers such as AddNewTextBlockIntoStoryPanel work
		/// only after the window is built.
		/// </summary>
		public static MainWindow mainWindow;

		public MainWindow() {
			InitializeComponent();
			mainWindow = this;

			Player.CreateNewPlayer("Mike", 100, 100, 30, 10);
			// GenerateWorld reads locations through Database.GetLocation, so Database.Init must
			// run before it.
			Database.Init();

			GenerateWorld();

			Player.player.GenerateStarterPack();
		}

		private void Window_Loaded(object sender, RoutedEventArgs e) {
			// Location 0 is entered first, after the window is loaded and its panels exist.
			MoveToLocation(0);
			UpdateStats();
		}

		public void UpdateStats() {
			rightTopStatPanel.Update();
			equipmentTab.Update();
			inventoryPanel.ReloadInventory();
			buttonPanel.Refresh();
		}

		public void SetItemInInformationPanel(Item item) {
			inventoryPanel.SetItemForInspect(item);
		}

		public void DisplayInventoryPanel() {
			tc_Main.SelectedIndex = 1;
		}

		public void MoveToLocation(int id) {
			Location location = Database.GetLocation(id);
			if (location != null) {
				// Leaving is blocked while the current location still lists enemies; an id with no
				// location is ignored silently.
				if (Player.player.currentLocation != null && Player.player.currentLocation.listOfEnemies.Count > 0) {
					AddNewTextBlockIntoStoryPanel(new List<TextAndBrush>() { new TextAndBrush("You can't leave location when enemies are nearby", Brushes.Red) });
					return;
				}
				// The story panel is cleared before the location's delegate runs, so text it adds
				// stays visible.
				storyText.Children.Clear();
				Player.player.currentLocation = location;
				locationNameLabel.Content = location.GetLocationName();
				location.delegateLocation();
				buttonPanel.Refresh();
				enemyPanel.Update();
				tc_Main.SelectedIndex = 0;
			}
		}

		/// <summary>
		/// Links location 1 west to 0 and east to 2, and chains 1, 3, 4, 5, 6 northward with south
		/// links back.
		/// </summary>
		private void GenerateWorld() {
			Database.GetLocation(0).listOfNPCs.Add(new NPC("Grandmother", NPC.OldGrandmother));
			Database.GetLocation(2).listOfNPCs.Add(new NPC("Blacksmith", NPC.Blacksmith));


			Database.GetLocation(1).locationToWest = Database.GetLocation(0);
			Database.GetLocation(1).locationToEast = Database.GetLocation(2);
			Database.GetLocation(1).locationToNorth = Database.GetLocation(3);

			Database.GetLocation(3).locationToNorth = Database.GetLocation(4);
			Database.GetLocation(3).locationToSouth = Database.GetLocation(1);

			Database.GetLocation(4).locationToNorth = Database.GetLocation(5);
			Database.GetLocation(4).locationToSouth = Database.GetLocation(3);

			Database.GetLocation(5).locationToNorth = Database.GetLocation(6);
			Database.GetLocation(5).locationToSouth = Database.GetLocation(4);

			Database.GetLocation(6).locationToSouth = Database.GetLocation(5);
		}

		public static void AddNewTextBlockIntoStoryPanel(List<TextAndBrush> textAndBrushes) {
			TextBlock textBlock = new TextBlock();
			textBlock.FontSize = 16;
			textBlock.TextWrapping = TextWrapping.Wrap;
			textBlock.TextAlignment = TextAlignment.Left;
			textBlock.Foreground = Brushes.White;
			textBlock.Margin = new Thickness(5, 0, 0, 10);

			// Each entry becomes a Run whose own brush overrides the block's white default; an
			// empty list still adds an empty block.
			for (int i = 0; i < textAndBrushes.Count; i++) {
				textBlock.Inlines.Add(new Run(textAndBrushes[i].text) { Foreground = textAndBrushes[i].brush });

			}
			mainWindow.storyText.Children.Add(textBlock);
			mainWindow.sc_viewer.ScrollToEnd();
		}
		private void CharacterButton_Click(object sender, RoutedEventArgs e) {
			tc_right.SelectedIndex = 0;
		}
		private void InventoryButton_Click(object sender, RoutedEventArgs e) {
			tc_Main.SelectedIndex = 1;
			// Passes null rather than an item, unlike the slot clicks that pass the selected item.
			SetItemInInformationPanel(null);
		}
		private void StoryButton_Click(object sender, RoutedEventArgs e) {
			tc_Main.SelectedIndex = 0;
		}
		private void QuestButton_Click(object sender, RoutedEventArgs e) {
			tc_right.SelectedIndex = 1;
			questTab.UpdateQuestList();
		}
	}
}
