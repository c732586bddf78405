/*
 * Shows the hero's portrait in the dice shop by forwarding setup, update, exit and draw to a
 * MonsterHunter_CharacterPortraitManager; SetUpSHopPortraits must run first, since it creates that
 * manager.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace PrilaTro
{
    class DiceShop_Portraits
    {

        MonsterHunter_CharacterPortraitManager characterManager;

        public DiceShop_Portraits()
        {
        }

        public void SetUpSHopPortraits(Hero hero)
        {
         
            characterManager = new MonsterHunter_CharacterPortraitManager();
               // Uses the same 620 that DiceShopController passes to the shop environment setup.
               characterManager.SetUpMonsterHunterPortraits(hero,false, 620);
        
        }


        /// <summary>
        /// Called when the shop closes; starts the portrait's LerpBackToPedia transition.
        /// </summary>
        public void Exit()
        {
            characterManager.LerpBackToPedia();
        }

        public void UpdateShopPortraits(float DeltaTime)
        {
            characterManager.UpdateMonsterHunterPortraits(DeltaTime);
        }

        public void DrawShopPortraits(SpriteBatch pointspritebatchtoplayer, Texture2D SpriteSheet, Vector2 Offset)
        {
            characterManager.DrawMonsterHunterPortrait(pointspritebatchtoplayer, SpriteSheet, Offset);
        }

  
      
    }
}
