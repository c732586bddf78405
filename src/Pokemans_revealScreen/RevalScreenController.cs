/*
 * Runs the screen that reveals newly available monsters or newly unlocked heroes, one at a time.
 * Static helpers gather the IDs first: CheckForNewMonster fills MonsterIDentifiers, and
 * NewHeroRevealed fills the hero list. SetUpPokemansRevealScreen builds the background, the
 * heading and the first silhouette. Each update waits for the current silhouette to finish and
 * then activates the next; after the last one, it starts a screen fade and picks the next game
 * state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace PrilaTro.Pokemans_revealScreen
{
    class RevalScreenController
    {
        /// <summary>
        /// Reflects only the most recent CheckForNewMonster call, even when the ID list still holds
        /// entries from earlier calls.
        /// </summary>
        internal static bool WaitingToShowSreen;

        LocationText locationtext;
        NewMonsterText newmonstertext;
        QuestionMark questionmark;

        int NumberToShow;
        int CurrentIndex;

        NameThatPokemansBackGround pokemansBG;

        Silhouette silhouette;

        int CurrentlyDisplayingMonsterID_OrHeroID;

        float screentimer;

        public bool ScreenComplete;


        bool Exiting;

        bool ShowingMonstersNotHeroes;
        /// <summary>
        /// Fallback state, used when neither a hero reveal nor the risky tower reward screen comes
        /// next.
        /// </summary>
        internal static GameState nextgamestatetogto;

        public RevalScreenController()
        {

        }


        /// <summary>
        /// Accumulates across calls unless NewList is true, so several XP levels reached in a row
        /// can queue monsters into one screen.
        /// </summary>
        internal static List<int> MonsterIDentifiers = new List<int>();
        internal static bool CheckForNewMonster(int NewXPLevelReached, bool NewList)
        {

            if (NewList)
            {
                MonsterIDentifiers = new List<int>();
            }


            WaitingToShowSreen = false;

            List<int> monsteriddata = MonsterData.GetMonstersForNewXPLevelReached(NewXPLevelReached);


            if (monsteriddata.Count > 0)
            {
                WaitingToShowSreen = true;
                for (int i = 0; i < monsteriddata.Count; i++)
                {
                    MonsterIDentifiers.Add(monsteriddata[i]);
                }
            }

            return WaitingToShowSreen;
        }

        public void SetUpPokemansRevealScreen(bool MonstersNotHeroes)
        {


            ShowingMonstersNotHeroes = MonstersNotHeroes;

            ScreenComplete = false;
            screentimer = 0;
            newmonstertext = new NewMonsterText(ShowingMonstersNotHeroes);

            questionmark = new QuestionMark();

            NumberToShow = MonsterIDentifiers.Count;


            CurrentIndex = 0;

            pokemansBG = new NameThatPokemansBackGround();
            pokemansBG.SetUpNewPokemansBackGround(ShowingMonstersNotHeroes);

            // Activates the first entry straight away; with an empty list, this marks the screen
            // complete instead.
            ActivateNewMonster();

        }


        /// <summary>
        /// Advances CurrentIndex through the hero or monster list, replacing the silhouette and the
        /// location text. Past the end, it clears the monster list, drops the waiting flag and sets
        /// ScreenComplete. It returns false when a new entry was shown and true when the list was
        /// exhausted.
        /// </summary>
        private bool ActivateNewMonster()
        {
            bool done2 = true;

            if (!ShowingMonstersNotHeroes)
            {


                if (CurrentIndex < NewHeroRevealed.heroIndexesToBeUnlocked.Count)
                {
                    HeroType ht = HeroType.Wizard;
                    // Hero index 2 maps to Ninja, 3 to Hunter, and any other index to Wizard.
                    // Silhouette uses this type to pick the hero sprite.
                    if (NewHeroRevealed.heroIndexesToBeUnlocked[CurrentIndex] == 2)
                    { ht = HeroType.Ninja; }
                    else if (NewHeroRevealed.heroIndexesToBeUnlocked[CurrentIndex] == 3)
                    { ht = HeroType.Hunter; }


                    done2 = false;
                    silhouette = new Silhouette(NewHeroRevealed.heroIndexesToBeUnlocked[CurrentIndex], ht, false, pokemansBG.spinningRays.vLocation); ;
                    CurrentlyDisplayingMonsterID_OrHeroID = NewHeroRevealed.heroIndexesToBeUnlocked[CurrentIndex];
                    locationtext = new LocationText(NewHeroRevealed.heroIndexesToBeUnlocked[CurrentIndex], false);
                    CurrentIndex++;

                }
                else
                {
                    MonsterIDentifiers = new List<int>();

                    WaitingToShowSreen = false;
                    ScreenComplete = true;
                }
            }
            else
            {
                if (CurrentIndex < MonsterIDentifiers.Count)
                {
                    done2 = false;
                    // Silhouette reads the hero type only for heroes, so Barbarian has no effect
                    // here.
                    silhouette = new Silhouette(MonsterIDentifiers[CurrentIndex], HeroType.Barbarian, true, pokemansBG.spinningRays.vLocation); ;
                    CurrentlyDisplayingMonsterID_OrHeroID = MonsterIDentifiers[CurrentIndex];
                    // The location text receives the first level the monster is found in, not the
                    // monster ID.
                    locationtext = new LocationText(MonsterData.monstersdataobjects[MonsterIDentifiers[CurrentIndex]].LevelsFoundIn[0], true);
                    CurrentIndex++;
                }
                else
                {
                    MonsterIDentifiers = new List<int>();

                    WaitingToShowSreen = false;
                    ScreenComplete = true;
                }
            }






            return done2;

        }

        public void UpdatePokemansScreen(Vector2[] MultiTouchTapArray, float DeltaTime, Game1 Game1Instance)
        {

            bool Last = false;


            screentimer += DeltaTime;

            // For the first 0.3 seconds, only the background and the location text animate, and
            // taps are not read.
            if (screentimer > 0.3f)
            {
                newmonstertext.UpdateNewMonstersText(DeltaTime);

                if (silhouette != null)
                {
                    bool Done = silhouette.UpdateSilhouette(DeltaTime, MultiTouchTapArray);

                    // After the last entry, ActivateNewMonster sets ScreenComplete but keeps the
                    // old silhouette. That silhouette still reports Done on the next frame, so the
                    // exit branch below runs one frame later; Exiting stops the exit from
                    // repeating.
                    if (Done && !ScreenComplete)
                    {

                        ActivateNewMonster();

                    }
                    else if (Done && !Exiting)
                    {
                        Last = true;
                        Exiting = true;
                        locationtext.BegineLerpOff();
                        Game1Instance.screenfade.BeginFade(true);


                        // CheckForNewHeroUnlocked is evaluated first, so it rescans and rebuilds
                        // the hero list on both kinds of screen. Only a monster screen chains into
                        // the hero reveal; otherwise the risky tower reward screen comes next, and
                        // the stored fallback state last.
                        if (NewHeroRevealed.CheckForNewHeroUnlocked(Game1Instance.localplayer) && ShowingMonstersNotHeroes)
                        {
                            Game1.nextgamestate = GameState.HeroRevaledSetUp;

                        }
                        else if (Game1.RiskyTowerActive)
                        { Game1.nextgamestate = GameState.RiskyTowerRewardScreenSetUp; }
                        else
                        {
                            Game1.nextgamestate = nextgamestatetogto;
                        }

                    }



                }
            }
            pokemansBG.UpdatePokemansBaxckground(DeltaTime);
            locationtext.UpdateNewMonstersText(DeltaTime);
        }

        public void DrawPokemansScreen(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteBatch BlendBatch, SpriteBatch pointspritebtchtoplayer, Texture2D HUDSheet, SpriteFont GameFont)
        {
            pokemansBG.DrawPokemansBackGround(pointspritebatch, SpriteSheet, BlendBatch);



            if (silhouette != null)
            {
                silhouette.DrawSilhouette(pointspritebtchtoplayer, SpriteSheet);
            }

            if (ShowingMonstersNotHeroes)
            {
                // Fades the question mark as the silhouette slides. A lerp value of 5 gives alpha
                // 0.5, and a value of 10 or more in either direction hides it.
                questionmark.fAlpha = MathHelper.Clamp(1 - (Math.Abs(silhouette.lerper.Value) * 0.1f), 0, 1);
                questionmark.DrawQuestionMark(pointspritebtchtoplayer, Vector2.Zero, HUDSheet);
            }

            newmonstertext.DrawNewMonsterHasAppearedText(pointspritebtchtoplayer, GameFont);

            locationtext.DrawNewMonsterLocationText(pointspritebtchtoplayer, GameFont);



        }



    }
}
