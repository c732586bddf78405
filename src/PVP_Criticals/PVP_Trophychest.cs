/*
 * Draws the PVP trophy chest in world space. The chest body and lid come from one sprite region,
 * so the lid can fly off on its own; a shield is overlaid while the opponent's shield is active.
 * ExplodeTheLid arms the opening by choosing a lid velocity, setting how many loot items to
 * release and starting the sun rays. After that, UpdatePVP_Trophychest waits until the camera is
 * almost at its target. It then plays the crate sound once, moves the lid and spawns one loot item
 * per frame through Game1Instance.SpawnGameCoinsWithValues.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace PrilaTro.PVP_Criticals
{
    class PVP_Trophychest : GameObject
    {
        /// <summary>
        /// X is the span the padlocks are spread over and Y is the padlock height inside the chest.
        /// It is static and shared with PVP_TrophyChestPadlockManager, and every new chest
        /// reassigns it.
        /// </summary>
        static internal Vector2 ShectWisthAtPadlockHeight_And_PadlockHeightInChest;
        bool ExplodingLid;
        GameObject Lid;
        GameObject Shield;
        Vector2 LidVector;
        LootObject loot, BonusTrophyDiceLoot;
        int LootToSpawn;
        TreasureChestSunRays sunrays;
        bool SFXPlayed;

        public PVP_Trophychest()
        {

            // The top 15 rows of the chest sprite form the lid, and the remaining 27 rows form the
            // body.
            int LidHeight = 15;
            loot = new LootObject();
            loot.loottype = LootType.TrophyDice;
			
			BonusTrophyDiceLoot = new LootObject();
            BonusTrophyDiceLoot.loottype = LootType.BonusTrophyDice;
			
            ExplodingLid = false;
            DrawRect = new Rectangle(863, 892 + LidHeight, 81, 42 - LidHeight);
            vLocation = new Vector2(100, 0);

            this.SetDrawOriginToCentre();

            scale = Game1.PixelScale;

            // The origin sits at the bottom centre, so vLocation marks the chest's base.
            this.DrawOrigin = new Vector2(DrawOrigin.X, DrawRect.Height);

            sunrays = new TreasureChestSunRays();

            ShectWisthAtPadlockHeight_And_PadlockHeightInChest = new Vector2(75, 27);

            Lid = new GameObject();

            Lid.DrawRect = new Rectangle(863, 892, 81, LidHeight);
            Lid.SetDrawOriginToCentre();
            Lid.DrawOrigin = new Vector2(Lid.DrawOrigin.X, Lid.DrawRect.Height);
            // The lid's origin is raised by the body height, so when both are drawn at the same
            // location the lid sits on top of the body.
            Lid.DrawOrigin = Lid.DrawOrigin + new Vector2(0, DrawRect.Height);


            Shield = new GameObject();
            Shield.vLocation = vLocation;
            Shield.DrawRect = new Rectangle(857, 832, 93, 55);
            Shield.SetDrawOriginToCentre();
            Shield.DrawOrigin = new Vector2(Shield.DrawOrigin.X, Shield.DrawRect.Height);
            Shield.scale = scale;
        }

        public void UpdatePVP_Trophychest(float deltaTime, Game1 Game1Instance)
        {
            UpdateColours(deltaTime);
            if (ExplodingLid)
            {
                // Waits until the camera's X is within 5 units of its target; the manager starts
                // the padlocks at 20 units.
                if (Math.Abs(Game1.WorldOriginandScale.X - Game1.TargetWorldOriginandScale.X) < 5)
                {
                    if (SFXPlayed == false)
                    {
                        Game1.PlaySpecificSoundEffect(SoundEffectType.PVP_OpenCrate);
                        SFXPlayed = true;
                    }


                    // LidVector is a per-second velocity, scaled by 20.
                    Lid.vLocation = Lid.vLocation + LidVector * 20 * deltaTime;

                    if ((LootToSpawn > 0))
                    {
                        // The count is capped at 200, and one item is released each frame.
                        if (LootToSpawn > 200)
                            LootToSpawn = 200;

                        LootToSpawn--;

                        // The count goes down, so the last few items are bonus dice. For example,
                        // with a stake of 3 and 5 opponent dice, LootToSpawn starts at 8; after
                        // each decrement the values run from 7 to 0, and those below 3 (2, 1 and
                        // 0) give 3 bonus items and 5 normal ones.
                        if (LootToSpawn < PVP_GameManager.PVP_BonusDIceStakeIfOpponentTooLow)
                        {
                            // X is random within half the scaled chest width on either side, and Y
                            // is 8 pixels above the chest top; negative Y is up.
                            Game1Instance.SpawnGameCoinsWithValues(1, vLocation + new Vector2(Game1.Rnd.Next((int)(-ShectWisthAtPadlockHeight_And_PadlockHeightInChest.X * 0.5f * scale), (int)(ShectWisthAtPadlockHeight_And_PadlockHeightInChest.X * 0.5f * scale)), -((DrawRect.Height + 8) * scale)), BonusTrophyDiceLoot);
                        }
                        else
                        {
                            Game1Instance.SpawnGameCoinsWithValues(1, vLocation + new Vector2(Game1.Rnd.Next((int)(-ShectWisthAtPadlockHeight_And_PadlockHeightInChest.X * 0.5f * scale), (int)(ShectWisthAtPadlockHeight_And_PadlockHeightInChest.X * 0.5f * scale)), -((DrawRect.Height + 8) * scale)), loot);

                        }
                    }

                    if (ExplodingLid)
                        sunrays.UpdateRays(deltaTime);
                }
            }
        }

        public void ExplodeTheLid()
        {
            ExplodingLid = true;
            LidVector = new Vector2(Game1.Rnd.Next(-100, 100), Game1.Rnd.Next(-300, -200));
            // The total number of items matches the opponent's vulnerable dice plus the bonus
            // stake.
            LootToSpawn = PVP_GameManager.OponentVulnerableDice + PVP_GameManager.PVP_BonusDIceStakeIfOpponentTooLow;


            sunrays.BeginRays(vLocation + new Vector2(0, DrawRect.Height * -scale), true, 10);
            SFXPlayed = false;
        }

        public void DrawTrophychest(SpriteBatch pointspritebatch, Texture2D SpriteSheet)
        {
            // The chest is pinned to Y = 0 every draw, whatever position was set.
            vLocation.Y = 0;
            if (ExplodingLid)
                sunrays.DrawRays(pointspritebatch, SpriteSheet, Vector2.Zero, 0);

            WorldOffsetDraw(pointspritebatch, SpriteSheet, vLocation, scale, 0, true);

            Lid.WorldOffsetDraw(pointspritebatch, SpriteSheet, vLocation + Lid.vLocation, scale, 0, true);

            // The shield is drawn over the chest and lid at the chest's base.
            if (PVP_GameManager.OppoenentShieldActive)
            {
                Shield.scale = scale;
                Shield.WorldOffsetDraw(pointspritebatch, SpriteSheet, vLocation, scale, 0, true);
            }
        }
    }
}
