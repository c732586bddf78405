/*
 * Runs a short post-battle step that refills the health bars of the hero and any party pet
 * monsters that just levelled up. SetUpHPBonusInfo gathers those objects, with the hero first and
 * then the pets in party-slot order. UpdateHPBonusInfo waits one second, adds each object's max
 * health once, animates the bars every frame, and reports completion after 1.5 seconds.
 * DrawHPBopnusInfo pairs the visible portraits, in order, with the gathered objects, so the
 * visible portraits must line up with that list.
 */
using Microsoft.Xna.Framework;

using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;


namespace PrilaTro
{
    class HPBonusInfo
    {
        float ScreenTimer;
        bool XPIncreaseStarted;

        /// <summary>
        /// Holds the same hero and pet objects rather than copies, so the health added here changes
        /// their actual health bars.
        /// </summary>
        SmartObject[] smartobjectshadowcopies;
        /// <summary>
        /// Static multiplier applied to every bar's alpha; setup resets it to 1.
        /// </summary>
        internal static float ALphaMult;

        public HPBonusInfo()
        {
        }

        public void SetUpHPBonusInfo(Hero hero)
        {
            ScreenTimer = 0;
            XPIncreaseStarted = false;
            ALphaMult = 1f;

            // A counting pass sizes the array, and the fill pass below uses the same conditions so
            // the counts always match.
            int SmartObjectWithXPExpectedtoIncrease = 0;
            if (hero.battledata.JustLevelledUp)
            {
                SmartObjectWithXPExpectedtoIncrease += 1;
            }

            for (int i = 0; i < hero.PetMonstersAssignToParty_IndexFromPetMonsters.Length; i++)
            {
                // An index of -1 marks an empty party slot, and a slot whose pet is null is
                // skipped.
                if (hero.PetMonstersAssignToParty_IndexFromPetMonsters[i] != -1 && hero.PetMonsters[hero.PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster != null
                    && hero.PetMonsters[hero.PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.battledata.JustLevelledUp)
                {
                    SmartObjectWithXPExpectedtoIncrease += 1;
                }
            }



            smartobjectshadowcopies = new SmartObject[SmartObjectWithXPExpectedtoIncrease];
            int CopyOutToShadow = 0;
            if (hero.battledata.JustLevelledUp)
            {
                smartobjectshadowcopies[CopyOutToShadow] = hero;
                CopyOutToShadow++;
            }
            for (int i = 0; i < hero.PetMonstersAssignToParty_IndexFromPetMonsters.Length; i++)
            {
                if (hero.PetMonstersAssignToParty_IndexFromPetMonsters[i] != -1 && hero.PetMonsters[hero.PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster != null
                    && hero.PetMonsters[hero.PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.battledata.JustLevelledUp)
                {
                    smartobjectshadowcopies[CopyOutToShadow] = hero.PetMonsters[hero.PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster;
                    CopyOutToShadow++;
                }
            }
            for (int i = 0; i < smartobjectshadowcopies.Length; i++)
            {
                smartobjectshadowcopies[i].SetAlpha(false, 0.5f, 0f, 1f);
            }
        }

        public bool UpdateHPBonusInfo(float DeltaTime, Vector2[] MultiTouchTapArray)
        {
            ScreenTimer += DeltaTime;
            bool HeroCompleted = false;
            // Health is granted once, one second in; XPIncreaseStarted stops it from being added
            // again.
            if (ScreenTimer > 1 && !XPIncreaseStarted)
            {
                for (int i = 0; i < smartobjectshadowcopies.Length; i++)
                {
                    smartobjectshadowcopies[i].battledata.characterhealthbar.AddHealth(smartobjectshadowcopies[i].battledata.MaxHealth);
                }
                XPIncreaseStarted = true;
            }

            if (XPIncreaseStarted)
            {
                for (int i = 0; i < smartobjectshadowcopies.Length; i++)
                {
                    smartobjectshadowcopies[i].battledata.characterhealthbar.UpdateHealthBar(DeltaTime);
                }
            }

            // Completion depends only on time, at 1.5 seconds, and does not wait for the bars to
            // finish filling.
            if (ScreenTimer > 1.5f )
            {
                HeroCompleted = true;
            }

            return HeroCompleted;
        }

        public void FadeOutAllPortraits()
        {
            for (int i = 0; i < smartobjectshadowcopies.Length; i++)
            {
                smartobjectshadowcopies[i].SetAlpha(true, 0.5f, 0f, 0f);
            }
        }

        public void DrawHPBopnusInfo(Player localplayer, GameObject[] portraits, SpriteBatch pointspritebatchtoplayer,
            Texture2D SpriteSheet, SpriteFont GameFont, Texture2D HUDSheet)
        {
            // i2 moves through the gathered objects and advances only for portraits whose target
            // alpha is above 0. For example, with target alphas 1, 0 and 1, portraits 0 and 2 use
            // objects 0 and 1.
            int i2 = 0;
            for (int i = 0; i < portraits.Length; i++)
            {
                if (portraits[i].fTargetAlpha > 0)
                {
                        // The bar sits 20 left of the portrait and 165 above it, with the vertical
                        // gap scaled by the screen ratio.
                        Vector2 HealthBarPosition = new Vector2(portraits[i].vLocation.X - 20, portraits[i].vLocation.Y - 165 * Game1.ScreenRatioUpwardsMultiplier.Y);
                        smartobjectshadowcopies[i2].battledata.characterhealthbar.DrawHealthBar(ref HealthBarPosition, pointspritebatchtoplayer, SpriteSheet,
                                GameFont, false, false, 1f, false, 0f, 0f, ALphaMult * portraits[i].fAlpha, Element_Or_AttackType.None, HUDSheet, 70f, false);

                    i2++;
                }
                
            }
        }


    }
}
