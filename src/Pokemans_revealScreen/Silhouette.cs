/*
 * Draws the large monster or hero sprite on the reveal screen and slides it horizontally with a
 * lerp. The first tap starts an exit slide, and UpdateSilhouette reports Done once the sprite has
 * moved far enough left.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;


namespace PrilaTro.Pokemans_revealScreen
{
    class Silhouette: GameObject
    {

        public LerpHandler_Float lerper;
        float screentimer;

        bool Exiting;

        public bool SpeedMultiplierOn;
        public Silhouette(int MonsterID, HeroType herotype, bool IsMonster, Vector2 Location)
        {
            Exiting = false;
            SpeedMultiplierOn = false;

            vLocation = Location;

            lerper = new LerpHandler_Float();

            if (IsMonster)
            {
                DrawRect = MonsterData.monstersdataobjects[MonsterID].DrawRectangle;

                // Uses the same-sized frame directly to the left of the monster's data rectangle
                // on the sheet, one pixel apart, and tints it nearly black.
                DrawRect = new Rectangle(DrawRect.X - (DrawRect.Width + 1), DrawRect.Y, DrawRect.Width, DrawRect.Height);
                SetAllColours(0.05f, 0.05f, 0.1f);
            }
            else
            {


                DrawRect = HeroData.herodataarray[0].DrawRectangle;

                // When several heroes match the type, the last one wins. With no match, hero 0's
                // rectangle stays.
                for (int i = 0; i < HeroData.herodataarray.Length; i++)
                {
                    if (HeroData.herodataarray[i].Herotype == herotype)
                    {
                        DrawRect = HeroData.herodataarray[i].DrawRectangle;
                        SetAllColours(1, 1, 1);
                    }
                }


            }

            lerper.SetLerp(true, 0, 1000, 3);

            // Fits the sprite inside 400 by 400; for example, a 40 by 80 rectangle gives min(10,
            // 5) = 5.
            scale = Math.Min(400f / DrawRect.Width, 400f / DrawRect.Height);

            SetDrawOriginToCentre();


        }


        public bool UpdateSilhouette(float DeltaTime, Vector2[] MultiTouchTapArray)
        {
            screentimer += DeltaTime;

            bool Done = false;
            lerper.UpdateLerpHandler(DeltaTime);


            // A first entry with an X of zero or more counts as a tap.
            if ((MultiTouchTapArray[0].X >= 0 && !Exiting))
            {
                lerper.SetLerp(false, -1024, 0, 3);
                Exiting = true;


            }

            // Once the value has passed -840, Done keeps returning true on every later frame.
            if (Exiting && lerper.Value < -840)
            { Done = true; }


            return Done;

        }


        public void DrawSilhouette(SpriteBatch pointspritebatch, Texture2D SpriteSheet)
        {
            Draw(pointspritebatch, SpriteSheet, vLocation + new Vector2(lerper.Value, 0), scale, 0, true);
        }
    }
}
