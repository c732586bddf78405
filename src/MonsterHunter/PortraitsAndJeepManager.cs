/*
 * Moves the hero portraits and the jeep together through the hunting screens. PressedGoHunt,
 * ReturnToFirstScreen and BeginMonsterReveal pass each screen change to both. The reveal also
 * starts a vector lerp that is added to the portraits' offset. The jeep is only updated and drawn
 * when the player has free slots, while the portraits always are.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PrilaTro.MonsterHunter
{
    class PortraitsAndJeepManager
    {
        Jeep jeep;
        MonsterHunter_CharacterPortraitManager portraits;
        /// <summary>
        /// Set when the reveal begins. It puts the jeep into its driving wobble and adds the vector
        /// lerp to the portraits' offset.
        /// </summary>
        bool DoingReveal;
        Lerp_OffsetManager VectorLerper;

        public PortraitsAndJeepManager(Hero hero)
        {
            jeep = new Jeep();
            portraits = new MonsterHunter_CharacterPortraitManager();
            portraits.SetUpMonsterHunterPortraits(hero, true, 620);
            portraits.SetTargetsToLeft();
            DoingReveal = false;
            VectorLerper = new Lerp_OffsetManager();
            VectorLerper.SetUpCustomLerp(Vector2.Zero, Vector2.Zero);
            VectorLerper.SetLerpSpeed(3);
        }

        public void UpdatePortraitsAndJeep(float DeltaTime, bool HasSlots)
        {
            portraits.UpdateMonsterHunterPortraits(DeltaTime);
            if (HasSlots)
            {
                jeep.UpdateJeep(DeltaTime, DoingReveal);
            }
            VectorLerper.UpdateLerp(DeltaTime);
        }

        public void PressedGoHunt()
        {
            jeep.PressedGoHunt();
            portraits.SetForJeepScreenLerp();
        }

        public void ReturnToFirstScreen()
        {
            jeep.Reset();
            portraits.ResetForJeepScreenLerp();
        }

        public void BeginMonsterReveal()
        {
            DoingReveal = true;
            jeep.StartDriving();
            portraits.BeginMonsterRevealForJeep();
            // The target is (-80, -110) with Y scaled by the screen ratio multiplier. It starts
            // from zero, the same as the constructor's setup.
            VectorLerper.SetUpCustomLerp(Vector2.Zero, new Vector2(-80, -110 * Game1.ScreenRationReductionMultiplier.Y));
        }

        public void DrawPortraitsAndJeepManager(bool HasSlots, Texture2D DungeonTies, SpriteBatch pointspritebatchtoplayer, Texture2D SpriteSheet, float ExitOffset)
        {
            Vector2 SinTemp = jeep.SinSoffset;
            if(DoingReveal)
            {
                // During the reveal, the portraits take the jeep's wobble plus the reveal lerp and
                // the exit offset, so they ride with the jeep. Otherwise only the wobble applies.
                SinTemp += new Vector2(VectorLerper.Offset.X + ExitOffset, VectorLerper.Offset.Y);
            }
            portraits.DrawMonsterHunterPortrait(pointspritebatchtoplayer, SpriteSheet,SinTemp);
            if (HasSlots)
            {
                jeep.DrawJeep(DungeonTies, ExitOffset, pointspritebatchtoplayer);
            }
        }
    }
}
