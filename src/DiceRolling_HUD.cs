/*
 * Draws the dice-rolling HUD frame in the bottom-right corner, both in the battle loop and on the
 * character and dice customization menu. The caller first picks a tint with SetDiceRollingHUDClr
 * and a sprite-sheet region with SetDiceRollingHUDFrameDrawRect, then draws with the method for
 * the current screen. In battle, a second small GameObject can be drawn over the frame to hide its
 * dice numbers when the selected hero has neither health nor poison dice. A static flag records
 * whether the HUD was last tinted for the enemy.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace PrilaTro
{
    class DiceRolling_HUD : GameObject
    {
        
        GameObject MaskForDiceNumbers;
        /// <summary>
        /// Static, so other code can read which side the HUD was last coloured for.
        /// </summary>
        internal static bool DrawingHUD_For_Enemy = false;
        public DiceRolling_HUD()
        {
            DrawtoRectangle = true;
            // Anchored at the reference resolution, which is the bottom-right screen corner;
            // DrawOrigin set later matches this.
            vLocation = Game1.ReferenceScreenRes;
            // Drawn at twice the sheet size on both axes.
            scale = 2;
            MaskForDiceNumbers = new GameObject();
            MaskForDiceNumbers.bActive = false;
            MaskForDiceNumbers.DrawtoRectangle = true;
        }




        /// <summary>
        /// Player gives an untinted white frame; enemy gives a dark red tint and sets the static
        /// flag.
        /// </summary>
        public void SetDiceRollingHUDClr(bool Player, bool SetForMenu)
        {
            if (Player)
            {
                SetAllColours(1, 1, 1);
                DrawingHUD_For_Enemy = false;
               
                
            }
            else
            {
                DrawingHUD_For_Enemy = true;
                SetAllColours(0.6f, 0.2f, 0.2f);
                
                
            }

        }



        /// <summary>
        /// Must be called before drawing so DrawRect, DrawOrigin and the mask's state match the
        /// hero and screen being shown.
        /// </summary>
        public void SetDiceRollingHUDFrameDrawRect(bool SetForGameLoopInsteadOfMenu, bool DrawingItems, bool DrawingSplit, Player localplayer, int SelectedLocalPlayerID)
        {
            if (SetForGameLoopInsteadOfMenu)
            {
                if (localplayer.heroes[SelectedLocalPlayerID].battledata.HasHealthDice
                    && localplayer.heroes[SelectedLocalPlayerID].battledata.HasPosionDice)      // This all happens before the player input
                {
                    MaskForDiceNumbers.bActive = false;
                }
                else if (!localplayer.heroes[SelectedLocalPlayerID].battledata.HasHealthDice
                    && !localplayer.heroes[SelectedLocalPlayerID].battledata.HasPosionDice)
                {
                    // The mask is turned on only when the hero has neither health nor poison dice.
                    MaskForDiceNumbers.bActive = true;
                    MaskForDiceNumbers.DrawRect = new Rectangle(219, 602, 32, 36);
                    MaskForDiceNumbers.DrawOrigin = new Vector2(260, 8);


                    MaskForDiceNumbers.DrawOrigin.X += 39;     //to compensate for the new smaller rectangle
                    // Origin ends at (260 + 39, 8 + 36) = (299, 44) inside the 32 x 36 patch,
                    // placing it over the numbers area when drawn at the frame's location.
                    MaskForDiceNumbers.DrawOrigin.Y += MaskForDiceNumbers.DrawRect.Height;

                }
                else if (localplayer.heroes[SelectedLocalPlayerID].battledata.HasHealthDice
                    && localplayer.heroes[SelectedLocalPlayerID].battledata.HasPosionDice)
                {
                }

                // Battle frames are picked by mode: sheet row 376 without items, 478 with items,
                // and 101 with items in split view.
                if (!DrawingItems)
                {
                    DrawRect = new Rectangle(0, 376, 512, 100);
                }
                else
                {
                    if (!DrawingSplit)
                    {
                        DrawRect = new Rectangle(0, 478, 512, 100);
                    }
                    else
                    {
                        DrawRect = new Rectangle(0, 101, 512, 100);
                    }
                }

            }
            else     // we are setting for CharacterSelectionMenu
            {
                MaskForDiceNumbers.bActive = false;
                // The menu frame uses row 274, and the mask is always off here.
                DrawRect = new Rectangle(0, 274, 512, 100);
            }
            // Every region is 512 x 100, so the origin is (512, 100), the bottom-right corner,
            // which lines the frame up with vLocation.
            DrawOrigin = new Vector2(DrawRect.Width, DrawRect.Height);
        }



        public void DrawDiceHUDForCustomization(SpriteFont GameFont, SpriteBatch pointspritebatch, Texture2D HUDSheet,
             Vector2 DiceHudOffset, Vector2 Customization_VerticalOffset, HudFrame HUDFrame, float HeightMult, float HeroCustomizationDiceHudOffset)
        {
            // Uses the HUD frame's alpha instead of this object's own, so the frame fades with the
            // surrounding customization HUD.
            Draw(pointspritebatch, HUDSheet, vLocation + DiceHudOffset + Customization_VerticalOffset, new Vector2(scale, scale), 0f, true, DrawRect, HUDFrame.fAlpha, GetColour());


            // Text anchor: the shared HUD offsets plus HeightMult of the screen height, raised by
            // HeroCustomizationDiceHudOffset; every label below is placed relative to it.
            Vector2 TexToStartAt = (DiceHudOffset + new Vector2(0, (Game1.ReferenceScreenRes.Y * HeightMult) - HeroCustomizationDiceHudOffset)) + Customization_VerticalOffset;
            // Label sizes are multiplied by the screen-ratio reduction on Y so the text shrinks
            // with the screen.
            TextFunctions.DrawTextWithDropShadow(AllGameText.DiceRollingHUD_SelectDiceDeck, 4f * Game1.ScreenRationReductionMultiplier.Y, TexToStartAt + new Vector2(Game1.ReferenceScreenRes.X * 0.04f, Game1.ReferenceScreenRes.Y * -0.005f), Color.White, HUDFrame.fAlpha, GameFont, pointspritebatch, Game1.ReferenceScreenRes, true, false);
            TextFunctions.DrawJustifiedText(AllGameText.DiceRollingHUD_Select, 2f * Game1.ScreenRationReductionMultiplier.Y, TexToStartAt + new Vector2(Game1.ReferenceScreenRes.X * 0.476f, Game1.ReferenceScreenRes.Y * 0.025f), Color.White, HUDFrame.fAlpha, GameFont, pointspritebatch, true, true);
            TextFunctions.DrawJustifiedText(AllGameText.DiceRollingHUD_Items, 2f * Game1.ScreenRationReductionMultiplier.Y, TexToStartAt + new Vector2(Game1.ReferenceScreenRes.X * 0.476f, Game1.ReferenceScreenRes.Y * 0.05f), Color.White, HUDFrame.fAlpha, GameFont, pointspritebatch, true, true);
            TextFunctions.DrawJustifiedText(AllGameText.DiceRollingHUD_Customise, 2f * Game1.ScreenRationReductionMultiplier.Y, TexToStartAt + new Vector2(Game1.ReferenceScreenRes.X * 0.59f, Game1.ReferenceScreenRes.Y * 0.025f), Color.White, HUDFrame.fAlpha, GameFont, pointspritebatch, true, true);
            TextFunctions.DrawJustifiedText(AllGameText.DiceRollingHUD_Appearance, 2f * Game1.ScreenRationReductionMultiplier.Y, TexToStartAt + new Vector2(Game1.ReferenceScreenRes.X * 0.59f, Game1.ReferenceScreenRes.Y * 0.05f), Color.White, HUDFrame.fAlpha, GameFont, pointspritebatch, true, true);
        }



        public void DrawForGameLoop(SpriteBatch pointspritebatch, Texture2D HUDSheet, Vector2 DiceHudOffset)
        {
            Draw(pointspritebatch, HUDSheet, vLocation + DiceHudOffset, new Vector2(scale, scale), 0f, true, DrawRect, fAlpha, GetColour());

            if (MaskForDiceNumbers.bActive)
            {
                // Drawn after the frame, at the same location, scale, alpha and colour, so it
                // covers the frame's numbers exactly.
                MaskForDiceNumbers.Draw(pointspritebatch, HUDSheet, vLocation + DiceHudOffset, new Vector2(scale, scale), 0f, true, MaskForDiceNumbers.DrawRect, fAlpha, GetColour());
                
            }


        }  // We a going to remove the numbers but manually drawing a square over the rolling part of the HUD. Easier than rewriting loads of assets
        
    }
}
