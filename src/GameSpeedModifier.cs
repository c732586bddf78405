/*
 * Lets the player speed the game up fivefold with a HUD button. UpdateSpeedModifier reads taps on
 * the button, keeps the static SpeedMod at 1 or 5, and returns the frame's DeltaTime multiplied by
 * it. With useNewSpeedUpModifier set, the pause screen's flag holds the state and the button
 * toggles it; otherwise the button toggles SpeedMod directly. Leaving the game state resets
 * SpeedMod to 1, and no speed-up is applied while any coin is active.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using System.Collections.Generic;
namespace PrilaTro
{
    class GameSpeedModifier
    {
        /// <summary>
        /// Static and cleared by every new instance, so it must be set after construction.
        /// </summary>
        public static bool Feature_SpeedUpButtonEnabled;
        GameObject Button;
        public static float SpeedMod = 1;
        public GameSpeedModifier()
        {
            Button = new GameObject();
            Button.DrawtoRectangle = true;
            Button.DrawRect = new Rectangle(473, 215, 16, 16);
            Button.SetDrawOriginToCentre();
            Button.SetAlpha(false, 0, 0.4f, 0.4f);
            Button.scale = 3;
            Feature_SpeedUpButtonEnabled = false;
            Button.vLocation = new Vector2(740, 60);
            Button.SetColoursToXNAColours(false, Color.Goldenrod);
        }
        public static bool useNewSpeedUpModifier = true;
        /// <summary>
        /// Same flag-to-SpeedMod mapping as the new mode inside UpdateSpeedModifier, but usable
        /// without an instance.
        /// </summary>
        public static void UpdateSpeedMod()
        {
            
            if (PauseScreen.pauseMenuSpeedUpPressed)
            {
                SpeedMod = 5;
            }
            else
            {
                SpeedMod = 1;
            }
        }
        public float UpdateSpeedModifier(float DeltaTime, Vector2[] MultiTouchTapArray,List<Coins> coins)
        {
            // Outside the game state, the speed and button graphic fall back to normal even when
            // the feature is off.
            if (Game1.gamestate != GameState.Game && SpeedMod != 1)
            {
                SpeedMod = 1; SetDrawRectForSpeedUpButton();
                
            }
            // The button does nothing during overlays, deaths, the phoenix state or a shuffle
            // purchase, and DeltaTime is then returned unscaled.
            if (Feature_SpeedUpButtonEnabled && GameOverlayController.gameloopOverLayMode == GameLoopOverLayMode.None && Game1.gameroundstate != GameRoundState.GamePlayOverFromDeath && Game1.gameroundstate != GameRoundState.PlayerDeadFromPoison && Game1.gameroundstate != GameRoundState.PhoenixUp && Game1.gameroundstate != GameRoundState.ActivateShuffle_Purchase)
            {
                //check if any coins are active
                bool CoinsActive = false;
                foreach (Coins c in coins)
                {
                    if (!CoinsActive)
                    {
                        if (c.bActive)
                        {
                            CoinsActive = true;
                        }
                    }
                }

                Button.UpdateColours(DeltaTime);
                bool Tap = false;
                for (int i = 0; i < MultiTouchTapArray.Length; i++)
                {
                    if (!Tap)
                    {
                        // The hit box is the sprite rect enlarged by 16 in width and height. The
                        // first hit stops further checks, and taps are not consumed.
                        if (MultiTouchTapArray[i].X >= 0)
                        {Tap = MathStuff.CheckPointCollision(true, Button.vLocation, Button.scale, Button.DrawRect.Width+16, Button.DrawRect.Height+16, MultiTouchTapArray[i]);
                            if (Tap)
                            {
                                Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroConfirm);
                            }
                        }

                    }
                }


                // SpeedMod is read from the flag before a tap toggles it, so in the new mode a tap
                // takes effect on the next call.
                if (useNewSpeedUpModifier)
                {
                    if (PauseScreen.pauseMenuSpeedUpPressed)
                    {
                        SpeedMod = 5;
                    }
                    else
                    {
                        SpeedMod = 1;
                    }
                }
                //Toggle
                if (Tap)
                {
                    if (useNewSpeedUpModifier)
                    {
                        if (PauseScreen.pauseMenuSpeedUpPressed)
                        {
                            PauseScreen.pauseMenuSpeedUpPressed = false;
                        }
                        else
                        {
                            PauseScreen.pauseMenuSpeedUpPressed = true;
                        }
                    }
                    else
                    {
                        if (SpeedMod == 1)
                        {
                            SpeedMod = 5;
                        }
                        else
                        {
                            SpeedMod = 1;
                        }
                    }
                }
               

                //update Graphic
                this.SetDrawRectForSpeedUpButton();

                if (SpeedMod != 1)
                {
                    if (!CoinsActive)
                    {
                        // Example: 0.016 s at SpeedMod 5 becomes 0.08 s.
                        DeltaTime *= SpeedMod;
                        Button.AlphaCycle(0.2f, 1, 0.5f);

                    }

                }
            }
            return DeltaTime;
            
        }

        public void SetDrawRectForSpeedUpButton()
        {
            // The speed-up state uses the sprite frame 16 pixels below the normal one.
            if (SpeedMod > 1)
            {
                Button.DrawRect = new Rectangle(473, 215+16, 16, 16);
            }
            else
            {
                Button.DrawRect = new Rectangle(473, 215, 16, 16);
                Button.SetAlpha(true, 0.2f, 0, 0.5f);
            }
        }

        public void DrawSpeedMod(SpriteBatch pointspritebatch, Texture2D HUDSheet)
        {
            // Same state checks as the update, except the overlay mode.
            if (Feature_SpeedUpButtonEnabled && Game1.gameroundstate != GameRoundState.GamePlayOverFromDeath && Game1.gameroundstate != GameRoundState.PlayerDeadFromPoison && Game1.gameroundstate != GameRoundState.PhoenixUp && Game1.gameroundstate != GameRoundState.ActivateShuffle_Purchase)
            {
            Button.Draw(pointspritebatch, HUDSheet);
            }
        }
    }
}
