/*
 * Animates the results screen backdrop, in which money-pile sprites and a hero portrait drop from
 * above the screen and land at 70% of the reference height. The constructor builds the five
 * sprites. SetUpResultsScreenObject must run before updates or draws, because it assigns the
 * sprite rectangles and origins and resets every fall offset and speed. UpdateResultsScreenObject
 * accelerates each sprite down, with staggered start times. DrawResultsSCreenObject draws only the
 * four piles, and only for a level that did not fail.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;

using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace PrilaTro
{
    class ResultsScreen
    {
        /// <summary>
        /// The portrait's fall is animated here, but this class never draws it.
        /// </summary>
        GameObject MoneyPileBack, MoneyPileLeft, MoneyPileRight, MoneyPileUnderCharacter, HeroCharacterPortrait;
        internal static LevelUpScreen levelupscreen;
        float ScreenTimer, PileBackSpeed, PileBackOffset, PileLeftSpeed, PileLeftOffset, PileRightSpeed, PileRightOffset,
            PileUnderCharacterSpeed, PileUnderCharacterOffset, CharacterPortraitSpeed, CharacterPortraitOffset,
            YHeight;
        bool LevelWasFailed;

        /// <summary>
        /// Downward acceleration in pixels per second squared, used by IncreaseSpeed.
        /// </summary>
        float Acceleration = 4000f;

        public ResultsScreen()
        {

            // Landing line for every sprite: 70% of the reference screen height.
            YHeight = Game1.ReferenceScreenRes.Y * 0.7f;
            float TempScaleValue = 1f;

            MoneyPileBack = new GameObject();
            MoneyPileBack.DrawtoRectangle = true;
            MoneyPileBack.vLocation = new Vector2((Game1.ReferenceScreenRes.X * 0.5f) - 100, YHeight);
            MoneyPileBack.scale = TempScaleValue;

            MoneyPileLeft = new GameObject();
            MoneyPileLeft.DrawtoRectangle = true;
            MoneyPileLeft.vLocation = new Vector2((Game1.ReferenceScreenRes.X * 0.3f), YHeight);
            MoneyPileLeft.scale = TempScaleValue;

            MoneyPileRight = new GameObject();
            MoneyPileRight.DrawtoRectangle = true;
            MoneyPileRight.vLocation = new Vector2((Game1.ReferenceScreenRes.X * 0.6f), YHeight);
            MoneyPileRight.scale = TempScaleValue;

            MoneyPileUnderCharacter = new GameObject();
            MoneyPileUnderCharacter.DrawtoRectangle = true;
            MoneyPileUnderCharacter.vLocation = new Vector2((Game1.ReferenceScreenRes.X * 0.5f), YHeight);
            MoneyPileUnderCharacter.scale = TempScaleValue;

            HeroCharacterPortrait = new GameObject();
            HeroCharacterPortrait.DrawtoRectangle = true;
            HeroCharacterPortrait.vLocation = new Vector2((Game1.ReferenceScreenRes.X * 0.5f), YHeight);
            HeroCharacterPortrait.scale = TempScaleValue;
        }

        public void SetUpResultsScreenObject(HeroType herotype, bool LevelFailed, ref ContentManager SplashMngr, ref Texture2D CharacterSheet, Random Rnd, Hero SelectedHero, PartyPortraits partyportraits, Player localplayer)
        {
            // In the risky tower mode, a failed level is treated as a success for this screen.
            if (Game1.RiskyTowerActive)
            {
                LevelFailed = false;
            }
            // Unloads every asset loaded through the splash content manager before the results
            // screen is shown.
            SplashMngr.Unload();

            LevelWasFailed = LevelFailed;
            Game1.CameFromResultsScreen = true;

            // Sprite rectangles are only assigned for the Wizard; other hero types keep whatever
            // DrawRect the objects already had.
            if (herotype == HeroType.Wizard)
            {
                MoneyPileBack.DrawRect = new Rectangle(341, 598, 315, 426);
                MoneyPileLeft.DrawRect = new Rectangle(0, 598, 321, 426);
                MoneyPileRight.DrawRect = new Rectangle(668, 598, 350, 426);
                MoneyPileUnderCharacter.DrawRect = new Rectangle(640, 324, 384, 255);

                HeroCharacterPortrait.DrawRect = new Rectangle(640, 0, 384, 325);
            }

            // The back pile is shifted left of centre by a random 0 to 119 pixels, since Next
            // excludes its upper bound.
            MoneyPileBack.vLocation = new Vector2((Game1.ReferenceScreenRes.X * 0.5f) -Rnd.Next(0,120), YHeight);
            MoneyPileBack.SetDrawOriginToCentre();
            // Sets the origin to the bottom centre, so vLocation marks where the sprite's bottom
            // edge lands.
            MoneyPileBack.DrawOrigin.Y = MoneyPileBack.DrawRect.Height;
            // The piles are darkened to 30% colour, while the portrait keeps its full colour.
            MoneyPileBack.SetAllColours(0.3f, 0.3f, 0.3f);

            MoneyPileLeft.SetDrawOriginToCentre();
            MoneyPileLeft.DrawOrigin.Y = MoneyPileLeft.DrawRect.Height;
            MoneyPileLeft.SetAllColours(0.3f, 0.3f, 0.3f);

            MoneyPileRight.SetDrawOriginToCentre();
            MoneyPileRight.DrawOrigin.Y = MoneyPileRight.DrawRect.Height;
            MoneyPileRight.SetAllColours(0.3f, 0.3f, 0.3f);

            MoneyPileUnderCharacter.SetDrawOriginToCentre();
            MoneyPileUnderCharacter.DrawOrigin.Y = MoneyPileUnderCharacter.DrawRect.Height;
            MoneyPileUnderCharacter.SetAllColours(0.3f, 0.3f, 0.3f);

            HeroCharacterPortrait.SetDrawOriginToCentre();
            HeroCharacterPortrait.DrawOrigin.Y = HeroCharacterPortrait.DrawRect.Height;

            // Each sprite is drawn at vLocation minus its offset, so starting at YHeight puts its
            // bottom edge at the top of the screen, just out of view.
            PileBackOffset = YHeight;
            PileLeftOffset = YHeight;
            PileRightOffset = YHeight;
            PileUnderCharacterOffset = YHeight;
            CharacterPortraitOffset = YHeight;

            PileBackSpeed = 0f;
            PileLeftSpeed = 0f;
            PileRightSpeed = 0f;
            PileUnderCharacterSpeed = 0f;
            CharacterPortraitSpeed = 0f;

            ScreenTimer = 0f;
        }

        /// <summary>
        /// Start times are staggered: the under-character pile starts at 0, the portrait at 0.075
        /// s, the left pile at 0.15 s, the right pile at 0.3 s and the back pile at 0.45 s.
        /// </summary>
        public void UpdateResultsScreenObject(float DeltaTime)
        {
            ScreenTimer += DeltaTime;

            IncreaseSpeed(ref PileUnderCharacterSpeed, DeltaTime, ref PileUnderCharacterOffset);
            float IncrementDelayBetweenEach = 0.15f;
            if (ScreenTimer > IncrementDelayBetweenEach * 0.5f)
            {
                IncreaseSpeed(ref CharacterPortraitSpeed, DeltaTime, ref CharacterPortraitOffset);
            }
            if (ScreenTimer > IncrementDelayBetweenEach)
            {
                IncreaseSpeed(ref PileLeftSpeed, DeltaTime, ref PileLeftOffset);
            }
            if (ScreenTimer > IncrementDelayBetweenEach * 2f)
            {
                IncreaseSpeed(ref PileRightSpeed, DeltaTime, ref PileRightOffset);
            }
            if (ScreenTimer > IncrementDelayBetweenEach * 3f)
            {
                IncreaseSpeed(ref PileBackSpeed, DeltaTime, ref PileBackOffset);
            }
        }

        /// <summary>
        /// Speed gains Acceleration times DeltaTime but never drops below 500, and the offset
        /// shrinks by speed times DeltaTime. For example, at DeltaTime 0.016 the first frame gives
        /// 64, which is raised to 500, so the sprite moves 8; the next frame gives 564 and it moves
        /// about 9.
        /// </summary>
        void IncreaseSpeed(ref float CurrentSpeed, float DeltaTime, ref float Offset)
        {
            CurrentSpeed += DeltaTime * Acceleration; //This block acclerates the piles.
            // The 500 floor makes each sprite move at once instead of easing in from rest.
            CurrentSpeed = MathHelper.Max(500f, CurrentSpeed);
            Offset -= CurrentSpeed * DeltaTime;

            // On landing the offset is clamped to 0. Later frames push it slightly negative again,
            // and it is re-clamped each time, so the sprite stays put.
            if (Offset < 0f)
            {
                Offset = 0f;
                CurrentSpeed = 0f;
            }
        }

        /// <summary>
        /// Uses the LevelFailed argument rather than the stored LevelWasFailed, so the caller
        /// decides whether the piles appear.
        /// </summary>
        public void DrawResultsSCreenObject(SpriteBatch pointspritebatch, Texture2D CharacterSheet, bool LevelFailed)
        {
            if (!LevelFailed)
            {
                MoneyPileBack.Draw(pointspritebatch, CharacterSheet, MoneyPileBack.vLocation + new Vector2(0f, -PileBackOffset), MoneyPileBack.scale, 0f, true);
                MoneyPileLeft.Draw(pointspritebatch, CharacterSheet, MoneyPileLeft.vLocation + new Vector2(0f, -PileLeftOffset), MoneyPileLeft.scale, 0f, true);
                MoneyPileRight.Draw(pointspritebatch, CharacterSheet, MoneyPileRight.vLocation + new Vector2(0f, -PileRightOffset), MoneyPileRight.scale, 0f, true);
                MoneyPileUnderCharacter.Draw(pointspritebatch, CharacterSheet, MoneyPileUnderCharacter.vLocation + new Vector2(0f, -PileUnderCharacterOffset), MoneyPileUnderCharacter.scale, 0f, true);
            }
        }

    }
}
