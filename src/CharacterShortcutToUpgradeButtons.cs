/*
 * A portrait button that, when tapped, switches the game to the menu and picks the menu screen
 * that matches its unlock type. The constructor chooses the sprite from the type and parks the
 * button off screen. DrawCharacterShortCutButton moves it to its on-screen spot each time it is
 * drawn, and UpdateSHortcutButton hit-tests taps against that last drawn spot. DeactivateThisType
 * greys the button out: taps on it are still swallowed, but they no longer change the game state.
 */
using System;
using Microsoft.Xna.Framework;

using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;



namespace PrilaTro
{
    class CharacterShortcutToUpgradeButtons : GameObject
    {
        /// <summary>
        /// Gates update, deactivation and drawing; while false the button neither draws nor reacts
        /// to taps.
        /// </summary>
        bool IsEnabled;
        public int Index;
        /// <summary>
        /// Size of the blue fill rectangle; the hit area is 10 wider and 20 taller than this.
        /// </summary>
        Vector2 ButtonSIze;
        public TypeOfNewUpgradeUnlocked type;
        /// <summary>
        /// Cleared by DeactivateThisType; once false the button draws in red at half alpha and no
        /// longer changes state.
        /// </summary>
        bool CanBeActivated;
        public CharacterShortcutToUpgradeButtons(TypeOfNewUpgradeUnlocked _type, int _Index)
        {
            IsEnabled = false;
            CanBeActivated = true;
            type = _type;
            // Off screen until the first draw sets the real position, so a tap cannot hit it
            // before it has been drawn.
            vLocation = new Vector2(-100, -100f);
            Index = _Index;
            scale = 2f;

            // Both dice unlock types share the shop character sprite and the same menu target.
            if (type == TypeOfNewUpgradeUnlocked.NewPlayDiceLevel || type == TypeOfNewUpgradeUnlocked.NewDicePlans)
            {
                DrawRect = CharacterRectangles.DiceOlogistShopGuy;
            }
            if (type == TypeOfNewUpgradeUnlocked.NewMonsterSlot)
            {
                DrawRect = CharacterRectangles.Teacher;
            }


            ButtonSIze = new Vector2(80, 40);
            SetDrawOriginToCentre();

            
        }

        /// <summary>
        /// Returns true when any live tap lands on the button, even if it can no longer be
        /// activated, so callers can tell the tap was taken.
        /// </summary>
        public bool UpdateSHortcutButton(Vector2[] MultiTouchTapARray, float DeltaTime)
        {
            bool RTN = false;
            if (IsEnabled)
            {
                for (int i = 0; i < MultiTouchTapARray.Length; i++)
                {
                    // A negative X marks an unused tap slot; testing stops once one tap has hit.
                    if(MultiTouchTapARray[i].X>=0 && !RTN)
                        RTN = MathStuff.CheckPointCollision(true, vLocation, 1, ButtonSIze.X + 10f, ButtonSIze.Y + 20f, MultiTouchTapARray[i]);
                }

                if (RTN)
                {
                    for (int i = 0; i < MultiTouchTapARray.Length; i++)
                    {

                        // Consumes every tap in the shared array, so input handled later in the
                        // same frame no longer sees these taps.
                        MultiTouchTapARray[i] = new Vector2(-10000, -10000);
                    }
                }


                // Only an activatable button plays the sound, sets the forced menu screen and
                // switches the game state to the menu.
                if (RTN && CanBeActivated)
                {
                    Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroConfirm);
                    if (type == TypeOfNewUpgradeUnlocked.NewPlayDiceLevel || type == TypeOfNewUpgradeUnlocked.NewDicePlans)
                    {
                        Game1.forcemenustatetoThis = CustomizationMode.ForceToHeroDiceSelect;
                    }
                    if (type == TypeOfNewUpgradeUnlocked.NewMonsterSlot)
                    {
                        Game1.forcemenustatetoThis = CustomizationMode.ForceToMonsterSlot;
                    }
                    Game1.gamestate = GameState.Menu;
                    Game1.ForcedStateCameFromResultsShortCut = true;
                }
            }

            return RTN;
        }

        public void DeactivateThisType(TypeOfNewUpgradeUnlocked _type)
        {
            if (IsEnabled)
            {
                if (type == _type)
                {
                    CanBeActivated = false;
                }
            }
        }

        /// <summary>
        /// Draws a pale blue border 5 larger than the fill, then the fill, then the portrait; a
        /// deactivated button uses a red fill and half alpha.
        /// </summary>
        public void DrawCharacterShortCutButton(Texture2D SpriteSheet, SpriteBatch pointspritebatch, float VerticalLocationOfString)
        {
            if (IsEnabled)
            {
                float ColorMult = 1f;
                Color TempColor = new Color(FramedButton.MainButtonColourBlue.X, FramedButton.MainButtonColourBlue.Y, FramedButton.MainButtonColourBlue.Z);
                if (!CanBeActivated)
                {
                    ColorMult = 0.5f;
                    TempColor = new Color(0.8f, 0.2f, 0.2f);
                }
                // Position is recomputed on every draw, and UpdateSHortcutButton hit-tests against
                // it; x is fixed at 900 and y sits 5 above the given text line.
                vLocation = new Vector2(900, VerticalLocationOfString - 5f);
                Draw(pointspritebatch, SpriteSheet, vLocation, ButtonSIze+new Vector2(5,5), 0f, true, Game1.WhitePixelRect, 1f*ColorMult, new Color(FramedButton.MainButtonColourPaleBlue.X, FramedButton.MainButtonColourPaleBlue.Y, FramedButton.MainButtonColourPaleBlue.Z), new Vector2(0.5f, 0.5f));
                Draw(pointspritebatch, SpriteSheet, vLocation, ButtonSIze, 0f, true, Game1.WhitePixelRect, 1f*ColorMult, TempColor, new Vector2(0.5f, 0.5f));
                Draw(pointspritebatch, SpriteSheet, vLocation, this.scale, 0f, true, DrawRect, fAlpha*ColorMult, GetColour());
            }
        }
    }
}
