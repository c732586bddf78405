/*
 * Builds one padlock for each critical needed (PVP_Critical_Manager.CriticalTarget), spread evenly
 * across the chest, then opens them one at a time while new criticals are waiting to be shown.
 * SetUpPadlocakManagerAtStartOfGame creates the array, so it must run before any update or draw.
 * BeginPadlockSequence starts a random locked padlock flashing. UpdatePadlockManager ticks every
 * padlock, turns each finished one into an earned critical, chains to another padlock while more
 * are pending, and returns true once nothing is left to show. State is shared through
 * PVP_Critical_Manager's static counters and PVP_Trophychest's static size vector.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace PrilaTro.PVP_Criticals
{
    class PVP_TrophyChestPadlockManager
    {
        public bool PadlockExplosionSequenceActive;
        Padlock[] padlocks;
        float ExplosionTimer;

        public PVP_TrophyChestPadlockManager()
        {

        }

        public void SetUpPadlocakManagerAtStartOfGame()
        {

            PadlockExplosionSequenceActive = false; ;

            // With a CriticalTarget of zero the array is empty, and update and draw then do
            // nothing.
            padlocks = new Padlock[PVP_Critical_Manager.CriticalTarget];

            for (int i = 0; i < padlocks.Length; i++)
            {
                padlocks[i] = new Padlock();

                // Reads the static size that PVP_Trophychest's constructor assigns, so a chest
                // must be built first; SetUpTrophyChestManager keeps that order.
                padlocks[i].DrawOrigin = padlocks[i].DrawOrigin + new Vector2(0, PVP_Trophychest.ShectWisthAtPadlockHeight_And_PadlockHeightInChest.Y);

                padlocks[i].DrawOrigin = padlocks[i].DrawOrigin + new Vector2((PVP_Trophychest.ShectWisthAtPadlockHeight_And_PadlockHeightInChest.X) * 0.5f, 0);

                // This gives equal gaps between padlocks and at both ends. With a width of 75 and
                // three padlocks, the spacing is 75/4 = 18.75, so the added X shifts are
                // 37.5-18.75, 37.5-37.5 and 37.5-56.25, which is 18.75, 0 and -18.75, centred on
                // the chest.
                float XSpacingFromEachpoint = (PVP_Trophychest.ShectWisthAtPadlockHeight_And_PadlockHeightInChest.X / (padlocks.Length + 1));

                padlocks[i].DrawOrigin.X -= XSpacingFromEachpoint * (i + 1);

                padlocks[i].scale = Game1.PixelScale;
            }
        }

        public void BeginPadlockSequence()
        {
            PadlockExplosionSequenceActive = true;
            ActivateRandomPadlockToExplode();
        }

        /// <summary>
        /// Picks uniformly among padlocks that are still locked. It first counts them, then walks
        /// the array counting down a random index. With locked padlocks at 0, 2 and 3 and a random
        /// value of 1, padlock 2 is chosen. It returns true, and starts nothing, when no new
        /// criticals are pending.
        /// </summary>
        bool ActivateRandomPadlockToExplode()
        {
            bool CancelSequence = false;
            ExplosionTimer = 0;
            if (PVP_Critical_Manager.NewCriticalsAchieved_WaitingToBeSHown > 0)
            {
                int StillLocled = 0;
                for (int j = 0; j < padlocks.Length; j++)
                {
                    if (padlocks[j].StillLocked == true)
                        StillLocled++;
                }

                int RandomIndex = Game1.Rnd.Next(0, StillLocled);
                for (int j = 0; j < padlocks.Length; j++)
                {
                    if (padlocks[j].StillLocked == true)
                    {
                        if (RandomIndex == 0)
                        {
                            padlocks[j].BegingDestroyPadlockSequence();
                        }
                        RandomIndex--;
                    }
                }
            }
            else
            {
                CancelSequence = true;
            }

            return CancelSequence;
        }

        /// <summary>
        /// NewCriticalsComplete reports how many padlocks opened this frame, so the caller can
        /// recycle that many criticals.
        /// </summary>
        public bool UpdatePadlockManager(float DeltaTime, PoisonDeathEffect particles, out int NewCriticalsComplete)
        {
            bool JustDestroyed = false;
            NewCriticalsComplete = 0;

            bool LocalJustDestroyd = false;
            for (int i = 0; i < padlocks.Length; i++)
            {
                LocalJustDestroyd = padlocks[i].UpdateBadlock(DeltaTime);
                if (LocalJustDestroyd)
                {
                    // Each opened padlock moves one critical from pending to earned.
                    PVP_Critical_Manager.NewCriticalsAchieved_WaitingToBeSHown--;

                    PVP_Critical_Manager.CritcalsEarned++;
                    if (PVP_Critical_Manager.NewCriticalsAchieved_WaitingToBeSHown > 0)
                    {
                        ActivateRandomPadlockToExplode();
                        NewCriticalsComplete++;
                    }
                    else
                    {
                        NewCriticalsComplete++;
                        JustDestroyed = true;
                    }

                    // Reaching the target kills every critical and clears the pending count, so no
                    // further padlock is chained after this.
                    if (PVP_Critical_Manager.CritcalsEarned >= PVP_Critical_Manager.CriticalTarget)
                    {
                        for (int j = 0; j < PVP_Critical_Manager.criticals.Length; j++)
                        {
                            PVP_Critical_Manager.criticals[j].KillCriticalBecauseCOmpleteObjectives();
                        }
                        PVP_Critical_Manager.NewCriticalsAchieved_WaitingToBeSHown = 0;
                    }

                    // The burst spawns at the padlock's drawn position, which is its location
                    // minus its scaled origin.
                    particles.SpawnPosionDeathEffect(padlocks[i].vLocation - (padlocks[i].DrawOrigin * padlocks[i].scale), new Vector3(1, 1, 1), 1, 0.7f, 25, new Vector3(0.8f, 0.6f, 0), 0.5f);
                }

            }
            // The sequence ends once no padlock is locked. Any criticals still pending at that
            // point are discarded by setting the count to 0.
            if (PadlockExplosionSequenceActive)
            {
                int stillLocked = 0;
                for (int j = 0; j < padlocks.Length; j++)
                {
                    if (padlocks[j].StillLocked == true)
                    {
                        stillLocked++;
                    }
                }
                if ((stillLocked == 0) && (PVP_Critical_Manager.NewCriticalsAchieved_WaitingToBeSHown > 0))
                {
                    PVP_Critical_Manager.NewCriticalsAchieved_WaitingToBeSHown = 0;
                    JustDestroyed = true;
                }
                else if ((stillLocked == 0) && (PVP_Critical_Manager.NewCriticalsAchieved_WaitingToBeSHown == 0))
                {
                    JustDestroyed = true;
                }
            }
            return JustDestroyed;
        }

        /// <summary>
        /// Scale is reapplied every draw so that changes to Game1.PixelScale show at once.
        /// </summary>
        public void DrawPadlockManager(Vector2 Parent_TrophyChectLocation, SpriteBatch pointspritebatch, Texture2D SpriteSheet)
        {
            for (int j = 0; j < padlocks.Length; j++)
            {
                padlocks[j].scale = Game1.PixelScale;
                padlocks[j].DrawPadlock(Parent_TrophyChectLocation, pointspritebatch, SpriteSheet);
            }
        }
    }
}
