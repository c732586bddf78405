/*
 * Drives the locations panel that slides in when the small top-right locations button is pressed
 * for the selected monster. Opening fills in headings and a tutorial box of location text, then
 * slides a lerped offset from 0 toward -1024. The static TrasitionToInfoOffset carries that
 * offset, and the panel's own content is drawn shifted by +1024, so it slides in as the offset
 * moves out. The back button, or the device back press, slides it back. ViewingLocations clears
 * once the offset is near 0 again.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;

namespace PrilaTro
{
    class Monsterpedia_Location
    {
        // small button at top right that can be toggled for locations

        LocationsButton locationsbutton;
        LerpHandler_Float lerper;
        public bool ViewingLocations;
        /// <summary>
        /// Static, so every instance shares one slide offset. The constructor resets it to zero.
        /// </summary>
        internal static Vector2 TrasitionToInfoOffset = Vector2.Zero;
        TutorialBox tutbox;
        bool HasBeenSeen;
        string Heading1,Heading2;
        BackOKButton backbutton;
        public Monsterpedia_Location(Player localplayer)
        {
            backbutton = new BackOKButton(localplayer);
            backbutton.SetUpAltBB(localplayer);
            this.ViewingLocations = false;
            Monsterpedia_Location.TrasitionToInfoOffset = Vector2.Zero;
            locationsbutton = new LocationsButton(localplayer);
            this.lerper = new LerpHandler_Float();

        }

        public void MonsterDeselected()
        {
            locationsbutton.LerpOff();
        }

        /// <summary>
        /// Must be called every frame, even when the panel is closed, because the lerp and the
        /// shared offset are only advanced here.
        /// </summary>
        public void UpdateMonsterpedia_Location(float DeltaTime, Vector2[] MultiTouchTapArray, int SelectedMonsterID, SpriteFont GameFont, Player localplayer, int SelectedLocalPlayerID)
        {
            if (SelectedLocalPlayerID == -1)
            {
                // -1 means no hero is selected. It is mapped to hero 0 so the heroes array lookup
                // below stays in range.
                SelectedLocalPlayerID = 0;
            }

            // top right button
            bool found =  locationsbutton.UpdateLocationsButton(MultiTouchTapArray, DeltaTime);

            
            // press
            if (found && this.ViewingLocations==false)
            {
                // The second argument is the target; the back-button check later tests TargetValue
                // against -1024.
                this.lerper.SetLerp(false, -1024, 0, 3);
                Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroConfirm);
                // slide onscreen
                this.ViewingLocations = true;
                HasBeenSeen = false;
                Heading2 = AllGameText.MonsterpediaLocation_Mystery;

                // Any value of -1 or above counts as seen, including 0. Below -1, the headings
                // fall back to the unknown and mystery text.
                if (localplayer.MonstersSeenOrCaptured[SelectedMonsterID] >= -1)
                {
                    HasBeenSeen = true;                    
                    Heading1 = MonsterData.monstersdataobjects[SelectedMonsterID].Name;                    
                    Heading2 = AllGameText.MonsterpediaLocation_Found;                    
                }
                else
                {
                    Heading1 = AllGameText.MonsterpediaLocation_Unknown;
                }

                // Covers monster data with no name, so the heading is never null when drawn.
                if (Heading1 == null)
                {
                    Heading1 = AllGameText.MonsterpediaLocation_Unknown;
                }

                this.tutbox = new TutorialBox();

                // create the text for de info pages
                if (HasBeenSeen)
                {
                    bool FoundAtLeastOneTime;
                    // FoundAtLeastOneTime only swaps Heading2 to the found text, which it already
                    // holds whenever HasBeenSeen is true.
                    String locations = GetMonsterLocations.GetMonsterLocationsAsString(SelectedMonsterID,out FoundAtLeastOneTime,localplayer.heroes[SelectedLocalPlayerID]);
                    if (FoundAtLeastOneTime && this.HasBeenSeen)
                    {
                        Heading2 =  AllGameText.MonsterpediaLocation_Found;
                    }
                    this.tutbox.SetUpTutorial(Heading2 + locations, GameFont, ActiveTutorialMode.None, true, new Vector2(130, 250), "XXXXXXXXXXXXXXXXXXXXXXXX", 3f, false);
                    
                }
                else
                {
                    this.tutbox.SetUpTutorial(Heading2 +  AllGameText.MonsterpediaLocation_Location, GameFont, ActiveTutorialMode.None, true, new Vector2(130, 250), "XXXXXXXXXXXXXXXXXXXXXXXX", 3f, false);
                }
            }

            // The lerp runs every frame, and the shared offset is refreshed from its value.
            this.lerper.UpdateLerpHandler(DeltaTime);
            Monsterpedia_Location.TrasitionToInfoOffset = new Vector2(this.lerper.Value,0);

            if (this.ViewingLocations)
            {
                // check to press back button. way offscreen still.
                if (this.lerper.Value < -900 && this.lerper.TargetValue==-1024)
                {
                    // The back button only responds once the panel is almost fully in (Value below
                    // -900) and still heading to -1024. This prevents a close during the slide-in.
                    bool Clicked = false;
                    Clicked = backbutton.UpdateBackOKButton(MultiTouchTapArray, DeltaTime);

                    // A device back press replaces the on-screen result with
                    // TestButton.canPressBackButton's answer.
                    if (localplayer.playerinput.BackbuttonPressed)
                    {
                        Clicked = TestButton.canPressBackButton(backbutton);
                    }


                    if (Clicked)
                    {
                        // The back press is consumed here so other handlers do not act on it in
                        // the same frame.
                        localplayer.playerinput.BackbuttonPressed = false;
                        // Slides back toward 0 with a different speed argument than the opening
                        // slide.
                        this.lerper.SetLerp(false, 0, 0, 2);
                        Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroCancel);
                    }
                }

                tutbox.UpdateTutorialBox(DeltaTime);

                // The panel counts as closed once it is within 30 units of 0 while heading there.
                // Only after that can the locations button reopen it.
                if (this.lerper.TargetValue == 0 && this.lerper.Value > -30)
                {
                    this.ViewingLocations = false;
                }
            }

        }

        /// <summary>
        /// The locations button is always drawn with the shared offset, so it slides with the
        /// screen.
        /// </summary>
        public void DrawMonsterpedia_Location(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont, Texture2D HUDSheet)
        {
            locationsbutton.DrawLocationsButton(pointspritebatch, SpriteSheet, GameFont, TrasitionToInfoOffset);
            if (this.ViewingLocations)
            {
                // The heading is drawn at x 1124 plus the offset. At a fully open offset of -1024
                // it lands at x 100.
                TextFunctions.DrawTextWithDropShadow(this.Heading1, 6.0f, new Vector2(1124, 150) + TrasitionToInfoOffset, Color.White, 1.0f, GameFont, pointspritebatch, Game1.ReferenceScreenRes, true, false);
                
                // cant use the normal back button, because it might be relocated.
                this.backbutton.DrawBackOKButton(pointspritebatch, SpriteSheet, GameFont, new Vector2(this.lerper.Value + 1024,0));
                // Adding 1024 cancels the open offset, so at -1024 the tutorial box draws at its
                // set-up position of (130,250).
                tutbox.DrawTutorialBox(GameFont, pointspritebatch, HUDSheet,TrasitionToInfoOffset + new Vector2(1024,0));
                
            }
        }
    }
}
