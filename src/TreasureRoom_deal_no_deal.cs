/*
 * Handles the paid offer to smash the worst chest in the treasure room. A button press is checked
 * against a cost in coins or uncut dice, and if paid, the lamest chest is destroyed and the shared
 * room counters move by one. After each smash the button slides off and is rebuilt with the next
 * cost, and the mini HUD moves to its next bar. SetUpDealOrNoDeal must run before update or draw,
 * because it creates the buttons and the HUD.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace PrilaTro
{
    class TreasureRoom_deal_no_deal
    {
        public bool DealNoDealActive;
        int ChestCount;
        Treasure_DealNoDealButtons dealbuttons;
        DealNoDeal_MiniHudManager HudManager;
        string PercString;
        string BuyString;

        /// <summary>
        /// Static, so it counts smashes across the room; TreasureRoom zeroes it at setup.
        /// </summary>
        internal static int ChestsDetonated_ForMetrics;

        public TreasureRoom_deal_no_deal()
        {
        }


        public void SetUpDealOrNoDeal(TreasureChest[] treasurechests, Player localplayer, SpriteFont GameFont)
        {
            HudManager = new DealNoDeal_MiniHudManager();

            PercString = string.Empty + GameBalancing.PercentChanceOfRareCrate + AllGameText.DealNoDeal_Percent;
            BuyString = AllGameText.DealNoDeal_Worst;
            
                dealbuttons = new Treasure_DealNoDealButtons();
            dealbuttons.SetUpDealButtons(localplayer,GameFont);
        }

        public void UpdateDealNoDeal(TreasureChest[] treasurechests, Vector2[] MultiTouchTapArray, float DeltaTime, Player localplayer, SpriteFont GameFont)
        {
            ButtonResult Result = dealbuttons.UpdateDealButtons(MultiTouchTapArray, DeltaTime, localplayer, GameFont);
            bool ButtonWasPressed = false;
            
            if (Result != ButtonResult.None)
            {
                if (Result == ButtonResult.DealNoDeal_DestroyLameCrate)
                {
                    // Smashing is refused once two or fewer chests are unexploded, so this path
                    // never takes the count below two.
                    if (TreasureRoom.NumberOfUnexplodedChests > 2)
                    {
                        int smashingcost;
                        bool costisincoins;
                        // Cost depends on how many chests remain and on the room total, which
                        // stays fixed because each smash moves one from unexploded to destroyed;
                        // with 5 chests the first smash is priced at (5, 5), the next at (4, 5).
                        GameBalancing.GetTreasureChestSmashingStringandCost(TreasureRoom.NumberOfUnexplodedChests, TreasureRoom.NumberOfUnexplodedChests + TreasureRoom.NumberOfChestsDestroyed, out costisincoins, out smashingcost);
                  
                        bool CanAfford = false;
                        // The sound plays on any press while smashing is allowed, whether or not
                        // the player can pay.
                        Game1.PlaySpecificSoundEffect(SoundEffectType.PVP_BreakLock);
                        if (costisincoins)
                        {
                            // Coins are taken only after the balance check passes.
                            if (localplayer.Coins >= smashingcost) { CanAfford = true; localplayer.AddOrRemoveCoins(- smashingcost); }

                        }
                        else {
           
                        // The dice count is checked first, and the purchase counts only if the use
                        // call itself also succeeds.
                        if (Player.UncutDiceCount >= smashingcost) { if (UncutDice.AttemptToUseUncutDice(smashingcost)) { CanAfford = true; } }
                        
                        
                        }

                        if (CanAfford)
                        {
                            Game1.QuestTracker.questtracker.ChestDestroyedInTreasureRoom();

                            TreasureRoom.NumberOfUnexplodedChests--;
                            TreasureRoom.NumberOfChestsDestroyed++;
                            TreasureChest.DestroyLamestCrate(treasurechests);
                            ButtonWasPressed = true;

                            ChestsDetonated_ForMetrics++;

                        }
                    }
                     
                }

            }

            // Sliding off without coming back makes the buttons rebuild their layout, and so the
            // next cost, once they arrive.
            if (ButtonWasPressed)
            {
                dealbuttons.LerpOffScreen(false);
                HudManager.CycleToNextBar();
            }
            // The HUD gets the buttons every frame, pressed or not.
            HudManager.UpdateMiniStatusBar(DeltaTime, dealbuttons);
        }


        public void DrawDealNoDeal(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont, Texture2D HUDSheet, Player localplayer)
        {
             dealbuttons.DrawDealButtons(pointspritebatch, SpriteSheet, GameFont, HUDSheet);
                HudManager.DRawMiniStatusBar(pointspritebatch, HUDSheet, SpriteSheet, GameFont, localplayer);
                 
        }


    }
}
