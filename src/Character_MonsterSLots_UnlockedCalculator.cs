/*
 * Builds the text that tells the player how to unlock the next locked monster slot. For a locked
 * active slot it asks GameBalancing_HeroUpgradeUnlocks using the unlocked count and 1; for a
 * locked backup slot it uses the backup count plus one and 2. The text is the upgrade prompt
 * followed by that level. For premium slots, the reward prompt plus the next purchase number
 * replaces it; for example, 2 purchased gives 3.
 */
namespace PrilaTro
{
    using XnaRect = Microsoft.Xna.Framework.Rectangle;
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Graphics;

    static class Character_MonsterSLots_UnlockedCalculator
    {
        public static string GetStringForNextLockedBackUpSlot(Hero hero, CharacterSelectIconType icontype)
        {
            string AddMessage = string.Empty;
          

            int UpgradeUnlockLevelForNextUnlockSlot = -1;
            
            if (icontype == CharacterSelectIconType.MonsterSlotActiveLocked)
            {
                UpgradeUnlockLevelForNextUnlockSlot = GameBalancing_HeroUpgradeUnlocks.GetUpgradeUnlockLevelsForHeroes(hero, hero.MonsterSlotsUnlocked, 1);
            }
            else if (icontype == CharacterSelectIconType.BackUpMonster_Locked)
            {
                UpgradeUnlockLevelForNextUnlockSlot = GameBalancing_HeroUpgradeUnlocks.GetUpgradeUnlockLevelsForHeroes(hero, hero.NumberOfBackUpMonsterSlotsUnlocked+1, 2);
            }

            AddMessage = AllGameText.UnlockedCalc_UpgradeAt + UpgradeUnlockLevelForNextUnlockSlot;
            if (icontype == CharacterSelectIconType.BackUpMonsterSlotPremium)
            {
               
                    AddMessage = AllGameText.UnlockedCalc_UnlockReward + (hero.PremiumMonsterSlotsPurchased + 1);
           
            }
            return AddMessage;
        }

    }
}
