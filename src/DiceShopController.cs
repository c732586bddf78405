/*
 * Runs the screen for buying dice recipe plans for one dice slot of a hero, or of that hero's
 * selected pet monster. SetUpDiceShop writes the cost into a static that DiceShopButtons reads,
 * then builds the environment, portraits, shopkeeper text and buttons. UpdateDiceShop polls the
 * buttons and, on an exit, slides everything off and applies the purchase, while DrawDiceShop
 * layers the parts. The slot comes from the static SelectedDiceSlotForPlansPurchase, which must be
 * set before setup.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace PrilaTro
{
    class DiceShopController
    {
        internal static DiceType dicetypeforBuilderScreen;

        float ScreenTimer;

        DiceShop_Portraits portraits;
        DiceShopText info;
        DiceShopButtons disceshopbuttons;

        /// <summary>
        /// Slot index set elsewhere before the shop opens; -1 until then, which is not a valid
        /// index for the lookups in SetUpDiceShop.
        /// </summary>
        internal static int SelectedDiceSlotForPlansPurchase = -1;
        int SelectedHeroID;

        internal static int DiceCostForThisDicePlan;

        ShopEnvironment environment;
        ShopLerper shoplerp;

        /// <summary>
        /// Raised after a successful purchase and left set for other code to read.
        /// </summary>
        static internal bool NewPlansPurchased;

    
        public DiceShopController()
        {
        }

        public void SetUpDiceShop(Hero hero,SpriteFont GameFont, Player localplayer, bool CHaracterSelectedForCustomizationRatherThanMonster,int SlectedPlayerID, MenuStatusBar statusbar)
        {
            environment = new ShopEnvironment();
            environment.SetUpForDiceSmasher(620);

            shoplerp = new ShopLerper();
            shoplerp.SetUp();

            // The cost must be known before the buttons are built, because they read
            // DiceCostForThisDicePlan to choose between buy and not-enough.
            if (CHaracterSelectedForCustomizationRatherThanMonster == true)
            {
                DiceCostForThisDicePlan = PrilaTro.ItemCosts.DiceRecipeCosts.GetDiceRecipeCostinGold(SelectedDiceSlotForPlansPurchase, localplayer.heroes[SlectedPlayerID].battledata.AvalableBackUpDiceTypesList[SelectedDiceSlotForPlansPurchase]);
            }
            else
            {
                DiceCostForThisDicePlan = PrilaTro.ItemCosts.DiceRecipeCosts.GetDiceRecipeCostinGold(SelectedDiceSlotForPlansPurchase, localplayer.heroes[SlectedPlayerID].PetMonsters[CharacterSelect.SelectedPetMonsterControllerID].petmonster.battledata.AvalableBackUpDiceTypesList[SelectedDiceSlotForPlansPurchase]);

            }

            portraits = new DiceShop_Portraits();
            portraits.SetUpSHopPortraits(hero);

            ScreenTimer = 0;

            info = new DiceShopText();

            disceshopbuttons = new DiceShopButtons();
            disceshopbuttons.SetUpMonsterSHopButtons(localplayer, SelectedDiceSlotForPlansPurchase, CHaracterSelectedForCustomizationRatherThanMonster, SlectedPlayerID); 

            info.SetUpInfo(GameFont);

        }

        public void UpdateDiceShop(float DeltaTime, Microsoft.Xna.Framework.Vector2[] MultiTouchTapArray, Game1 Game1Instanc, bool HeroSelectedRtaherThanMonster, int SelectedLocalPlayerID, Player localplayer, SpriteFont GameFont)
        {
            environment.UpdateEnvironment(DeltaTime);

            ScreenTimer += DeltaTime;

            shoplerp.Update(DeltaTime);

            ButtonResult button;

            bool Exiting = disceshopbuttons.UpdateDiceSHopButtons(MultiTouchTapArray, DeltaTime, out button,localplayer);

            // Exits in the first half second after setup are ignored, although the buttons have
            // already consumed the back press.
            if (Exiting == true && ScreenTimer > 0.5f)
            {
                // Teardown runs for every kind of exit: buttons and shop lerp out, the overlay is
                // flagged as exiting, the customization dice are deselected and the portrait
                // leaves.
                disceshopbuttons.LerpOffScreen();
                Game1.OverlayExiting = true;
                
                CharacterSelect.customizationController.diceHUDcontroller.HudDiceSetForCustomization.deselectDice();
                shoplerp.LerpOffscreen();

                portraits.Exit();

                // Marks the slot's plans as bought on the hero or selected pet, deducts the cost
                // fixed at setup by passing it negated, flags the slot as just unlocked and
                // rechecks which dice can be bought.
                if (button == ButtonResult.DiceShop_BuyRecipe)
                {

                    if (HeroSelectedRtaherThanMonster == true)
                    {
                        localplayer.heroes[SelectedLocalPlayerID].battledata.sDiceStatus[SelectedDiceSlotForPlansPurchase].dicestatus = DiceStatus.Unlocked_PlansPurchased;
                        NewPlansPurchased = true;
                    }
                    else
                    {
                        localplayer.heroes[SelectedLocalPlayerID].PetMonsters[CharacterSelect.SelectedPetMonsterControllerID].petmonster.battledata.sDiceStatus[SelectedDiceSlotForPlansPurchase].dicestatus = DiceStatus.Unlocked_PlansPurchased;
                        NewPlansPurchased = true;
                    }

                     localplayer.AddOrRemoveCoins(  - DiceCostForThisDicePlan);
                     Customize_SelectDice_Controller.DiceJustUnlocked[SelectedDiceSlotForPlansPurchase] = true;
                    CharacterSelect.customizationController.SelectDice_Controller.CheckDiceCanBePurchasedRequirements(localplayer, SelectedLocalPlayerID);

                    Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroConfirm);

                }
                else if (button == ButtonResult.DiceShop_NotEnoughMoneyForRecipe)
                {
                    // Not enough coins opens the purchase overlay instead of buying.
                    Game1.iapoverlay.ActivateIAP(localplayer, true, GameFont);

                }
                else
                {
                    Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroCancel);
                
                }

             

                        
            }


            // Portraits and text keep updating after an exit so their exit movement can play out.
            portraits.UpdateShopPortraits(DeltaTime);

            info.UpdateInfo(DeltaTime);



        }

        public void DrawDiceShop(SpriteBatch pointspritebatchtoplayer, Texture2D SpriteSheet, SpriteFont GameFont, Texture2D HUDSheet, MenuStatusBar statusbar, Player localplayer, int SelectedlocalplayerID,Texture2D DungeonTiles)
        {
            environment.DrawEnvironment(pointspritebatchtoplayer,DungeonTiles,Vector2.Zero);

            portraits.DrawShopPortraits(pointspritebatchtoplayer, SpriteSheet, Vector2.Zero);

            // Shopkeeper text is hidden in any tutorial mode, and it follows the shop lerper's
            // offset so it slides with the shop.
            if (Game1.tutorialmode == ActiveTutorialMode.None)
            {
                info.DrawInfo(GameFont, pointspritebatchtoplayer, HUDSheet, new Vector2(shoplerp.lerpoffsetmanager.Offset.X, shoplerp.lerpoffsetmanager.Offset.Y));
            }

            // Buttons are drawn last, after every other layer.
            disceshopbuttons.DrawDiceShopButtns(pointspritebatchtoplayer, SpriteSheet,GameFont);

        }

    }
}
