/*
 * Steps through the history script one text box per button press, tracking the position in
 * TextCounter and choosing between the next line and a wrong-answer reply. SetNewTextBox picks the
 * text, flags questions and completion, and replaces shopinfobox. GarysCornerController reads
 * IsComplete, ButtonActiveCountDown and shopinfobox to gate the answer buttons. Reaching certain
 * positions also writes player progress: a costume is marked purchased and the costume store's
 * construction level is raised.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PrilaTro.ShopInterirors.SaleCamp.HarrysCorner
{
    class HarrysText
    {
        public ShopTextBox shopinfobox;
        /// <summary>
        /// Index of the next script line. It is incremented after each normal text, so right after
        /// showing a question it holds the question's index plus one.
        /// </summary>
        public int TextCounter;
        /// <summary>
        /// Counts wrong answers to the first question; this class never resets it, so replies
        /// escalate across repeated mistakes.
        /// </summary>
        int WrongChoiceCounter;
        public bool IsQuestion;
        /// <summary>
        /// Once set, normal texts are never chosen again by this instance, and every press takes
        /// the wrong-answer branch.
        /// </summary>
        bool OverrideIsWrong;
        /// <summary>
        /// Counts down in UpdateHarrysText only while between 0 and 100, so the value 1000 set for
        /// the last wrong reply never counts down.
        /// </summary>
        public float ButtonActiveCountDown;
        public bool ForceReset;
        public bool IsComplete;

        public HarrysText(SpriteFont GameFont)
        {
            TextCounter = 0;
            // Shows the line at index 0 and leaves TextCounter at 1.
            SetNewTextBox(GameFont, false);
            OverrideIsWrong = false;
            ForceReset = false;
        }

        void SetNewTextBox(SpriteFont GameFont,bool ISWRONG)
        {
            // Reset for every box so only the question cases below set it.
            IsQuestion = false;
            string text = " ";
            // ISWRONG is the No press from UpdateNewButtonPress, so a Yes or single OK press
            // advances the script.
            if(!ISWRONG && !OverrideIsWrong)
            {
                switch (TextCounter)
                {
                    default:
                        break;
                    case 0:
                        text = TransitionalText.HarryHistory01;
                        break;
                    case 1:
                        text = TransitionalText.HarryHistory02;
                        IsQuestion = true;
                        break;
                    case 2:
                        text = TransitionalText.HarryHistory04;
                        break;
                    case 3:
                        text = TransitionalText.HarryHistory05;
                        IsQuestion = true;
                        break;
                    case 4:
                        text = TransitionalText.HarryHistory06;
                        break;
                    case 5:
                        text = TransitionalText.HarryHistory07;
                        IsQuestion = true;
                        break;
                    case 6:
                        text = TransitionalText.HarryHistory08;
                        break;
                    case 7:
                        text = TransitionalText.HarryHistory09;
                        break;
                    case 8:
                        text = TransitionalText.HarryHistory10;
                        IsQuestion = true;
                        break;
                    case 9:
                        text = TransitionalText.HarryHistory11;
                        break;
                    case 10:
                        text = TransitionalText.HarryHistory12;
                        break;
                    case 11:

                        // If the costume is already owned, an alternate text is shown. This extra
                        // increment plus the one below moves TextCounter from 11 to 13, skipping
                        // case 12 and its rewards.
                        if(Player.CostumesPurchased[Costumes.CostmeData.GetCostumesAvalableIntFromCostumeType(Costumes.CostumeType.AndroidOrApple)])
                        {
                            text = TransitionalText.HarryHistory13PreviouslyFinished;
                            TextCounter++;
                        }
                        else
                        {
                            text = TransitionalText.HarryHistory13;
                        }

                        break;
                    case 12:
                        text = TransitionalText.HarryHistory14;

                        // Raises the costume store's construction level to 3 only when it is below
                        // 3, appending the extra text; a higher level is left alone.
                        if(Player.BuildingConstructionLevel[PrilaTro.Overworld.BuildingRevealManager.GetPieceTypeToInt(PrilaTro.Overworld.MapPieceTypes.MapPieceType.Structure_HomeVillage_CostumeStore)] < 3)
                        {
                            Player.BuildingConstructionLevel[PrilaTro.Overworld.BuildingRevealManager.GetPieceTypeToInt(PrilaTro.Overworld.MapPieceTypes.MapPieceType.Structure_HomeVillage_CostumeStore)] = 3;
                            text += TransitionalText.HarryHistory14A;
                        }
                        Player.CostumesPurchased[Costumes.CostmeData.GetCostumesAvalableIntFromCostumeType(Costumes.CostumeType.AndroidOrApple)] = true;
                        break;
                    case 13:
                        text = TransitionalText.HarryHistory15;
                        // Marks the script finished; GarysCornerController stops reading quiz taps
                        // once this is set.
                        IsComplete = true;
                        break;
                }

                TextCounter++;
            }
            else if (TextCounter == 2)
            {
                switch (WrongChoiceCounter)
                {
                    default:
                        break;
                    case 0:
                        text = TransitionalText.HarryHistory03Wrong;
                        // The first three wrong replies step TextCounter back to 1, so the next
                        // advancing press shows that question again.
                        TextCounter--;
                        break;
                    case 1:
                        text = TransitionalText.HarryHistory03Wrong2;
                        TextCounter--;
                        break;
                    case 2:
                        text = TransitionalText.HarryHistory03Wrong3;
                        TextCounter--;
                        break;
                    case 3:
                        text = TransitionalText.HarryHistory03Wrong4;
                        ButtonActiveCountDown = 5;
                        // From the fourth wrong reply, the counter stays at 2 and OverrideIsWrong
                        // forces every later press back into this branch. These presses walk
                        // through the remaining replies with countdowns of 5, 5, 3 and 3.
                        OverrideIsWrong = true;
                        break;
                    case 4:
                        text = TransitionalText.HarryHistory03Wrong5;
                        ButtonActiveCountDown = 5;
                        break;
                    case 5:
                        text = TransitionalText.HarryHistory03Wrong6;
                        ButtonActiveCountDown = 3;
                        break;
                    case 6:
                        text = TransitionalText.HarryHistory03Wrong7;
                        ButtonActiveCountDown = 3;
                        break;
                    case 7:
                        text = TransitionalText.HarryHistory03Wrong8;
                        // The last reply sets ForceReset and a countdown of 1000, above the 100
                        // limit, so the buttons stay blocked.
                        ForceReset = true;
                        ButtonActiveCountDown = 1000;
                        break;

                }
                WrongChoiceCounter++;

            }
            else if(TextCounter == 4)
            {
                // Wrong answers at the other questions leave TextCounter unchanged, so the next
                // advancing press continues at the line after the question.
                text = TransitionalText.HarryHistoryWrongGoogolNumber;
            }
            else if(TextCounter == 9)
            {
                text = TransitionalText.HarryHistoryWrongInAcomputer;
            }
            else
            {
                text = TransitionalText.HarryHistory07Wrong;
            }

            // A new text box replaces the old one on every call.
            shopinfobox = new ShopTextBox(GameFont, text, false);
        }
    
        public void UpdateNewButtonPress(bool YesWasPressed, bool NoWasPressed,SpriteFont GameFont)
        {

            // YesWasPressed is not consulted; only the No flag decides between the next line and a
            // wrong reply.
            SetNewTextBox(GameFont,NoWasPressed);
        }

        public void UpdateHarrysText(float DeltaTime,Vector2[] MultiToucTapArray,Player localplayer)
        {
            if(ButtonActiveCountDown > 0 && ButtonActiveCountDown <100)
            {
                ButtonActiveCountDown -= DeltaTime;
            }
            shopinfobox.UpdateShopTextBox(DeltaTime, MultiToucTapArray, localplayer);
        }

        public void DrawHarrysText(SpriteBatch pointspritebatch,SpriteFont GameFont,Vector2 Offset,Texture2D HUDSheet)
        {
            shopinfobox.DrawShopTextBox(pointspritebatch, GameFont, Offset, HUDSheet);
        }
    }
}
