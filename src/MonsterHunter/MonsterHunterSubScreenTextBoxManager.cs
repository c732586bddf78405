/*
 * Picks a random line of dialogue and shows it in a tutorial-style speech box. It chooses between
 * go-hunting lines and lines that depend on whether the player has free slots. SetFornewPurchase
 * later replaces the message with the price of a hunt and colours the box as an error when the
 * player's uncut dice do not cover it. Each frame, UpdateMonsterTextBox checks for tap-to-skip
 * before advancing the box, and DrawMonsterTextBox draws it shifted by the screen's X offset.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PrilaTro.MonsterHunter
{
    class MonsterHunterSubScreenTextBoxManager
    {
        TutorialBox tutbox;
        /// <summary>
        /// This X string is handed to SetUpTutorial when the box shows the main screen's slot
        /// dialogue.
        /// </summary>
        string Length = "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX";
        public MonsterHunterSubScreenTextBoxManager(bool PlayerHasSlots, SpriteFont GameFont, bool IsGoHuntingScreen = false)
        {
            // Every path below overwrites this placeholder, because each switch has a default
            // branch.
            string Message = "NULL";
            if (IsGoHuntingScreen)
            {
                int ShopscreenDialogue = Game1.Rnd.Next(0, 4);
                Length = "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX";
                switch (ShopscreenDialogue)
                {
                    case 0:
                        Message = TransitionalText.LetsGoHuntScreen01;
                        break;
                    case 1:
                        Message = TransitionalText.LetsGoHuntScreen02;
                        break;
                    case 2:
                        Message = TransitionalText.LetsGoHuntScreen03;
                        break;
                    case 3:
                        Message = TransitionalText.LetsGoHuntScreen04;
                        break;
                    default:
                        Message = TransitionalText.LetsGoHuntScreen05;
                        break;
                }
            }
            else
            {
                // Players with a free slot get a ready-to-hunt line, and others get a no-slots
                // line. Each is picked at random from three, with the third on the default branch.
                if (PlayerHasSlots)
                {
                    int ShopscreenDialogue = Game1.Rnd.Next(0, 3);
                    switch (ShopscreenDialogue)
                    {
                        case 0:
                            Message = TransitionalText.MonsterCatcherDialogue_ReadyToHunt1;
                            break;
                        case 1:
                            Message = TransitionalText.MonsterCatcherDialogue_ReadyToHunt2;
                            break;
                        default:
                            Message = TransitionalText.MonsterCatcherDialogue_ReadyToHunt3;
                            break;
                    }
                }
                else
                {
                    int ShopscreenDialogue = Game1.Rnd.Next(0, 3);
                    switch (ShopscreenDialogue)
                    {
                        case 0:
                            Message = TransitionalText.MonsterCatcherDialogue_NoSlots1;
                            break;
                        case 1:
                            Message = TransitionalText.MonsterCatcherDialogue_NoSlots2;
                            break;
                        default:
                            Message = TransitionalText.MonsterCatcherDialogue_NoSlots3;
                            break;
                    }
                }
            }
            tutbox = new TutorialBox();
            // Go-hunting boxes sit at (620, 190). The slot dialogue sits at (80, 100) and uses the
            // Length string.
            if (IsGoHuntingScreen)
            {
                tutbox.SetUpTutorial(Message, GameFont, ActiveTutorialMode.None, true, new Vector2(620, 190), "XXXXXXXXXXXXXXXXXXXXXXXXX", 3, false);
            }
            else
            {
                tutbox.SetUpTutorial(Message, GameFont, ActiveTutorialMode.None, true, new Vector2(80, 100), Length, 3, false);
            }
            tutbox.paragraph.ff_frame.SetForSpeech();
        }

        public void SetFornewPurchase(int Cost, Player localplayer, SpriteFont GameFont, int CostTeir)
        {
            string Message = "NULL";

            bool Affordable = true;
            // Compares against the static dice count at setup time only. For example, a cost of 5
            // with 4 dice gives the not-enough message and the error frame. The check is not
            // repeated while the box is showing.
            if (Cost <= Player.UncutDiceCount)
            {
                Message = TransitionalText.HuntAMonster + Cost + " " + AllGameText.UncutDice;
            }
            else
            {
                Message = TransitionalText.HuntMonsterMoneyNoEnough + Cost + " " + TransitionalText.HuntMonsterMoneyNoEnough2;
                Affordable = false;
            }

            // Always uses the go-hunting position (620, 190), whichever position the constructor
            // chose.
            tutbox.SetUpTutorial(Message, GameFont, ActiveTutorialMode.None, true, new Vector2(620, 190), "XXXXXXXXXXXXXXXXXXXXXXXX", 3, false);
            if (!Affordable)
            {
                tutbox.paragraph.ff_frame.SetForError();
            }
            else
            {
                tutbox.paragraph.ff_frame.SetForStandardColour();
            }
        
        }

        public void UpdateMonsterTextBox(float DeltaTime, Vector2[] MultiTouchTapArray, Player localplayer)
        {
            tutbox.CheckForTapToSkipText(MultiTouchTapArray, false, localplayer);
            tutbox.UpdateTutorialBox(DeltaTime);
        }

        public void DrawMonsterTextBox(SpriteFont GameFont, SpriteBatch pointspritebatch, Texture2D HUDSheet, float XOffset)
        {
            tutbox.DrawTutorialBox(GameFont, pointspritebatch, HUDSheet, new Vector2(XOffset, 0));
        }
    }
}
