/*
 * Plays the tower intro screen. The constructor places the hero off-screen to the left with a
 * target to the right and sets the shared world origin and scale. Each frame, Update advances the
 * timer, the tower, the title text and the hero, and Draw renders them in that order. Once the
 * timer passes 1.5 seconds, the first tap starts a fade and queues GameSetUp.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PrilaTro.RiskyTower
{
    class RiskyTowerIntroManager
    {

        Tower tower;
        TeleText teletext;
        /// <summary>
        /// Set on the first accepted tap, so the fade and state change are requested only once.
        /// </summary>
        bool Exiting;
        float Timer;


        public RiskyTowerIntroManager(Hero hero)
        {
            Timer = 0;
            Exiting = false;
            tower = new Tower();

            teletext = new TeleText("THE DARK TOWER", .05f, 1f, false);
            hero.vLocation = new Vector2(-200f, 722);
            hero.TargetWorldPosition = new Vector2(700f, 722);
            tower.DrawOrigin.Y = 1024;

            // Current and target values are set alike, so the view starts at the same origin and
            // scale it is aimed at.
            Game1.WorldOriginandScale.Z = 0.4f;
            Game1.TargetWorldOriginandScale.Z = 0.4f;
            Game1.WorldOrigin = new Vector2(512, -96);
            Game1.WorldOriginandScale.X = 900f;
            Game1.TargetWorldOriginandScale.X = 900f;
            Game1.WorldOriginandScale.Y = -96;
            Game1.TargetWorldOriginandScale.Y = -96;



        }

        public void UpdateRiskyTowerIntroManager(float DeltaTime, Hero hero, Vector2[] MultiTouchTapArray, Game1 Game1Instance)
        {
            Timer += DeltaTime;
            tower.UpdateTower(DeltaTime);

            teletext.UpdateTeleText(DeltaTime);
            hero.UpdateHero(DeltaTime * .5f);

            if (!Exiting && Timer > 1.5f)
            {
                // The code counts a first slot with X >= 0 as a tap. Taps before 1.5 seconds are
                // ignored.
                if (MultiTouchTapArray[0].X >= 0)
                {
                    Exiting = true;
                    Game1Instance.screenfade.BeginFade(true);
                    Game1.nextgamestate = GameState.GameSetUp;
                }
            }
        }

        public void DrawRiskyTowerIntroManager(SpriteBatch pointspritebatch, Texture2D TowerSheet, SpriteFont GameFont, Hero hero, Texture2D SpriteSheet)
        {

            Vector2 worldoffset = Game1.TranslateLocationToWorldOffsetandScale(new Vector2(0, -96));


            tower.DrawTowerBehindHero(pointspritebatch, TowerSheet, true);
            tower.DrawTower(pointspritebatch, TowerSheet);
            TextFunctions.DrawJustifiedText(Convert.ToString(teletext.builder), 6f, new Vector2(512, 100), Color.Goldenrod, 1f, GameFont, pointspritebatch, true, true, "THE DARK TOWER");

            // Y is pinned to 722 on every frame before drawing, whatever the update did to it.
            hero.vLocation.Y = 722;
            hero.SimpleDrawCharacter(pointspritebatch, SpriteSheet, false, false);




        }





    }

}
