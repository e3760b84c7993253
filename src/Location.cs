/*
 * Defines the map node for each place in the game and the handlers that draw it. A Location holds
 * its id, its enemy, item and NPC lists, links to its four neighbours, and an Action supplied from
 * LocationDelegates. Each handler in LocationDelegates looks up its Location in Database by a
 * fixed id, clears the button panel, and writes a description to the story panel. It then rebuilds
 * the buttons for moving, talking, taking items and attacking. Button handlers change game state
 * and then usually invoke a location handler again, so the screen is redrawn from the new state.
 */
using AdventureWPF;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using AdventureWPF.UserControlsElement;

namespace AdventureWPF
{
    /// <summary>
    /// Implements the Location class.
    /// </summary>
    public class Location
    {
        #region enums

        /// <summary>
        /// Enumeration type of location.
        /// </summary>
        public enum LocationType
        {
            /// <summary>
            /// Stored by each location at construction.
            /// </summary>
            Forest,
            House,
        }
        #endregion
        #region variables

        /// <summary>
        /// Matches the key the location is stored under in Database; the movement buttons pass it
        /// to MoveToLocation.
        /// </summary>
        public int id;
        string name;
        LocationType type;
        /// <summary>
        /// Handler that draws this location; the pickup buttons invoke it again to redraw the
        /// screen after state changes.
        /// </summary>
        public System.Action delegateLocation;
        #endregion
        #region getter and setter

        /// <summary>
        /// Shows if location already discovered.
        /// </summary>
        public bool alreadyDiscovered { get; set; }

        /// <summary>
        /// Lisr of NPCs
        /// </summary>
        public List<NPC> listOfNPCs { get; set; }

        /// <summary>
        /// List of items
        /// </summary>
        public List<Item> listOfItems { get; private set; }

        /// <summary>
        /// List of enemies.
        /// </summary>
        public List<Enemy> listOfEnemies { get; private set; }

        /// <summary>
        /// Location pointer to north.
        /// </summary>
        public Location locationToNorth { get; set; }

        /// <summary>
        /// Location pointer to south.
        /// </summary>
        public Location locationToSouth { get; set; }

        /// <summary>
        /// Location pointer to east.
        /// </summary>
        public Location locationToEast { get; set; }

        /// <summary>
        /// Location pointer to west.
        /// </summary>
        public Location locationToWest { get; set; }
        #endregion
        #region constructors

        /// <summary>
        /// Creates a new instance of location.
        /// </summary>
        /// <param name="id">Id of location</param>
        /// <param name="name">Name of location</param>
        /// <param name="type">Type of location</param>
        /// <param name="voidDelegate">Delegates to this location</param>
        public Location(int id, string name, LocationType type, Action voidDelegate)
        {
            this.id = id;
            this.name = name;
            this.type = type;
            delegateLocation = voidDelegate;
            // Every location starts undiscovered; among the handlers here, only
            // OldGrandmotherHouse reads and sets this flag, to show a longer first-visit text.
            alreadyDiscovered = false;

            // All three lists start empty rather than null, so handlers can count and iterate them
            // without null checks; Database adds enemies and the blacksmith dialogue adds items.
            listOfNPCs = new List<NPC>();
            listOfItems = new List<Item>();
            listOfEnemies = new List<Enemy>();
        }
        #endregion
        #region public functions

        /// <summary>
        /// Get name of location.
        /// </summary>
        /// <returns>Returns name of location</returns>
        public string GetLocationName()
        {
            return name;
        }
        #endregion
    }
    #region location class

    /// <summary>
    /// Implements the delegate class for locations.
    /// </summary>
    public class LocationDelegates
    {
        #region variables

        public delegate void delegateLocation();
        /// <summary>
        /// Static initializers copy these controls from MainWindow.mainWindow the first time
        /// LocationDelegates is used, so the main window must exist before any handler here runs.
        /// </summary>
        static StackPanel storyStackPanel = MainWindow.mainWindow.storyText;
        static MainButtonPanel buttonPanel = MainWindow.mainWindow.buttonPanel;
        #endregion
        #region location delegate functions

