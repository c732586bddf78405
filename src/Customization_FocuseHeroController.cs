/*
 * Shows a portrait of the hero or pet monster chosen for customization and slides it around the
 * screen. The constructor copies the character's sprite rectangle and optional secondary-colour
 * overlay, sizes the portrait and calls SetLerp. SetLerp picks a target for a Lerp_OffsetManager
 * based on the customization mode. Each frame, UpdateFocusedHero advances that lerp and turns the
 * portrait off once a permanent off-screen slide ends. DrawFocusedHero draws the portrait at the
 * lerp's current X and Y.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PrilaTro
{
    /// <summary> The purpose of this class is to show the portrait of the selected hero or pet monster and lerp it on and off screen for the player to see </summary>
    internal class Customization_FocuseHeroController : Portrait
    {
        private Lerp_OffsetManager OffsetManager;

        /// <summary>
        /// Static, so every instance shares one mode, and each SetLerp call overwrites it.
        /// </summary>
        internal static CustomizationMode customizationMode;
        /// <summary>
        /// Starts false, so the constructor's own SetLerp call does not snap off screen. The
        /// constructor then sets it true, which makes the next SetLerp call in DiceSelect mode
        /// start from off screen.
        /// </summary>
        private bool forceLerpFromOffScreen = false;
        private bool LerpIngOffScreenForever = false;

        public Customization_FocuseHeroController(int SelectedHeroID, PrilaTro.Player localplayer, CustomizationMode customizationmode)
        {
            OffsetManager = new Lerp_OffsetManager()
            {

            };

            OffsetManager.SetLerpSpeed(2);


            customizationMode = customizationmode;
            SetToSelectedCharacter(SelectedHeroID, CharacterSelect.SelectedPetMonsterControllerID, localplayer);

            SetLerp(true, customizationMode, false);



            vLocation = Vector2.Zero;

            forceLerpFromOffScreen = true;

            // Fits the sprite to 250 high, applies the screen ratio, then caps the result at 10
            // and at the 200-wide ratio. For example, a 50x100 rectangle at ratio 1 gives 5,
            // capped by width to 2.
            scale = ((250f / DrawRect.Height));
            float width = (200f / DrawRect.Width);

            scale *= Game1.ScreenRationReductionMultiplier.Y;

            scale = System.Math.Min(scale, 10);
            scale = System.Math.Min(scale, width);

            SetDrawOriginToCentre();
            // Bottom-centre origin, so the portrait stands on its draw point.
            DrawOrigin.Y = DrawRect.Height;
            bActive = true;

        }

        public void LerpOffScreen(CustomizationMode customizationmode)
        {
            if (customizationmode == CustomizationMode.DiceSelect)
            {
            }
        }

        public void SetToSelectedCharacter(int SelectedHeroID, int SelectedMonsterControllerID, PrilaTro.Player localplayer)
        {
            DrawtoRectangle = true;
            scale = scale;
            if (Game1.HeroSelectedForCustomizationRatherThanMonster == true)
            {
                DrawRect = localplayer.heroes[SelectedHeroID].DrawRect;
                // An X of -1 in SecondaryColour means there is no overlay.
                if (localplayer.heroes[SelectedHeroID].battledata.SecondaryColour.X != -1)
                {
                    SecondaryColour = localplayer.heroes[SelectedHeroID].battledata.SecondaryColour;
                    // The hero overlay is the same-sized cell one pixel above the sprite on the
                    // sheet.
                    OverlayRect = new Rectangle(DrawRect.X, DrawRect.Y - (DrawRect.Height + 1), DrawRect.Width, DrawRect.Height);
                    DrawOverlay = true;
                }

            }
            else if (SelectedMonsterControllerID > -1)
            {
                DrawRect = localplayer.heroes[SelectedHeroID].PetMonsters[CharacterSelect.SelectedPetMonsterControllerID].petmonster.DrawRect;
                if (localplayer.heroes[SelectedHeroID].PetMonsters[CharacterSelect.SelectedPetMonsterControllerID].petmonster.battledata.SecondaryColour.X != -1)
                {
                    SecondaryColour = localplayer.heroes[SelectedHeroID].PetMonsters[CharacterSelect.SelectedPetMonsterControllerID].petmonster.battledata.SecondaryColour;
                    // The pet monster overlay is instead the same-sized cell one pixel to the
                    // right.
                    OverlayRect = new Rectangle(DrawRect.X + (DrawRect.Width + 1), DrawRect.Y, DrawRect.Width, DrawRect.Height);
                    DrawOverlay = true;
                }

            }


        }

        public void SetPositionFromHeroNOGrid()
        {
        }

        public void SetLerp(bool StartOffScreen, CustomizationMode customizationmode, bool LerpOffForever)
        {
            bActive = true;
            customizationMode = customizationmode;
            LerpIngOffScreenForever = false;
            if (LerpOffForever == true)
            {
                LerpIngOffScreenForever = true;
                // Slides 500 left of the current offset at a slower speed, and UpdateFocusedHero
                // hides the portrait when the slide arrives.
                OffsetManager.LerpToSpecificPoint(new Vector3(OffsetManager.Offset.X - 500, OffsetManager.Offset.Y, OffsetManager.Offset.Z));
                OffsetManager.SetLerpSpeed(0.5f);
            }
            else if (customizationmode == CustomizationMode.DiceSelect)
            {
                if (StartOffScreen == true || forceLerpFromOffScreen == true)
                {
                    // Snaps to x -100, then slides right to x 120 at the same y and z.
                    OffsetManager.ForceOffset(new Vector3(-100, 300, 8));
                }
                OffsetManager.LerpToSpecificPoint(new Vector3(120, 300, 8));
            }
            else if (customizationmode == CustomizationMode.SelectColour)
            {
                if (StartOffScreen == false && forceLerpFromOffScreen == true)
                {
                }
            }
            else if (customizationmode == CustomizationMode.SelectItems)
            {

                if (StartOffScreen == false && forceLerpFromOffScreen == true)
                {
                }
            }
            // Cleared here, so the forced start applies to only one call.
            forceLerpFromOffScreen = false;
        }

        public void UpdateFocusedHero(float DeltaTime)
        {
            // The lerp advances before the completion check, so the portrait is hidden on the same
            // frame the slide finishes.
            OffsetManager.UpdateLerp(DeltaTime);

            if (LerpIngOffScreenForever == true && bActive == true && OffsetManager.IsLerpComplete() == true)
            {
                bActive = false;
            }

            UpdateColours(DeltaTime);
        }

        public void DrawFocusedHero(Texture2D SpriteSheet, SpriteBatch pointspritebatch)
        {

            if (bActive == true)
            {
                // Offset Z is not used here, and the portrait is drawn 100 below the offset's Y.
                DrawPortrait(pointspritebatch, SpriteSheet, new Vector2(OffsetManager.Offset.X, OffsetManager.Offset.Y + 100) + PrilaTro.DiceOPedia.DicopediaButton.VerticalDiceopediaOffset, Game1.ScreenRationReductionMultiplier.Y);
            }

        }
    }

        
    
}
