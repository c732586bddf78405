/*
 * Runs the world-map screen that announces a newly unlocked area. SetUpShowNewAreaReval reads the
 * static AreaUnlocked code and picks the heading and area-name lines. It also brings the matching
 * map icon to full colour and alpha and sets ScreenIsActive. While that flag is set,
 * UpdateNewAreaReveal dims the island and every other icon, holds the status bar in place, and
 * after 0.7 seconds closes the screen on a tap, while DrawNewAreaReval draws the heading and
 * names. The set-up call has to come first, because Heading and the name lines are only filled
 * there.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PrilaTro.WorldMapNewAreaReveal
{
    class WorldMapReveal
    {
        /// <summary>
        /// Code of the area to announce: -1 is the arena, and 1, 2, 4, 5 and 6 each light one map
        /// icon; any other value leaves the default heading and blank names.
        /// </summary>
        internal static int AreaUnlocked;
        internal static bool AlreadyShowedArena = false;
        internal static bool ShowingNewAreaUnlocked = false;

        /// <summary>
        /// Shared flag that gates both update and draw; set-up sets it and the dismissing tap
        /// clears it.
        /// </summary>
        internal static bool ScreenIsActive;
        /// <summary>
        /// Seconds since set-up, counted only up to 0.7 so that a tap cannot close the screen at
        /// once.
        /// </summary>
        private float ScreenTimer;

        private string Heading;
        private string L1Name;
        private string L2Name;
        private string L3Name;
        /// <summary>
        /// True selects a single large name line; false selects three smaller lines, and only code
        /// 5 chooses that.
        /// </summary>
        private bool Draw1line;

        public void SetUpShowNewAreaReval(SpriteFont GameFont, MapIconButton[] MapIcons)
        {
            // Every set-up restarts the timer and clears AlreadyShowedArena.
            ScreenTimer = 0;
            ScreenIsActive = true;
            AlreadyShowedArena = false;

            string Text = AllGameText.NewAreaUnlocked;
            // L1Name and L2Name default to a space; L3Name is only drawn in the three-line layout,
            // and code 5, which selects it, also sets it.
            L1Name = " ";
            L2Name = " ";
            Draw1line = true;

            // Arena case: lights icon 5, swaps the heading to a different text and records the
            // reveal on Player.
            if (AreaUnlocked == -1)
            {
                L1Name = AllGameText.AreaName_Arena + " " + AllGameText.AreaName_Arena2;
                MapIcons[5].SetColours(false, 1f, 0, 0, 0, 1, 1, 1f);
                MapIcons[5].SetAlpha(false, 1f, 1f, 1f);
                Text = AllGameText.NewMOAreasUnlocked;

                Player.ArenaHasBeenRevealed = true; ;
            }


            if (AreaUnlocked == 1)
            {
                L1Name = AllGameText.AreaName02 + " " + AllGameText.AreaName02B;
                MapIcons[1].SetColours(false, 1f, 0, 0, 0, 1, 1, 1f);
                MapIcons[1].SetAlpha(false, 1f, 1f, 1f);
            }

            if (AreaUnlocked == 2)
            {
                MapIcons[2].SetColours(false, 1f, 0, 0, 0, 1, 1, 1f);
                MapIcons[2].SetAlpha(false, 1f, 1f, 1f);

                Draw1line = true;
                L1Name = AllGameText.AreaName03 + " " + AllGameText.AreaName03B;
                L2Name = " ";
                L3Name = " ";

            }

            // Codes and icon indices differ here: code 4 lights icon 3 and code 5 lights icon 4.
            if (AreaUnlocked == 4)
            {
                Draw1line = true;
                MapIcons[3].SetColours(false, 1f, 0, 0, 0, 1, 1, 1f);
                MapIcons[3].SetAlpha(false, 1f, 1f, 1f);
                L1Name = AllGameText.AreaName04 + " " + AllGameText.AreaName04B;
                L2Name = " ";
                L3Name = " ";

            }

            if (AreaUnlocked == 5)
            {

                // Only code 5 splits its name over the second and third lines and leaves the first
                // blank.
                Draw1line = false;
                MapIcons[4].SetColours(false, 1f, 0, 0, 0, 1, 1, 1f);
                MapIcons[4].SetAlpha(false, 1f, 1f, 1f);

                L1Name = " ";
                L2Name = AllGameText.AreaName05;
                L3Name = AllGameText.AreaName05B;
            }


            if (AreaUnlocked == 6)
            {
                //challenge tower map icon
                L1Name = AllGameText.AreaName_ChallengeTower;
                MapIcons[6].SetColours(false, 1f, 0, 0, 0, 1, 1, 1f);
                MapIcons[6].SetAlpha(false, 1f, 1f, 1f);

                Player.RiskyTowerRevealed = true;
            }

            Heading = Text;

            Game1.forcemenustatetoThis = CustomizationMode.ForceToMapView;
        }

        public void UpdateNewAreaReveal(float DeltaTime, Game1 Game1Instance, MapIconButton[] MapIcons, 
            MenuStatusBar menustatusbar,
            Vector2[] MultiTouchTapArray)
        {
            if (ScreenIsActive)
            {

                // Island 0 and every icon except the revealed one get the same SetAlpha values
                // toward 0.25 on each active frame.
                Game1Instance.worldmap.Island[0].SetAlpha(false, 1f, 0.25f, Game1Instance.worldmap.Island[0].fTargetAlpha);
                for (int i = 0; i < MapIcons.Length; i++)
                {
                    // Skips the icon that SetUpShowNewAreaReval lit, using the same code-to-index
                    // pairs, so it keeps the full alpha given at set-up.
                    if (AreaUnlocked == -1 && i == 5) continue;
                    if (AreaUnlocked == 1 && i == 1) continue;
                    if (AreaUnlocked == 2 && i == 2) continue;
                    if (AreaUnlocked == 4 && i == 3) continue;
                    if (AreaUnlocked == 5 && i == 4) continue;
                    if (AreaUnlocked == 6 && i == 6) continue;

                    MapIcons[i].SetAlpha(false, 1f, 0.25f, MapIcons[i].fTargetAlpha);
                }
                
                Game1.ScreenHeading.ForceOffScreen();
                
                // Each frame, any change to the status bar or to framedbuttons is undone: the bar
                // is held at offset 100 and the button list is replaced with an empty one.
                if (menustatusbar.TargetOffset == 0 || menustatusbar.Offset != 100f ||menustatusbar.LerpBaseOnly ||
                    Game1Instance.framedbuttons.Count >0)
                {
                    menustatusbar.TargetOffset = 100;
                    menustatusbar.Offset = 100f;
                    menustatusbar.LerpBaseOnly = false;
                    Game1Instance.framedbuttons = new List<FramedButton>();                    
                }

                // No tap is read until 0.7 seconds have passed.
                if (ScreenTimer < 0.7f)
                {
                    ScreenTimer += DeltaTime;
                }
                else
                {
                    // Only a first tap entry with X of zero or more closes the screen.
                    if(MultiTouchTapArray[0].X>=0)
                    {
                        ScreenIsActive = false;
                        ShowingNewAreaUnlocked = false;
                        Game1.ScreenHeading.CycleNewScreenHeading(ScreenHeadingMode.WorldMap);
                        //Invoke the top menu stuff
                        Game1Instance.SetUpModeButtons();
                        // Target offset 0 releases the status bar from the 100 it was held at
                        // during the screen.
                        menustatusbar.TargetOffset = 0f;
                    }
                }


                // Runs on every active frame after the tap has been read, including the frame that
                // closes the screen.
                Game1Instance.EmptyInput_EachFrame();
                

            }
        }

        

        public void DrawNewAreaReval(SpriteBatch pointsprutebatchtoplayer, Texture2D HUDSheet, SpriteFont GameFont, MapIconButton[] MapIcons)
        {
            if (ScreenIsActive)
            {

                // Heading sits at y 70 and the names near the bottom, all centred on x 512 in the
                // same flashing colour.
                TextFunctions.DrawJustifiedText(Heading, 9f,
                    new Vector2(512, 70),
                    CharacterSelect.MidFlashingForSelect.GetColour(), CharacterSelect.MidFlashingForSelect.fRed, GameFont, pointsprutebatchtoplayer, true, true);

                // One line at y 650 with scale 11, or three lines at y 575, 650 and 725 with scale
                // 8.
                if (Draw1line)
                {
                    TextFunctions.DrawJustifiedText(L1Name, 11f,
                new Vector2(512, 650),
                CharacterSelect.MidFlashingForSelect.GetColour(), CharacterSelect.MidFlashingForSelect.fRed, GameFont, pointsprutebatchtoplayer, true, true);
                }

                else
                {
                    TextFunctions.DrawJustifiedText(L1Name, 8f,
                        new Vector2(512, 575),
                        CharacterSelect.MidFlashingForSelect.GetColour(), CharacterSelect.MidFlashingForSelect.fRed, GameFont, pointsprutebatchtoplayer, true, true);

                    TextFunctions.DrawJustifiedText(L2Name, 8f,
                new Vector2(512, 650),
                        CharacterSelect.MidFlashingForSelect.GetColour(), CharacterSelect.MidFlashingForSelect.fRed, GameFont, pointsprutebatchtoplayer, true, true);

                    TextFunctions.DrawJustifiedText(L3Name, 8f,
            new Vector2(512, 725),
                        CharacterSelect.MidFlashingForSelect.GetColour(), CharacterSelect.MidFlashingForSelect.fRed, GameFont, pointsprutebatchtoplayer, true, true);

                }



            }
        }

    }
}