        /// <summary>
        /// What to do in this location
        /// </summary>
        public static void OldGrandmotherHouse()
        {
            // The ids passed to GetLocation are the keys Database.InitLocations used; an unknown
            // id returns null, and the member access on the next lines would then throw.
            Location location = Database.GetLocation(0);
            // Buttons from the previous screen are removed first, so every handler builds the full
            // set of buttons from scratch.
            buttonPanel.ListButtonsClear();

            // The first visit prints the wake-up text and marks the house as discovered; later
            // visits use the shorter description.
            if (!location.alreadyDiscovered)
            {
                MainWindow.AddNewTextBlockIntoStoryPanel(new List<TextAndBrush>
                { new TextAndBrush("You wake up in the old wooden house. " +
                    "This small house looks very old-fashioned and is in average condition. " +
                    "The interior is done in colors that remind you of an apple tree.  " +
                    "The yard is enormous and resembles a meadow.  Also, strange lights have been seen moving in the house at night. " +
                    "You get out of the bed and see an old grandmother sitting in the rocking chair.",
                    Brushes.White), });
                location.alreadyDiscovered = true;
            }
            // Like the smithy, the house skips its description right after an item pickup.
            else if (Database.showDescription)
            {
                MainWindow.AddNewTextBlockIntoStoryPanel(new List<TextAndBrush>
                { new TextAndBrush("You're in a small house " +
                    "looks very old-fashioned and is in average condition.  " +
                    "The interior is done in colors that remind you of an apple tree." +
                    "  The yard is enormous and resembles a meadow." +
                    "  Also, strange lights have been seen moving in the house at night. " +
                    "In the corner of the room is a rocking chair where the old grandmother sit.",
                    Brushes.White), });
            }

            // Reset after the check, so only the single redraw that follows a pickup skips the
            // text; the next visit describes the house again.
            Database.showDescription = true;

            // Leave sends the player to location 1, the Forest Border.
            GenerateHouseAction(location, 1);
            // GenerateAttackAction looks at the player's current location, not at this house, so
            // the player must already be placed here when this handler runs.
            GenerateAttackAction();
        }

        /// <summary>
        /// What to do in this location
        /// </summary>
        public static void ForestBorder()
        {
            Location location = Database.GetLocation(1);

            buttonPanel.ListButtonsClear();

            // The Forest Border always prints its description, because it never reads
            // showDescription.
            MainWindow.AddNewTextBlockIntoStoryPanel(new List<TextAndBrush>
            {
                new TextAndBrush("You stand in a mountainous terrain sprinkled with grass and wildflowers.  " +
                "You can see an old wooden house on the west, a smithy on the east and you also see between trees in the forest a cave on the north.  " +
                "The temperature is quite cool and the sky is clear.", Brushes.White),
            });

            // Only movement buttons are generated here; the neighbour links decide which
            // directions appear.
            GenerateLocationActions(location);
        }

        /// <summary>
        /// What to do in this location
        /// </summary>
        public static void Smithy()
        {
            Location location = Database.GetLocation(2);
            buttonPanel.ListButtonsClear();

            // Skipped once right after an item is taken from the table, because the pickup redraws
            // this screen.
            if (Database.showDescription)
            {
                MainWindow.AddNewTextBlockIntoStoryPanel(new List<TextAndBrush>
                {
                    new TextAndBrush("You enter a Smithy and see that inside, tha shabby log smitthy with a yellow tiled rof is average sized. "+
                    "he smithy is filthy, with smoke having blackened the walls and a thick layer of grime and dust coating every surface. "+
                    "The smell of various burnt woods, coals, and other things permeates your nostrils, and your boots leave visible footprints in the ash underfoot.",
                    Brushes.White)
                });
            }

            Database.showDescription = true;

            // The check keeps RemoveQuest from running on visits where the player no longer holds
            // quest 0; with it held, the call passes true.
            if (Player.player.quests.Contains(Database.GetQuest(0)))
            {
                Player.player.RemoveQuest(0, true);
            }

            // Adds talk buttons, item pickup buttons and a Leave button to location 1; the smithy
            // gets no Attack button.
            GenerateHouseAction(location, 1);
        }

