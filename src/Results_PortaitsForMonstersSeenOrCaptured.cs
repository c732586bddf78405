/*
 * A single monster portrait for the results screen. Its offset lerps it in from 1024 units to the
 * right to rest at (512, 620). It holds for one second, or until a tap or the back button, then
 * slides off to -1024. Once past -256 it reports that the next portrait may start, which lets the
 * next one follow it in while it is still leaving. The monster's name is drawn 460 units above the
 * portrait while it is visible.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PrilaTro
{
    class Results_PortaitsForMonstersSeenOrCaptured:GameObject
    {
        public bool New_SeenNotCaptured;

        float TargetScale;

        public Lerp_OffsetManager offsetmanager;

        /// <summary>
        /// Seconds a portrait rests before leaving on its own, shared by all instances.
        /// </summary>
        static float HoldTimeTarget = 1.0f;

        float HoldTime;

        /// <summary>
        /// Bounding box the sprite is fitted into before screen scaling.
        /// </summary>
        static float TargetWidth = 450;
        static float TargetHeight = 400;

        public bool LerpingOn;

        string MonsterName;

         float TimerForTaps;
        public Results_PortaitsForMonstersSeenOrCaptured(bool SeenNotCaptured,int MonsterArrayIndex)
        {
            TimerForTaps = 0;

         LerpingOn = true;

            New_SeenNotCaptured = SeenNotCaptured;

            DrawRect = MonsterData.monstersdataobjects[MonsterArrayIndex].DrawRectangle;


            // Fits the sprite into 450 by 400 keeping its aspect: a 225 by 100 rectangle gives
            // min(2, 4) = 2, which is then multiplied by ScreenRationReductionMultiplier.Y.
            scale =Math.Min( (TargetWidth / DrawRect.Width) , (TargetHeight / DrawRect.Height));

            scale *= Game1.ScreenRationReductionMultiplier.Y;

            SetDrawOriginToCentre();
           // The origin is the bottom centre, so vLocation marks where the monster's base stands.
           DrawOrigin.Y = DrawRect.Height;

            offsetmanager = new Lerp_OffsetManager();
            vLocation = new Vector2(512, 620);

            offsetmanager.LerpOnScreenToTargetPointZero(new Vector2(1024, 0));

            offsetmanager.SetLerpSpeed(1.5f);


            MonsterName = MonsterData.monstersdataobjects[MonsterArrayIndex].Name;
        }


        public bool UpdateSeenMonster(float DeltaTime,out bool StartedLerpOff,Vector2[] MultiTouchTapArray, Player localplayer)
        {

            StartedLerpOff = false;
            bool WantToLoadNextMonsterSeen = false;
            if (bActive)
            {
                offsetmanager.UpdateLerp(DeltaTime);

                if (LerpingOn)
                {
                    if (offsetmanager.IsLerpComplete())
                    {
                        // The hold timer runs only after the slide-in has finished.
                        HoldTime += DeltaTime;

                        if (HoldTime > HoldTimeTarget)
                        {
                            LerpOff(out StartedLerpOff);
                        }

                    }

                  

                }

                // A tap counts only after the first update and while the portrait is still coming
                // on or resting; the back button sends it off in any state. The faster speed makes
                // a skipped portrait leave quickly.
                if ((LerpingOn && TimerForTaps > 0 && MultiTouchTapArray[0].X > 0) || localplayer.playerinput.BackbuttonPressed)
                {
                    LerpOff(out StartedLerpOff);
                    offsetmanager.SetLerpSpeed(4.0f);

                    // Clears the tap so the next portrait, updated from the same array in the same
                    // frame, does not treat it as a skip.
                    MultiTouchTapArray[0] = new Vector2(-10000, -10000);

                }

                if (LerpingOn == false)
                {
                    // Past -256 the next portrait may begin, while this one finishes leaving.
                    if (offsetmanager.Offset.X < -256)
                    {
                        WantToLoadNextMonsterSeen = true;
                    }
                }

                TimerForTaps += DeltaTime;
            }

            return WantToLoadNextMonsterSeen;
        }

        void LerpOff(out bool StartedLerpOff)
        {
            LerpingOn = false;
            StartedLerpOff = true;
            offsetmanager.LerpToSpecificPoint(new Vector2(-1024, 0));
        }

        public void DrawSeenMonster(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont)
        {
            if (bActive)
            {
                // Still drawn while leaving, until the off-screen lerp completes.
                if (LerpingOn == true || offsetmanager.IsLerpComplete() == false)
                {
                    TextFunctions.DrawJustifiedText(MonsterName,
                      6, vLocation + new Vector2(offsetmanager.Offset.X, offsetmanager.Offset.Y) + new Vector2(0, -460), Color.Goldenrod, 1, GameFont, pointspritebatch, true, true);

                    Draw(pointspritebatch, SpriteSheet, vLocation + new Vector2(offsetmanager.Offset.X, offsetmanager.Offset.Y),scale, 0,true);
                }
            }
        }

    }
}
