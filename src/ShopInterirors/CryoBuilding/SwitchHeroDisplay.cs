/*
 * Decides whether moving a stored caught monster to a different hero will shrink it, and builds
 * the four lines of text that warn the player. IsPlayerTryingToSwapHero_andMonsterWillBenerfed
 * must run first. It records the selected monster slot, both hero names and the recomputed HP in
 * static fields, and SetStrings only reads those fields. Because this state is static, every
 * instance shares the result of the latest check.
 */
using Ionic.Zlib;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

using PrilaTro.Quests;
namespace PrilaTro.ShopInterirors.CryoBuilding
{
    internal class SwitchHeroDisplay
    {
        internal static int NewHPForMonsterIfBondingToThisHero;

        private Shop_Purchase_CancelButtons confirmcancelbuttons;

        private static string NewHeroName;
        private static string OriginalHeroName;

        internal static int SelectedMonsterHunterMonster;

        public SwitchHeroDisplay()
        {
        }

        internal static bool IsPlayerTryingToSwapHero_andMonsterWillBenerfed(Player localplayer, int SelectedLocalPlayerID, int _SelectedMonsterHunterMonster)
        {
            SelectedMonsterHunterMonster = _SelectedMonsterHunterMonster;

            NewHeroName = localplayer.heroes[SelectedLocalPlayerID].CharacterName;
            // The capturing hero's type is used directly as an index into the player's heroes, the
            // same numbering that SelectedLocalPlayerID is compared against below.
            OriginalHeroName = localplayer.heroes[(int)Player.MonsterCatcherMonstersStored[SelectedMonsterHunterMonster].HeroTypeThatCaptyredIt].CharacterName;
            bool IsGettingNerfed = false;
            // HP is recomputed only for a transfer to another hero, from the monster's ID and the
            // new hero's current XP level. Example: stored HP 120 and a new level that gives 90
            // returns true, and the last line reads "HP 120 > 90".
            if (Player.MonsterCatcherMonstersStored[SelectedMonsterHunterMonster].HeroTypeThatCaptyredIt != SelectedLocalPlayerID)
            {
                NewHPForMonsterIfBondingToThisHero = BattleData.GetMonsterHPFromMonsterIDAndLevel(Player.MonsterCatcherMonstersStored[SelectedMonsterHunterMonster].MonsterID, localplayer.heroes[SelectedLocalPlayerID].battledata.CurrentXPLevel);
                if (NewHPForMonsterIfBondingToThisHero < Player.MonsterCatcherMonstersStored[SelectedMonsterHunterMonster].HP)
                {
                    IsGettingNerfed = true;
                }
            }
            else
            {
                // -1 marks that no new HP applies because the monster stays with the hero that
                // caught it, and the method then returns false.
                NewHPForMonsterIfBondingToThisHero = -1;
            }

            return IsGettingNerfed;
        }
        public void SetStrings(out string S1, out string S2, out string S3, out string S4)
        {

            S1 = "This monster was caught by " + OriginalHeroName;
            S2 = "You are transfering it to " + NewHeroName;
            S3 = "Performing this defrost will lower the monsters";
            // The HP here is read from the stored monster at format time, beside the value
            // computed by the last check.
            S4 = "XP and HP to match this new hero, HP " + Player.MonsterCatcherMonstersStored[SelectedMonsterHunterMonster].HP + " > " + NewHPForMonsterIfBondingToThisHero;
        }
    }
}
