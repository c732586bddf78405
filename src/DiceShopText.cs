/*
 * Picks one dice shopkeeper line, prefixed with the shopkeeper's name, and shows it through a
 * ShopInfo that this class creates, updates and draws.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;


namespace PrilaTro
{
    class DiceShopText
    {

        ShopInfo info;

        public DiceShopText()
        {
        }


        public void SetUpInfo(SpriteFont GameFont)
        {
            info = new ShopInfo();

            // Next(0, 3) gives 0..2 for one of three lines; players with fewer than 3 levels
            // played always get the intro line.
            int random = Game1.Rnd.Next(0, 3);

            if(Player.LevelsPlayed <3)
            {
                random = 0;
            }


            if (random == 0)
            {
                info.SetUpShopIndfo(GameFont, AllGameText.DiceSHopKeeperName + AllGameText.DiceShopKeeper_Intro);
            }
            else if (random == 1)
            {
                info.SetUpShopIndfo(GameFont, AllGameText.DiceSHopKeeperName + AllGameText.DiceShopKeeper_Info);
            }
            else if (random == 2)
            {
                info.SetUpShopIndfo(GameFont, AllGameText.DiceSHopKeeperName + AllGameText.DiceShopKeeper_InfoTwo);
            }

        }


        public void UpdateInfo(float DeltaTime)
        {
            info.UpdateInfo(DeltaTime);

        }

        public void DrawInfo(SpriteFont GameFont, SpriteBatch pointspritebatch, Texture2D HUDSheet, Vector2 Offset)
        {

            info.DrawInfo(GameFont, pointspritebatch, HUDSheet,Offset);

        }
    }
}
