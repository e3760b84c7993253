/*
 * Represents a talking character as a name plus the Action that runs its dialogue, and holds the
 * dialogue handlers for the grandmother and the blacksmith. Both handlers choose their lines from
 * the story flags in Database and set those flags as the conversation moves on, so one handler
 * says different things on different visits. The blacksmith handler clears the button panel and
 * adds its own choices. Its Accept and Decline buttons set a flag and call the handler again, so
 * the new state is shown at once.
 */
using System;
using System.Windows.Media;

namespace AdventureWPF
{
    /// <summary>
    /// NPCs class to implement dialogs with characters and behaviour.
    /// </summary>
    public class NPC
    {
        #region init functions

        /// <summary>
        /// NPCs delegates
        /// </summary>
        public delegate void npcDelegate();
        /// <summary>
        /// Function that executes when NPC is called. In this function, code to implement interation with NPC should be placed.
        /// </summary>
        public Action delegateNPC;

        /// <summary>
        /// Creates a new instance of NPC.
        /// </summary>
        /// <param name="name">Name of NPC</param>
        /// <param name="voidDelegate">Delegate for NPC</param>
        public NPC(string name, System.Action voidDelegate)
        {
            this.name = name;
            // Invoked by the Talk button that LocationDelegates builds for each NPC in a location.
            delegateNPC = voidDelegate;
        }
        #endregion
        #region getter and setter

        /// <summary>
        /// Name of NPC.
        /// </summary>
        public string name { get; private set; }
        #endregion
        #region all npcs functions that define interactions

        /// <summary>
        /// NPC function defined for old grandmother.
        /// </summary>
        public static void OldGrandmother()
        {
            // grandmotherFirst stays false until the first talk; that talk hands out quest 0 and
            // sets the flag, so every later talk falls to the else branch.
            if (!Database.grandmotherFirst)
            {
                MainWindow.AddNewTextBlockIntoStoryPanel(new System.Collections.Generic.List<TextAndBrush>()
                {
                    new TextAndBrush("Ahh.. You are finally awake.. Welcome in my house. " +
                    "We found you laying behind our house and we was scared about you. I thought you will die when I saw you first time.", Brushes.White),
                    new TextAndBrush("Please visit my son in a blacksmithing on East. He has some job for you.", Brushes.White)
                });
                Database.grandmotherFirst = true;
                Player.player.AddQuest(0);
            }
            else
            {
                MainWindow.AddNewTextBlockIntoStoryPanel(new System.Collections.Generic.List<TextAndBrush>()
                {
                    new TextAndBrush("I don't have a job for you right now.", Brushes.White)
                });
            }  
        }

