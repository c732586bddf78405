/*
 * Shows silhouettes of the monsters that become available at the hero's new XP level, one at a
 * time, after a level-up. The constructor reads and then clears the static PlayerLeveledUp flag,
 * so the check runs once per level-up, and it builds the background and first silhouette only when
 * the level has monsters. SetUpMonstersSeen restarts the sequence from the first monster and
 * returns whether there is anything to show. The lerper, background and outline exist only in that
 * case, so UpdateScreen and DrawNewMonsterRevealSCreen need SetUpMonstersSeen to have returned
 * true. Each silhouette slides in, and a tap slides it off. The next one loads until the list is
 * used up.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PrilaTro
{
    class ResultsScreen_ShowMonstersForNewHeroLevel
    {

        /// <summary>
        /// Set elsewhere when the player gains a level, and read and cleared by the next instance
        /// built.
        /// </summary>
        internal static bool PlayerLeveledUp = false;
        GameObject MonsterOutline;
        LerpHandler_Float lerper;
        NameThatPokemansBackGround BackGround;
        bool ScreenToShow;
        List<int> MOnsterIDintifiers_For_NewMonsters;
        float timer;
        bool LerpingOffScreen;
        /// <summary>
        /// Index of the next monster to load; LerpOnNewMonster reads it and then moves it on by
        /// one.
        /// </summary>
        int CurrentMonsterSHowingIndex;
        int NumberOfMonstersToSHow;
        public ResultsScreen_ShowMonstersForNewHeroLevel(Hero hero)
        {
            ScreenToShow = false;

            CurrentMonsterSHowingIndex = 0;
            MOnsterIDintifiers_For_NewMonsters = new List<int>();

            if (PlayerLeveledUp)
            {

                MOnsterIDintifiers_For_NewMonsters = MonsterData.GetMonstersForNewXPLevelReached(hero.battledata.CurrentXPLevel);

              


                if (MOnsterIDintifiers_For_NewMonsters.Count > 0)
                {

                    BackGround = new NameThatPokemansBackGround();

                    ScreenToShow = true;
                    NumberOfMonstersToSHow = MOnsterIDintifiers_For_NewMonsters.Count;
                    LerpOnNewMonster();
                }

            }

            PlayerLeveledUp = false;
        }


        void LerpOnNewMonster()
        {
            LerpingOffScreen = false;
            lerper = new LerpHandler_Float();

            // Starts a fresh two-second lerp for the new silhouette; UpdateScreen treats reaching
            // its target as "on screen".
            lerper.SetLerp(true, 0, -Game1.ReferenceScreenRes.Y, 2.0f);


            MonsterOutline = new GameObject();
            MonsterOutline.DrawRect = MonsterData.monstersdataobjects[MOnsterIDintifiers_For_NewMonsters[CurrentMonsterSHowingIndex]].DrawRectangle;

            // Moves the source rectangle two frame widths plus two pixels to the right on the
            // sprite sheet, so a different cell from the monster's base rectangle is drawn.
            MonsterOutline.DrawRect.X += 2 + MonsterOutline.DrawRect.Width * 2;

            // Fits the sprite inside a 500 by 500 box without changing its aspect; a 250 by 100
            // rectangle gives min(2, 5) = 2.
            MonsterOutline.scale = Math.Min(500f / (MonsterOutline.DrawRect.Width), 500f / MonsterOutline.DrawRect.Height);
            MonsterOutline.SetAllColours(0.2f, 0.2f, 0.3f); MonsterOutline.SetDrawOriginToCentre();

            CurrentMonsterSHowingIndex++;
        }

        public bool SetUpMonstersSeen()
        {
            if (ScreenToShow)
            {
                // The constructor already started the first monster, so the index is reset and
                // the first monster is started again from the top of the list.
                CurrentMonsterSHowingIndex = 0;
                LerpOnNewMonster();
                BackGround = new NameThatPokemansBackGround();
                BackGround.SetUpNewPokemansBackGround(true);
            }
            return ScreenToShow;
        }

        public void UpdateScreen(float DeltaTime, Vector2[] MultiTouchTapArray)
        {
            lerper.UpdateLerpHandler(DeltaTime);

            timer += DeltaTime;

            BackGround.UpdatePokemansBaxckground(DeltaTime);

            if (!LerpingOffScreen)
            {
                // Waits until the silhouette has arrived, at least one second has passed and there
                // is a tap (a non-negative X in the first slot) before sending it off.
                if (lerper.Value == lerper.TargetValue && timer > 1 && MultiTouchTapArray[0].X >= 0)
                {
                    lerper.SetLerp(false, 0, Game1.ReferenceScreenRes.Y * 2, 2.0f);
                    LerpingOffScreen = true;
                }
            }
            else
            {

                // Within 10 units of the off-screen target counts as gone. Once the index equals
                // the count, the last silhouette is left off screen and nothing more loads.
                if (Math.Abs(lerper.TargetValue - lerper.Value) < 10)
                {
                    if (CurrentMonsterSHowingIndex != NumberOfMonstersToSHow)
                    {
                        LerpOnNewMonster();
                    }
                }
            }

        }

        public void DrawNewMonsterRevealSCreen(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteBatch spritebatch)
        {
            BackGround.DrawPokemansBackGround(pointspritebatch, SpriteSheet, spritebatch);

            MonsterOutline.Draw(pointspritebatch, SpriteSheet);


        }
    }
}
