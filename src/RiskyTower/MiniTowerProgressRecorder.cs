/*
 * Records how much of the party's health remained after each tower floor, and draws those results
 * as a mini tower whose floors appear one by one. SetTowerResults fills the static list after each
 * floor, and ResetTower clears it for a new run. The list must exist before a recorder is built,
 * because the constructor reads it. Each recorded fraction becomes a floor coloured from red at 0
 * to green at 1, while unplayed floors are grey bands. The update reveals floors on a timer, and
 * DrawTowerFloors draws the frame, a dark background and the floors at a shared vertical offset.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace PrilaTro.RiskyTower
{
    class MiniTowerProgressRecorder : GameObject 
    {
        internal static List<float> HealthByLevel;
        internal static float StartingHealth;

        public MiniTowerProgressRecorder()
        {
                frame = new FF_Frame(new Vector2(700, 90), new Vector2(200, 200 * 3),0);

                // There are fifty floors; entries past the recorded count get -1, which TowerFloor
                // treats as not played.
                towerfloors = new TowerFloor[50];
                for (int i = 0; i < towerfloors.Length; i++)
                {
                    if(i < HealthByLevel.Count)
                    {
                   towerfloors[i] = new TowerFloor(HealthByLevel[i],i);
                    }
                    else{
                           towerfloors[i] = new TowerFloor(-1,i);}
                }

                // Starting the timer at -1 delays the first reveal until just over one second has
                // passed.
                towerrevealtimer = -1;
                floorsActivated = 0;

                DrawRect = new Rectangle(497, 816, 53, 208);
            DrawOrigin.X = 0.5f * DrawRect.Width;
            scale = 3;
            vLocation = new Vector2(800, 100);

            // This later assignment replaces the scale of 3 set above.
            scale = 2.5f;

            SetAllColours(0.1f, 0.1f, 0.1f);
        }


        internal static void ResetTower()
        {
            HealthByLevel = new List<float>();
        }
        internal static void SetTowerResults(Hero hero)
        {

            // The total is the hero's health plus the health of each living, assigned pet that has
            // a valid ID.
            float HealthLeft = hero.battledata.Health;

            for (int i = 0; i < hero.PetMonstersAssignToParty_IndexFromPetMonsters.Length; i++)
            {
                if (hero.PetMonstersAssignToParty_IndexFromPetMonsters[i] != -1 && !hero.PetMonsters[i].petmonster.Dead && hero.PetMonsters[i].petmonster.battledata.Health > 0 && hero.PetMonsters[i].MonsterID > -1)
                {
                    HealthLeft += hero.PetMonsters[i].petmonster.battledata.Health;
                }
            }

            // The first recorded floor, or a run that skips the dungeon reset, takes the current
            // total as the new 100% baseline.
            if (HealthByLevel.Count == 0 || Dungeon.SkipResetOfDungeon)
            {
                StartingHealth = HealthLeft;
            }

            if (!Dungeon.SkipResetOfDungeon)
            {
                // The result is stored as a fraction of the baseline; 150 left out of 200 records
                // 0.75.
                HealthByLevel.Add(HealthLeft / StartingHealth);
            }
        }

        float towerrevealtimer;
        TowerFloor[] towerfloors;
        int floorsActivated;
        FF_Frame frame;


        public void UpdateMiniTowerDisplay(float DeltaTime)
        {
            towerrevealtimer += DeltaTime;
            // One floor is revealed every 0.05 seconds, and a long frame reveals several at once,
            // until all 50 are active.
            while (towerrevealtimer > 0.05f && floorsActivated < towerfloors.Length)
            {
                towerrevealtimer -= 0.05f;

                if (floorsActivated < towerfloors.Length)
                { towerfloors[floorsActivated].ActivateThisFloor();
                floorsActivated++;
                }

            }
            for (int i = 0; i < towerfloors.Length; i++)
            {
               towerfloors[i].UpdateTowerFloor(DeltaTime);
            }
        }


        public void DrawTowerFloors(SpriteBatch pointspritebatch, Texture2D HUDSheet, float VerticalOffset, Texture2D SpriteSheet)
        {
            frame.DrawFF_Frame(pointspritebatch, HUDSheet, 1, new Vector2(0, VerticalOffset));

            //draw tower viewable background
            SetAllColours(0, 0, 0);
            // A black background is drawn 40 units below the frame offset, scaled by the Y of the
            // screen ratio.
            Draw(pointspritebatch, HUDSheet, vLocation + new Vector2(0, VerticalOffset + 40), scale*Game1.ScreenRationReductionMultiplier.Y, 0, true);

            //draw tower floors
            for (int i = 0; i < towerfloors.Length; i++)
            {
                towerfloors[i].DrawTowerFloor(pointspritebatch, new Vector2(vLocation.X, vLocation.Y + VerticalOffset + 40),SpriteSheet);

            }

        }
    }


    /// <summary>
    /// One band of the mini tower: a white pixel stretched by DrawScale and tinted by the health
    /// recorded for that floor.
    /// </summary>
    class TowerFloor : GameObject
    {
        static GameObject FloorOutline;

        static Vector3 GreenClr = new Vector3(0.2f, 1, 0.1f);
        static Vector3 RedClr = new Vector3(1, 0.1f, 0.1f);
        static float TowerHeight = 500;
        int FloorNumber;
        Vector2 DrawScale;
        public TowerFloor(float PercentHealthOnTHisFloor, int _FloorNumber)
        {
            bActive = false;

            FloorNumber = _FloorNumber;
            // Floors are 10 units apart counting upward, so floor 0 sits at 512.5 and floor 49 at
            // 22.5.
            vLocation = new Vector2(0, TowerHeight - TowerHeight * 0.02f * FloorNumber);
            vLocation.Y += 12.5f;

            DrawRect = Game1.WhitePixelRect;
            DrawScale = new Vector2(22, 5);


            // The origin is given in source pixels of the 1×1 rect, centring the band horizontally
            // with its bottom edge on the location.
            DrawOrigin.X = 0.5f;
            DrawOrigin.Y = 1;

            // Negative health marks an unplayed floor. These floors get alternating grey shades
            // and are active at once, so the timed reveal only affects played floors.
            if (PercentHealthOnTHisFloor <0)
            {
                if (FloorNumber % 2 == 0)
                {
                    SetAllColours(0.13f, 0.13f, 0.13f);
            
                }
                else
                { SetAllColours(0.10f, 0.10f, 0.10f);
            }
                bActive = true;
            }
            else
            {//healthlost, determine clour

                 float HealthLossInPercentages = PercentHealthOnTHisFloor;
                // The colour is a linear blend from red to green by the health fraction; 0.5 gives
                // (0.6, 0.55, 0.1).
                SetAllColours(RedClr.X + (GreenClr.X - RedClr.X)*HealthLossInPercentages,RedClr.Y + (GreenClr.Y - RedClr.Y)*HealthLossInPercentages,RedClr.Z + (GreenClr.Z - RedClr.Z)*HealthLossInPercentages);
                SetAlpha(false, 0.05f,0,1);
                // Played floors are drawn taller than unplayed ones, 8 against 5.
                DrawScale.Y = 8;
            }
            // Width follows bands of floors, with floors 18 to 20 narrower inside their band;
            // floors 45 and above keep the default width of 22.
            if (FloorNumber <12)
            {
                DrawScale.X = 115;
            }
            else    if (FloorNumber < 14)
            {
                DrawScale.X = 100;
            }
            else   if (FloorNumber < 25)
            {
                DrawScale.X = 77.5f;
                if (FloorNumber < 21 && FloorNumber > 17)
                {
                    DrawScale.X = 67.5f;
                }
            }
            else if (FloorNumber < 33)
            {
                DrawScale.X = 40;
            }
            else if (FloorNumber < 36)
            {
                DrawScale.X = 75;
            }
            else if (FloorNumber < 37)
            {
                DrawScale.X = 65;
            }
            
            else if (FloorNumber < 45)
            {
                DrawScale.X = 37.5f;
            }




        }

 
        public void ActivateThisFloor()
        {
            bActive = true;
        }


        public void UpdateTowerFloor(float DeltaTime)
        {
            if (bActive)
            {
                UpdateColours(DeltaTime);

            }
        }

        public void DrawTowerFloor(SpriteBatch pointspritebatch, Vector2 TowerTopLeft, Texture2D SPriteSheet)
        {

            if (bActive)
            {
                // Only the width is scaled by the screen ratio.
                Draw(pointspritebatch, SPriteSheet, vLocation + TowerTopLeft, new Vector2(DrawScale.X * Game1.ScreenRationReductionMultiplier.Y, DrawScale.Y), 0, true, Game1.WhitePixelRect, fAlpha,GetColour());
            }

        }
    }

}
