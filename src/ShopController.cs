/*
 * Runs the pre-level shop each frame. TrainLerper places the shopkeeper's car, and the purchase
 * system, stamina spa and item list then update in turn. StartButtonLerper offsets the start
 * button vertically, and that offset changes after a purchase or on a ForceResetStartGameButton
 * request. A start press counts only when nothing else is open, and it then lays out the item list
 * for play and fades into GameSetUp.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PrilaTro
{
    /// <summary>
    /// The shop train before a level: the hero steps onto the shopkeeper's car, which slides in
    /// from the right; the item row and buy panel sit below, the stamina spa car is coupled on
    /// when the hero is out of stamina, and the start button sets off into the level with what was
    /// bought.
    /// </summary>
    class ShopController
    {
        /// <summary>
        /// This field is static and shared, so every new shop sets it back to true.
        /// </summary>
        internal static bool ShopHasShopKeeper = true;
        /// <summary>
        /// Static, so it outlives the shop, and each shop builds a fresh one.
        /// </summary>
        internal static ShopInventoryStatus shopinventorystatus;
        /// <summary>Set after a purchase so the start button slides back in.</summary>
        internal static bool ForceResetStartGameButton;

        /// <summary>
        /// The car's rest point, which TrainPosition moves horizontally.
        /// </summary>
        static readonly Vector2 TrainHome = new Vector2(512, 420);

        ShopKeeperController shopkeeper;
        ShopPuchaseItemsSystem purchasesystem;
        StaminaSpaController staminaspa;
        FramedButton StartGameButton;
        LerpHandler_Float TrainLerper;
        LerpHandler_Float StartButtonLerper;
        /// <summary>
        /// Latches the start press so that presses during the fade don't repeat the transition.
        /// </summary>
        bool Leaving;

        public ShopController(Player localplayer, int SelectedLocalPlayerID, SpriteFont GameFont)
        {
            // The statics keep the previous shop's values until they are reset here.
            ShopHasShopKeeper = true;
            ForceResetStartGameButton = false;
            Leaving = false;

            shopinventorystatus = new ShopInventoryStatus();
            shopinventorystatus.SetUpNewInventoryStatus();

            shopkeeper = new ShopKeeperController(localplayer.heroes[SelectedLocalPlayerID]);
            shopkeeper.SetUpShopKeeperGuy(GameFont);
            purchasesystem = new ShopPuchaseItemsSystem();
            purchasesystem.SetUpShopInventoryScreen();
            staminaspa = new StaminaSpaController(localplayer, SelectedLocalPlayerID);

            StartGameButton = new FramedButton(ButtonResult.OK, new Vector2(900, 700), false, 0, DiceBuilder_FramedButtons.DefaultButtonScaleForConstructer, false, 0, false, false, false, false, localplayer);
            StartGameButton.SetButtonText(false, "Start", " ");
            StartGameButton.SetToAlternateButtonSize(2);
            StartGameButton.scale = DiceBuilder_FramedButtons.Buttonscales;
            StartGameButton.SetButtonType(true);

            TrainLerper = new LerpHandler_Float();
            // The value runs between 0 and the reference screen width over 2.5 seconds.
            TrainLerper.SetLerp(true, 0, Game1.ReferenceScreenRes.X, 2.5f);
            StartButtonLerper = new LerpHandler_Float();
            // The value is the start button's vertical offset, so at 300 the button sits far from
            // its rest point.
            StartButtonLerper.SetLerp(true, 0, 300, 3f);
        }

        Vector2 TrainPosition
        {
            // For example, with Value 100 and no spa offset, the position is (612, 420).
            get { return TrainHome + new Vector2(TrainLerper.Value - StaminaSpaController.HorizontalTraingOffsetForSpa, 0); }
        }

        public void UpdateShopController(float DeltaTime, Vector2[] MultiTouchTapArray, Player localplayer, int SelectedLocalPlayerID, Game1 Game1Instance)
        {
            SpriteFont GameFont = Game1Instance.GameFont;
            TrainLerper.UpdateLerpHandler(DeltaTime);
            StartButtonLerper.UpdateLerpHandler(DeltaTime);

            shopkeeper.UpdateShopKeeperGuy(DeltaTime, TrainPosition, MultiTouchTapArray, localplayer);
            if (staminaspa.UpdateStaminaSpaTrain(DeltaTime, MultiTouchTapArray, ref Game1Instance.MusicMngr, localplayer, GameFont))
            {
                // Tells the purchase system whether the spa's buy view is now open.
                purchasesystem.ActivateOtherTrainCar(staminaspa.StaminaSpa_BuyView_Active);
            }

            bool DeactivatedPurchaseView;
            bool PressedQuestionmark;
            if (purchasesystem.UpdateShopSystem(MultiTouchTapArray, DeltaTime, shopkeeper, GameFont, localplayer, Game1Instance, out DeactivatedPurchaseView, out PressedQuestionmark))
            {
                // A true result restarts the button's lerp between 300 and 0.
                StartButtonLerper.SetLerp(false, 300, 0, 3f);
            }
            if (PressedQuestionmark)
            {
                shopkeeper.ActivateSimpelDescription(GameFont);
            }
            shopinventorystatus.UpdateItemList(DeltaTime, MultiTouchTapArray);

            // The flag is consumed once, and lerping 0 to 0 puts the button straight at rest.
            if (ForceResetStartGameButton)
            {
                ForceResetStartGameButton = false;
                StartButtonLerper.SetLerp(false, 0, 0, 3f);
            }

            bool Start = StartGameButton.UpdateButton(MultiTouchTapArray, DeltaTime, new Vector2(0, StartButtonLerper.Value));
            // The press only counts while the button is within 10 of its rest, so at Value 300 it
            // is ignored.
            if (Start && !Leaving && !purchasesystem.MakingPurchase && !staminaspa.StaminaSpa_BuyView_Active && StartButtonLerper.Value < 10)
            {
                Leaving = true;
                // The item list gets its in-game layout before the state changes and the fade
                // begins.
                shopinventorystatus.SetPositionsAndScalesForIngame();
                Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_Confirm);
                Game1.nextgamestate = GameState.GameSetUp;
                Game1Instance.screenfade.BeginFade(true);
            }
        }

        public void DrawShopController(SpriteBatch pointspritebatch, SpriteFont GameFont, Texture2D SpriteSheet, Texture2D DungeonTiles, Texture2D HUDSheet, Player localplayer, int SelectedLocalPlayerID)
        {
            // Uses the same TrainPosition as the update, so taps and drawing line up.
            shopkeeper.DrawShopKeeperGuy(pointspritebatch, SpriteSheet, HUDSheet, GameFont, TrainPosition, Vector2.Zero);
            purchasesystem.DrawShopSystem(pointspritebatch, GameFont, SpriteSheet, HUDSheet, localplayer);
            staminaspa.DrawStaminaSpaController(pointspritebatch, HUDSheet, SpriteSheet, localplayer, SelectedLocalPlayerID, GameFont);
            StartGameButton.DrawButton(pointspritebatch, SpriteSheet, GameFont, SpriteSheet, pointspritebatch, new Vector2(0, StartButtonLerper.Value));
            shopkeeper.DrawShopGuyTextBox(GameFont, pointspritebatch, HUDSheet);
        }
    }
}