        /// <summary>
        /// What to do in this location
        /// </summary>
        public static void DarkForest1()
        {
            Location location = Database.GetLocation(3);
            buttonPanel.ListButtonsClear();

            MainWindow.AddNewTextBlockIntoStoryPanel(new List<TextAndBrush>
            {
                new TextAndBrush("You entered into a forest with a tumult of wild noises, belonging mostly to foraging animals, added life to the forest, and drowned out the occasional sounds of large animals in the distance.", Brushes.White)
            });

            // Forest locations get movement buttons first and then an Attack button while enemies
            // remain.
            GenerateLocationActions(location);
            GenerateAttackAction();
        }
        
        /// <summary>
        /// What to do in this location
        /// </summary>
        public static void DarkForest2()
        {
            Location location = Database.GetLocation(4);
            buttonPanel.ListButtonsClear();

            MainWindow.AddNewTextBlockIntoStoryPanel(new List<TextAndBrush>
            {
                new TextAndBrush("Curling vines embraced every tree, and an array of flowers, which were found in the most quiet places, added more life in the otherwise colorless forest grounds.", Brushes.White)
            });

            GenerateLocationActions(location);
            GenerateAttackAction();
        }

        /// <summary>
        /// What to do in this location
        /// </summary>
        public static void DarkForest3()
        {
            Location location = Database.GetLocation(5);
            buttonPanel.ListButtonsClear();

            MainWindow.AddNewTextBlockIntoStoryPanel(new List<TextAndBrush>
            {
                new TextAndBrush("The forest was endless, crowded, and verdant. Its canopy was dominated by pine, hawthorn, and dogwood, who provided just enough openings for light to pass down for a motley of ferns to consume the crunchy layer of leaves below.", Brushes.White)
            });

            GenerateLocationActions(location);
            GenerateAttackAction();
        }

        /// <summary>
        /// What to do in this location
        /// </summary>
        public static void CaveEntrance()
        {
            Location location = Database.GetLocation(6);
            buttonPanel.ListButtonsClear();

            MainWindow.AddNewTextBlockIntoStoryPanel(new List<TextAndBrush>
            {
                new TextAndBrush("You standing right before the cave entrance", Brushes.White)
            });

            GenerateLocationActions(location);
            GenerateAttackAction();

            // The button disappears once the claw is taken, because the redraw below runs this
            // handler again with the flag set.
            if (!Database.goldenClawTaken)
            {
                GenerateButton("Take Golden Claw", delegate {

                    // Every enemy here must be beaten first; otherwise the click only prints a
                    // warning and changes nothing.
                    if (location.listOfEnemies.Count == 0)
                    {
                        Database.goldenClawTaken = true;
                        ImageSourceConverter converter = new ImageSourceConverter();
                        // A new Item is built here rather than taken from Database; its name must
                        // match the string the blacksmith later uses to remove it from the
                        // inventory.
                        Item item = new Item("Golden Claw", Item.ItemType.QuestItem, "Really rare golden claw which a blacksmither want from you.");
                        item.icon = (ImageSource)converter.ConvertFromString("https://www.pngkey.com/png/full/272-2728547_huanglong-gauntlet-gauntlet-claw-anime-weapons.png");
                        Player.player.AddItemToFirstEmptyInventorySlot(item);
                        // Running the handler again redraws the cave without the Take button.
                        location.delegateLocation.Invoke();
                    }
                    else
                    {
                        MainWindow.AddNewTextBlockIntoStoryPanel(new List<TextAndBrush>
                        {
                            new TextAndBrush("Enemies around blocking your way. You need to kill them first", Brushes.Red)
                        });
                    }
                });
            }
        }
        #endregion
        #region actions functions

