/*
 * Builds a ShopInfo panel whose text depends on the hunt type and on the player's record for the
 * chosen monster, and passes update and draw calls on to it. SetUpNewMonsterHunterInfo must run
 * first, since the panel is only created there.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PrilaTro
{
    class MonsterHunterInfo
    {
        ShopInfo shopinfo;
        public MonsterHunterInfo()
        {

        }

        public void SetUpNewMonsterHunterInfo(SpriteFont GameFont, int MonsterID, Player localplayer, bool RandomHunt)
        {
            shopinfo = new ShopInfo();
            // Random hunts are checked first and never index the record. Otherwise a record of -1,
            // 0 or any positive value each picks a text. Values below -1 leave the new panel
            // without one.
            if (RandomHunt)
            {
                shopinfo.SetUpShopIndfo(GameFont, AllGameText.MonsterHunter_RandomHunt);
            }
            else if(localplayer.MonstersSeenOrCaptured[MonsterID] == -1)
            {
                shopinfo.SetUpShopIndfo(GameFont, AllGameText.MonsterHunter_HuntPreviouslySeen);
            }
            else if (localplayer.MonstersSeenOrCaptured[MonsterID] == 0)
            {
                shopinfo.SetUpShopIndfo(GameFont, AllGameText.MonsterHunter_HuntPreviouslyCaptured);
            }
            else if (localplayer.MonstersSeenOrCaptured[MonsterID] > 0)
            {
                shopinfo.SetUpShopIndfo(GameFont, AllGameText.MonsterHunter_SubdueTrackedMonster);
            }
        }

        public void UpdateMonsterHunterInfoScreen(float DeltaTime)
        {
            shopinfo.UpdateInfo(DeltaTime);
        }

        public void DrawMonsterHunterScreen(SpriteFont GameFont, SpriteBatch pointspritebatch, Texture2D HUDShet, Vector2 Offset)
        {
            shopinfo.DrawInfo(GameFont, pointspritebatch, HUDShet, Offset);
        }
    }
}
