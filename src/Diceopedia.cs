/*
 * Builds and runs one Dice-O-Pedia page: a large static view of the selected dice, its heading, a
 * typed-out description box, the level it unlocks at, and a back button. The constructor turns the
 * base dice type and element into the type shown, and swaps in placeholder text for locked, plans
 * and empty-slot states. DicopediaButton creates a page on each open and forwards update and draw
 * calls while the page is sliding or shown, passing an offset that moves every element together.
 * Quitting hands control back through DicopediaButton.ReturnToDiceCustomizationScreen.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using PrilaTro.DiceOPedia;


namespace PrilaTro
{
    class Diceopedia
    {

        /// <summary>
        /// Static and overwritten by each new page: it first holds the base type for choosing the
        /// description, then the combined type for the heading.
        /// </summary>
        internal static DiceType dicetypeforviewing;
        internal static Element_Or_AttackType elementfordice;       
        Dice dice;
        TutorialBox tutorialbox;
        string heading;
        BackOKButton backbutton;      
        /// <summary>
        /// Set and cleared by DicopediaButton: true from the open press until the slide-back offset
        /// reaches 0.
        /// </summary>
        public static bool isPediaActive = false;

        internal static string DiceLevelUnlockedAt;
        public Diceopedia(SpriteFont GameFont, Player localplayer, DiceType dicetype, Element_Or_AttackType element, int LevelUnlockedAt)
        {
            backbutton = new BackOKButton(localplayer);
            // Reset to a single space on each new page, so a placeholder page does not show the
            // previous dice's unlock level.
            DiceLevelUnlockedAt = " ";
            dicetypeforviewing = dicetype;
            elementfordice = element;

            DiceType dicetypetouse = DiceDescriptions.GetDiceTypeFromBasicTypeAndElement(dicetypeforviewing, elementfordice);

            // modify the purchase states

            if (dicetypetouse == DiceType.PlansReady || dicetypetouse == DiceType.PlansPurchased ||
                dicetypetouse == DiceType.Locked)
            {
                // Plans and locked states are all shown as a locked dice, so unfinished dice are
                // not shown.
                dicetypetouse = DiceType.Locked;
            }
                dice = new Dice(Game1.Rnd, 1, 6, dicetypetouse, elementfordice);           
                

            
            dice.elementForDice = elementfordice;
            dice.rolling = false;
            dice.NoText = true;

            
            string complete_description = DiceDescriptions.GetDiceDescription(dicetypeforviewing, elementfordice);
            // Switches on the base type, before the reassignment below; only real dice types get
            // the "unlocked at" line.
            switch (dicetypeforviewing)
            {
                case DiceType.Locked:
                    complete_description = AllGameText.DiceDescription_Locked;
                    break;

                case DiceType.PlansReady:
                    complete_description = AllGameText.DiceDescription_Plans;
                    break;

                case DiceType.PlansPurchased:
                    complete_description = AllGameText.DiceDescription_Collect;
                    break;

                case DiceType.EmptySlot:
                    complete_description = AllGameText.DiceDescription_Build;
                    break;

                default:                  
                    DiceLevelUnlockedAt = TransitionalText.UnlockedAt + LevelUnlockedAt;
                    break;
            
            }
            

            dice.vLocation = new Vector2(256, 320);
            dice.scale = 8;
           

            // Reassigned only after the description switch, since that switch relies on the base
            // type.
            dicetypeforviewing = DiceDescriptions.GetDiceTypeFromBasicTypeAndElement(dicetypeforviewing, elementfordice);
            string element_heading_string;
            heading = Dice.GetDiceTypeToSTring(dicetypeforviewing, out element_heading_string);


            tutorialbox = new TutorialBox();
            float cycletindex = 3;
            tutorialbox.SetUpTutorial(complete_description, GameFont, ActiveTutorialMode.None, true, new Vector2(512, 180), "XXXXXXXXXXXXXXXXXXXXXXXXX", cycletindex, false);
            tutorialbox.paragraph.ff_frame.SetForSpeech();

        }

        



        public void UpdateDiceOPedia(float DeltaTime, Vector2[] MultiTouchTapArray, DicopediaButton dicopediabutton,  Player localplayer)
        {
            float ScreenVariation = 1;

            // The on-screen back button and the hardware back input both set QuitDOPedia, and the
            // hardware path replaces the button's result.
            bool QuitDOPedia = backbutton.UpdateBackOKButton(MultiTouchTapArray, DeltaTime);                     // this is the back button
            if (localplayer.playerinput.BackbuttonPressed)
            {
                QuitDOPedia = TestButton.canPressBackButton(backbutton);
            }
            // Any tap that is not a quit runs the description box 2000 times faster, so a tap
            // finishes the typing at once.
            if (MultiTouchTapArray[0].X >= 0)
            {                                 
                if (!QuitDOPedia) 
                { ScreenVariation = 2000f; }  
            }
            tutorialbox.UpdateTutorialBox(DeltaTime * ScreenVariation);

            // Checking ShowingDiceOpedia makes the exit run once, because this page keeps updating
            // while it slides away.
            if (QuitDOPedia && dicopediabutton.ShowingDiceOpedia)
            {
                // Clears the hardware back flag so the same press is not handled again on the
                // customization screen.
                localplayer.playerinput.BackbuttonPressed = false;
                CharacterSelect.characterlevelbar.BringBackOnExistingBar();
                dicopediabutton.ReturnToDiceCustomizationScreen();
                Game1.ScreenHeading.CycleNewScreenHeading(ScreenHeadingMode.SelectDice);
                Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroCancel);
            }
        }



        /// <summary>
        /// Every element adds Offset, so the dice, text and back button slide as one page.
        /// </summary>
        public void DrawDicePedia(SpriteBatch pointspritebatch, SpriteFont GameFont, Texture2D HUDSheet ,Texture2D SpriteSheet,  Vector2 Offset, Game1 Game1instance)
        {
            // DICE
            dice.DrawDice(pointspritebatch, SpriteSheet, GameFont, Offset, 1, false, false, Game1instance, 0, true);
            tutorialbox.DrawTutorialBox(GameFont, pointspritebatch, HUDSheet, Offset);
            TextFunctions.DrawJustifiedText(heading, 6f, new Vector2(512, 110) + Offset, Color.White, 1, GameFont, pointspritebatch, true, true);
            TextFunctions.DrawTextWithDropShadow(DiceLevelUnlockedAt, 3, new Vector2(1000, 700) + Offset, Color.White, 1, GameFont, pointspritebatch, Game1.ReferenceScreenRes, true, true);
            backbutton.DrawBackOKButton(pointspritebatch, SpriteSheet, GameFont, Offset);
            
           
        }

    }
}