        /// <summary>
        /// Adds bsutton with pointer to locations with dependents.
        /// </summary>
        /// <param name="location">Location to generate buttons.</param>
        private static void GenerateLocationActions(Location location)
        {
            // Buttons appear in north, east, south, west order, one for each neighbour that is not
            // null.
            if (location.locationToNorth != null)
            {
                ActionButton action = new ActionButton();
                action.SetButtonText("Go north");
                // The click handler reads locationToNorth when clicked, not when built, so
                // changing a link later changes where an existing button leads.
                action.SetClickEvent(delegate (object sender, RoutedEventArgs args) { MainWindow.mainWindow.MoveToLocation(location.locationToNorth.id); });
                buttonPanel.AddButtonToList(action);
            }
            if (location.locationToEast != null)
            {
                ActionButton action = new ActionButton();
                action.SetButtonText("Go east");
                action.SetClickEvent(delegate (object sender, RoutedEventArgs args) { MainWindow.mainWindow.MoveToLocation(location.locationToEast.id); });
                buttonPanel.AddButtonToList(action);
            }
            if (location.locationToSouth != null)
            {
                ActionButton action = new ActionButton();
                action.SetButtonText("Go south");
                action.SetClickEvent(delegate(object sender, RoutedEventArgs args) { MainWindow.mainWindow.MoveToLocation(location.locationToSouth.id); });
                buttonPanel.AddButtonToList(action);
            }
            if (location.locationToWest != null)
            {
                ActionButton action = new ActionButton();
                action.SetButtonText("Go west");
                action.SetClickEvent(delegate(object sender, RoutedEventArgs args) { MainWindow.mainWindow.MoveToLocation(location.locationToWest.id); });
                buttonPanel.AddButtonToList(action);
            }
        }

        /// <summary>
        /// Adds button to list of buttons actions.
        /// </summary>
        /// <param name="name">Name of button</param>
        /// <param name="action">Action</param>
        public static void GenerateButton(string name, System.Action action)
        {
            // Wraps a plain Action in a click handler so callers, including the NPC dialogue, need
            // no event arguments; buttons appear in the order of the calls.
            ActionButton actionButton = new ActionButton();
            actionButton.SetButtonText(name);
            actionButton.SetClickEvent(delegate (object sender, RoutedEventArgs args) { action.Invoke(); });
            buttonPanel.AddButtonToList(actionButton);
        }

        /// <summary>
        /// Adds button with a pointer to NPC and to return locations.
        /// </summary>
        /// <param name="location">Location with buttons</param>
        /// <param name="idLeaveLocation">Location to which button takes you</param>
        private static void GenerateHouseAction(Location location, int idLeaveLocation)
        {
            // Adds one Talk button per NPC; foreach gives each iteration its own npc variable, so
            // every button invokes its own NPC rather than the last one.
            foreach (NPC npc in location.listOfNPCs)
            {
                GenerateButton(
                    "Talk with " + npc.name,
                    delegate {
                        // Clearing the buttons first lets the NPC's dialogue fill the panel with
                        // its own choices.
                        MainWindow.mainWindow.buttonPanel.ListButtonsClear();
                        npc.delegateNPC.Invoke();
                    });
            }

            // Take buttons are placed between the talk buttons and Leave, so Leave always comes
            // last.
            GenerateItemAction(location);
            
            GenerateButton("Leave", delegate {
                MainWindow.mainWindow.MoveToLocation(idLeaveLocation);
            });
        }

        /// <summary>
        /// Adds buttons for taking items into player inventory.
        /// </summary>
        /// <param name="location">Location with items</param>
        private static void GenerateItemAction(Location location)
        {
            foreach (Item item in location.listOfItems)
            {
                GenerateButton(
                    "Take " + item.name,
                    delegate {
                        // The inventory gets a clone with its own stats list, and the listed item
                        // is removed from the location so each item can be taken only once.
                        Player.player.AddItemToFirstEmptyInventorySlot(item.Clone());
                        location.listOfItems.Remove(item);
                        // Tells the redraw below to skip the location's description; the smithy
                        // and house handlers set the flag back to true after reading it.
                        Database.showDescription = false;
                        // Redraws whichever location the player is in, which rebuilds the Take
                        // buttons without the item just taken.
                        Player.player.currentLocation.delegateLocation.Invoke();
                    });
            }
        }

        /// <summary>
        /// Adds button attack into list of buttons.
        /// </summary>
        private static void GenerateAttackAction()
        {
            // Checks the player's current location rather than a parameter, so it must be called
            // after the player has moved there.
            if (Player.player.currentLocation.listOfEnemies.Count > 0)
            {
                // CombatSystem.Attack fights whichever enemy is selected in the enemy panel.
                GenerateButton("Attack", CombatSystem.Attack);
            }
        }
        #endregion
    }
    #endregion
}
