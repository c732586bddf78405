/*
 * Runs the scene between PVP rounds where pending criticals open padlocks on a trophy chest.
 * SetUpTrophyChestManager builds the chest before the padlock manager, and the padlock manager
 * depends on that order. CheckForShowingChest stores the round state to return to,
 * SetUpPVPTrophyView places the chest past the monsters, and ActivatePVPTrophyView pans the camera
 * to it. UpdateTrophyChestManager starts the padlocks once the camera is close and recycles one
 * critical per opened padlock. It then waits one second after the padlocks finish, restores the
 * stored round state and returns true. Padlock is a lock sprite that flashes for half a second
 * before switching to its open frame.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;


namespace PrilaTro.PVP_Criticals
{
    class PVP_Trophychest_Manager
    {
        public PVP_Trophychest trophychest;
        PVP_TrophyChestPadlockManager trophyChestPadlockManager;
        /// <summary>
        /// Set only by CheckForShowingChest and applied when the chest closes.
        /// </summary>
        GameRoundState TargetGameRoundStateAFterShowingChest;
        float CoolDownTimer;
        bool WaitingForCoolDown;
        bool ViewActivated;

        public PVP_Trophychest_Manager()
        {

        }


        public void SetUpTrophyChestManager()
        {
            trophychest = new PVP_Trophychest();
            ViewActivated = false;
            trophyChestPadlockManager = new PVP_TrophyChestPadlockManager();
            trophyChestPadlockManager.SetUpPadlocakManagerAtStartOfGame();
            WaitingForCoolDown = false;
        }
		
        /// <summary>
        /// When nothing is pending, it returns false and keeps the previously stored state.
        /// </summary>
        public bool CheckForShowingChest(GameRoundState NextGameRoundState)
        {

            bool ChestShown = false;

            if (PVP_Critical_Manager.NewCriticalsAchieved_WaitingToBeSHown > 0)
            {
                ChestShown = true;

                TargetGameRoundStateAFterShowingChest = NextGameRoundState;

            }
            return ChestShown;
        }

        public void ActivatePVPTrophyView()
        {
            // The camera target keeps its current Y and moves its X to the chest.
            Game1.SetWorldOriginAndScale(Game1.TargetWorldOriginandScale, new Vector3(trophychest.vLocation.X, Game1.TargetWorldOriginandScale.Y, 1), 1);

            ViewActivated = true;
        }

        public void SetUpPVPTrophyView(SmartObject[] monsters)
        {
            // The very low start value lets any living monster win the comparison. If none is
            // alive, the chest lands just past that value.
            float RightMostMOster = -1000000000;
            for (int i = 0; i < monsters.Length; i++)
            {
                if (monsters[i].battledata.Health > 0)
                {
                    if (monsters[i].vLocation.X + ((monsters[i].DrawRect.Width * monsters[i].scale) * 0.5f) > RightMostMOster)

                        RightMostMOster = monsters[i].TargetWorldPosition.X + ((monsters[i].DrawRect.Width * monsters[i].scale) * 0.5f);
                }
            }

            // The chest's left edge sits 100 units past the right edge of the rightmost living
            // monster.
            trophychest.vLocation = new Vector2((RightMostMOster + 100) + ((trophychest.DrawRect.Width * 0.5f) * trophychest.scale), 0);
        }

        public bool UpdateTrophyChestManager(float DeltaTime, Vector2[] MultiTouchTapArray, PoisonDeathEffect particles, PVP_Critical_Manager pvp_criticalManager, Game1 Game1Instance)
        {
            bool ChestClosed = false;
            if (ViewActivated)
            {
                // The padlock sequence is started only once per showing, because the flag stays
                // set until the chest closes.
                if (Math.Abs(Game1.WorldOriginandScale.X - Game1.TargetWorldOriginandScale.X) < 20)
                {
                    if (trophyChestPadlockManager.PadlockExplosionSequenceActive == false)
                    {
                        trophyChestPadlockManager.BeginPadlockSequence();
                    }
                }
            }

            int NewCriticalsComplete = 0;

            bool PadlockManagerFinished = trophyChestPadlockManager.UpdatePadlockManager(DeltaTime, particles, out NewCriticalsComplete);
            if (NewCriticalsComplete > 0)
            {
                // Each padlock opened this frame recycles one critical.
                for (int i = 0; i < NewCriticalsComplete; i++)
                {
                    pvp_criticalManager.RecycleCriticals(false);
                }
                if (PVP_Critical_Manager.CritcalsEarned >= PVP_Critical_Manager.CriticalTarget)
                {

                    pvp_criticalManager.DeactivateAllCriticals();
                }
            }

            // The one-second timer is armed only on the first finished frame, so later true
            // results do not restart it.
            if (PadlockManagerFinished)
            {
                if (WaitingForCoolDown == false)
                {
                    CoolDownTimer = 1.0f;
                    WaitingForCoolDown = true;
                }
            }

            if (WaitingForCoolDown)
            {
                CoolDownTimer -= DeltaTime;
                if (CoolDownTimer < 0)
                {
                    ChestClosed = true;
                    WaitingForCoolDown = false;
                }
            }

            // These resets let the next showing begin a new padlock sequence. The padlocks and the
            // chest are not rebuilt here.
            if (ChestClosed)
            {
                trophyChestPadlockManager.PadlockExplosionSequenceActive = false;
                ViewActivated = false;
                Game1.gameroundstate = TargetGameRoundStateAFterShowingChest;
            }
            // The chest keeps updating even on the frame the view closes.
            trophychest.UpdatePVP_Trophychest(DeltaTime, Game1Instance);
            return ChestClosed;
        }

        public void DrawTrophyManager(SpriteBatch pointspritebatch, Texture2D SpriteSheet)
        {
            trophychest.DrawTrophychest(pointspritebatch, SpriteSheet);
            trophyChestPadlockManager.DrawPadlockManager(trophychest.vLocation, pointspritebatch, SpriteSheet);
        }

    }

    class Padlock : GameObject
    {
        public bool StillLocked;
        public bool DestroySequenceActive;
        float flashingtimer;
        /// <summary>
        /// FlashRect is static and shared by all padlocks; each constructor resets it to 7 pixels
        /// left of the lock frame.
        /// </summary>
        static Rectangle FlashRect;

        public Padlock() : base()
        {
            DrawRect = new Rectangle(832, 941, 6, 9);
            SetDrawOriginToCentre();
            StillLocked = true;
            DestroySequenceActive = false;
            DrawOrigin = new Vector2(3, 3.5f);
            flashingtimer = 0;

            FlashRect = DrawRect;
            FlashRect.X -= 7;
        }

        public void BegingDestroyPadlockSequence()
        {
            // The padlock opens after 0.5 seconds; calling this again restarts the wait.
            flashingtimer = 0.5f;
        }

        public bool UpdateBadlock(float DeltaTime)
        {
            bool JustJustDestroyed = false;
            if (flashingtimer > 0)
            {
                flashingtimer -= DeltaTime;

                if (flashingtimer <= 0)
                {
                    StillLocked = false;
                    // This switches to the open frame, one frame width plus a 1-pixel gap to the
                    // right. The method returns true only on the frame the timer crosses zero.
                    DrawRect.X += DrawRect.Width + 1;
                    JustJustDestroyed = true;

                    Game1.PlaySpecificSoundEffect(SoundEffectType.PVP_BreakLock);

                }
            }
            return JustJustDestroyed;
        }
        public void DrawPadlock(Vector2 ParentShest_Position, SpriteBatch pointspritebatch, Texture2D SpriteSheet)
        {
            // Every padlock takes the chest's position, and its DrawOrigin supplies its offset
            // along the chest.
            vLocation = ParentShest_Position;
            WorldOffsetDraw(pointspritebatch, SpriteSheet);

            if (flashingtimer > 0)
            {
                // While the padlock is flashing, the overlay's alpha follows a shared pulsing
                // value.
                WorldOffsetDraw(pointspritebatch, SpriteSheet, vLocation, scale, 0, true, FlashRect, CharacterSelect.FastFlashingForSelect.fRed, Color.White);
            }
        }
    }
}