        /// <summary>
        /// NPC function defined for the blacksmith.
        /// </summary>
        public static void Blacksmith()
        {
            // Clearing here is needed because Accept and Decline call this method again straight
            // from a button, without the clearing the Talk button does.
            MainWindow.mainWindow.buttonPanel.ListButtonsClear();

            // Branches are tried in order, so while Database still returns quest 0 the blacksmith
            // refuses work, whatever the other flags say.
            if (Database.GetQuest(0) != null)
            {
                MainWindow.AddNewTextBlockIntoStoryPanel(new System.Collections.Generic.List<TextAndBrush>()
                {
                    new TextAndBrush("I don't have a job for you right now.\n", Brushes.White),
                    new TextAndBrush("You must complete " + Database.GetQuest(0).name + " quest.", Brushes.Yellow)
                });

                LocationDelegates.GenerateButton("Leave", delegate {
                    // Leave goes to location 2, the smithy itself, which redraws the smithy screen
                    // rather than leaving the building.
                    MainWindow.mainWindow.MoveToLocation(2);
                });
            }
            else if (Database.blacksmithFirst)
            {
                // The flag is cleared at once, so a player who leaves without choosing reaches the
                // change-your-answer branch on the next talk.
                Database.blacksmithFirst = false;
                MainWindow.AddNewTextBlockIntoStoryPanel(new System.Collections.Generic.List<TextAndBrush>()
                {
                    new TextAndBrush("Welcome in my smithy. Can you do something for me. Here. Take that sword from a table, go into the neariest cave and bring me a ", Brushes.White),
                    new TextAndBrush("golden claw", Brushes.Orange),
                });

                LocationDelegates.GenerateButton("Accept", delegate
                {
                    Database.blacksmithDecision1Accept = true;
                    // Calling Blacksmith again after setting the flag shows the reply at once;
                    // with Accept set, it falls to the thank-you branch.
                    Blacksmith();
                });
                LocationDelegates.GenerateButton("Decline", delegate
                {
                    Database.blacksmithDecision1Decline = true;
                    // With Decline set, the recursive call reaches the decline branch below.
                    Blacksmith();
                });
            }
            else if (!Database.blacksmithDecision1Accept && !Database.blacksmithDecision1Decline)
            {
                // Reached after a decline, because the decline branch resets
                // blacksmithDecision1Decline to false, which leaves both decision flags false.
                MainWindow.AddNewTextBlockIntoStoryPanel(new System.Collections.Generic.List<TextAndBrush>()
                {
                    new TextAndBrush("So you change your answer and you will bring me a ", Brushes.White),
                    new TextAndBrush("golden claw", Brushes.Orange),
                    new TextAndBrush(" ?", Brushes.White),
                });

                LocationDelegates.GenerateButton("Accept", delegate
                {
                    Database.blacksmithDecision1Accept = true;
                    Blacksmith();
                });
                LocationDelegates.GenerateButton("Decline", delegate
                {
                    Database.blacksmithDecision1Decline = true;
                    Blacksmith();
                });
            }
            else if (!Database.blacksmithDecision1Done && Database.blacksmithDecision1Accept)
            {
                MainWindow.AddNewTextBlockIntoStoryPanel(new System.Collections.Generic.List<TextAndBrush>()
                {
                    new TextAndBrush("Thank you for helping me.", Brushes.White)
                });
                // Gives quest 1 and puts a clone of the Database sword on the smithy table; its
                // Take button appears when the smithy screen is redrawn.
                Player.player.AddQuest(1, 0);
                Database.GetLocation(2).listOfItems.Add(Database.GetItem(0).Clone());

                LocationDelegates.GenerateButton("Leave", delegate {
                    MainWindow.mainWindow.MoveToLocation(2);
                });

                // Marks the acceptance reply as given, so later talks move on to the golden claw
                // branches.
                Database.blacksmithDecision1Done = true;
            }
            else if (!Database.blacksmithDecision1Done && Database.blacksmithDecision1Decline)
            {
                MainWindow.AddNewTextBlockIntoStoryPanel(new System.Collections.Generic.List<TextAndBrush>()
                {
                    new TextAndBrush("Okay. You can leave then.", Brushes.White)
                });

                LocationDelegates.GenerateButton("Leave", delegate {
                    MainWindow.mainWindow.MoveToLocation(2);
                });

                // Resetting this flag, instead of setting blacksmithDecision1Done, lets the player
                // accept on a later visit.
                Database.blacksmithDecision1Decline = false;
            }
            else if (!Database.goldenClawTaken && !Database.goldenClawQuestCompleted)
            {
                // The player has accepted but has not yet picked up the claw at the cave entrance.
                MainWindow.AddNewTextBlockIntoStoryPanel(new System.Collections.Generic.List<TextAndBrush>()
                {
                    new TextAndBrush("Come back when you will have a golden claw", Brushes.White)
                });

                LocationDelegates.GenerateButton("Leave", delegate {
                    MainWindow.mainWindow.MoveToLocation(2);
                });
            }
            else if (Database.goldenClawTaken && !Database.goldenClawQuestCompleted)
            {
                MainWindow.AddNewTextBlockIntoStoryPanel(new System.Collections.Generic.List<TextAndBrush>()
                {
                    new TextAndBrush("Ohh. You found a golden claw. Nice. " +
                    "Thank you for you help. You can pick some armor from a table and than you can go into a city.", Brushes.White)
                });
                // Removes the claw by name, so this string must match the name the cave entrance
                // handler gives it.
                Player.player.RemoveItemFromInventory("Golden Claw");
                Player.player.RemoveQuest(1, true);

                LocationDelegates.GenerateButton("Leave", delegate {
                    MainWindow.mainWindow.MoveToLocation(2);
                });

                // Clones of three Database items are placed on the smithy table, and each clone
                // can be taken once.
                Database.GetLocation(2).listOfItems.Add(Database.GetItem(1).Clone());
                Database.GetLocation(2).listOfItems.Add(Database.GetItem(2).Clone());
                Database.GetLocation(2).listOfItems.Add(Database.GetItem(3).Clone());

                // After this, every talk reaches the final branch, which offers only Leave.
                Database.goldenClawQuestCompleted = true;
            }
            else
            {
                LocationDelegates.GenerateButton("Leave", delegate {
                    MainWindow.mainWindow.MoveToLocation(2);
                });
            }
        }
        #endregion
    }
}
