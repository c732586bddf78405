/*
 * Decides once, at construction, whether the monster-bargain feature is shown. If it is, the class
 * owns the entry button and the bargain screen; if not, both stay null and the update and draw
 * methods do nothing. Both methods follow a shared horizontal LerpHandler_Float. The entry button
 * shifts with the lerp past -1024, and the bargain screen updates only while the lerp targets
 * minus twice the reference width. The screen draws once the lerp value passes minus one reference
 * width. When the screen reports a cancel or a purchase, the lerp is retargeted to -1024 and
 * GoBackFromDealScreen tells the caller.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using System.IO.IsolatedStorage;    
using PrilaTro.Overworld;



namespace PrilaTro.FirstTimeBuyer_bargains
{
    class FirstTimeBuyerSystem : GameObject
    {
        FirstTimeBuyer_BuyButton buyerbutton;
        BargainBuyScreen bargainbuyscreen;
        /// <summary>
        /// One-shot requests to show the feature even when the availability check fails. The
        /// constructor clears both when it activates the feature.
        /// </summary>
        internal static bool EnableThisItemFromStoryCueSheet = false;
        internal static bool EnableThisItemHouseView=false;
        public FirstTimeBuyerSystem(Player localplayer, SpriteFont GameFont)
        {
            // When this stays false, buyerbutton and bargainbuyscreen are never created.
            bActive = false;
            if (IsMonsterBargainAvailableToBuy() || EnableThisItemFromStoryCueSheet || EnableThisItemHouseView)
            {
                if (EnableThisItemFromStoryCueSheet)
                {
                    EnableThisItemFromStoryCueSheet = false;
                }
                EnableThisItemHouseView = false;
                bActive = true;
                buyerbutton = new FirstTimeBuyer_BuyButton(localplayer);
                SetNeDealScreen(localplayer, GameFont);
            }
        }
        /// <summary>
        /// With no first-time pack (0), the bargain is available after four completed levels in
        /// area 1, or during the story room of level 104. With the pack (1), it is available once
        /// the bargain house reaches its minimum construction level. Any other flag value gives
        /// false.
        /// </summary>
        internal static bool IsMonsterBargainAvailableToBuy()
        {
            bool ToReturn = false;
            if (Player.PlayerHasPurchasedFirstTimeBuyerPack == 0)
            {
                if (Player.CompletedLevelsPerArea[1] >= 4 || (Game1.ActiveLevel == 104 && Game1.StoryRoomActiveNow))
                {
                    ToReturn = true;
                }
            }
            else if (Player.BuildingConstructionLevel[PrilaTro.Overworld.BuildingRevealManager.GetPieceTypeToInt(PrilaTro.Overworld.MapPieceTypes.MapPieceType.Structure_HomeVillage_BargainHouse)] >= PrilaTro.Overworld.BuildingRevealManager.GetMinimumConstructionLevelForThisBuilding(PrilaTro.Overworld.MapPieceTypes.MapPieceType.Structure_HomeVillage_BargainHouse) && Player.PlayerHasPurchasedFirstTimeBuyerPack == 1)
            {
               
                ToReturn = true;
               
            }
            return ToReturn;
        }
        public void SetNeDealScreen(Player localplayer, SpriteFont GameFont)
        {
            bargainbuyscreen = new BargainBuyScreen();            
            bargainbuyscreen.SetUpNewBargainBuyScreen(localplayer,GameFont);
        }

        public bool UpdateFirstTimeBuyerButton(Vector2[] MultiTouchTapArray, float DeltaTime, LerpHandler_Float laterallerper, out bool GoBackFromDealScreen, Game1 game1instance, Vector2 Offset, out bool StartedPurchase)
        {
            bool TappedToButton = false;
            StartedPurchase = false;
            
            GoBackFromDealScreen = false;
            if (bActive)
            {
                TappedToButton = buyerbutton.UpdateFirstTimeBuyer_BuyButton(MultiTouchTapArray, Offset, DeltaTime, laterallerper);
                if (laterallerper.TargetValue == Game1.ReferenceScreenRes.X * -2)
                {
                    // The offset is twice the reference width plus the lerp value. With a width of
                    // 1024, the screen sits at 0 when the lerp reaches -2048 and at 512 when it is
                    // at -1536.
                    bool BargainDealAccepted = bargainbuyscreen.UpdateBargainBuyScreen(new Vector2(Game1.ReferenceScreenRes.X * 2 + laterallerper.Value, 0), MultiTouchTapArray, DeltaTime, game1instance,out StartedPurchase, game1instance.localplayer);
                    // True for both a cancel and a started purchase, so either one slides the view
                    // back.
                    if (BargainDealAccepted)
                    {
                        if (laterallerper.TargetValue == -2048)
                        {
                            // Retargets the shared lerp to -1024 and lowers the static screen
                            // flag. This also covers the purchase path, where the screen itself
                            // leaves the flag raised.
                            laterallerper.SetLerp(false, -1024, 0, 3);
                            GoBackFromDealScreen = true;
                            BargainBuyScreen.bargainScreenActive = false;
                        }
                    }
                }
            }
            return TappedToButton;
        }

        public void DrawFirstTimeBuyer_BuyButton(SpriteBatch pointspritebatchtoplayer, Texture2D SpriteSheet, SpriteFont GameFont, Vector2 Offset, LerpHandler_Float laterallerper, Texture2D HUDSheet, Texture2D DungeonTiles)
        {
            if (bActive)
            {
                buyerbutton.DrawFirstTimeBuyer_BuyButton(pointspritebatchtoplayer, SpriteSheet, GameFont, Offset, laterallerper);
                // Drawing starts as soon as the value passes -ReferenceScreenRes.X, before
                // updating begins, so the screen is visible while it slides in.
                if (laterallerper.Value < -Game1.ReferenceScreenRes.X)
                {
                    bargainbuyscreen.DrawBargainBuyScreen(pointspritebatchtoplayer, SpriteSheet, GameFont, new Vector2(Game1.ReferenceScreenRes.X * 2 + laterallerper.Value, 0),HUDSheet,DungeonTiles);
                }
            }
        }
    }

    /// <summary>
    /// Entry button for the bargain screen: two text lines with golden flashing text on a green
    /// frame, placed at 80% of the reference width.
    /// </summary>
    class FirstTimeBuyer_BuyButton
    {
        FramedButton framedbutton;
        public FirstTimeBuyer_BuyButton(Player localplayer)
        {
            framedbutton = new FramedButton(ButtonResult.PurchaseScreen_Cancel, new Vector2(Game1.ReferenceScreenRes.X * .8f, 690), false, 0, 1, false, 0, false, false, false, false, localplayer);
            framedbutton.SetButtonText(true, AllGameText.FirstTimeBuyer_Monster, AllGameText.FirstTimeBuyer_Bargains);
            framedbutton.SetToGreen();
            framedbutton.GoldenFlashingText = true;
            framedbutton.scale = 5;
            framedbutton.DrawRect.Width = 40;
        }
        public bool UpdateFirstTimeBuyer_BuyButton(Vector2[] MultiTouchTapArray, Vector2 Offset, float DeltaTime, LerpHandler_Float lateralkerper)
        {
            // Up to -1024 the button stays put; beyond that it moves by the excess, so at -1300 it
            // shifts 276 left. Offset is a struct copy, so the caller's value is unchanged.
            if (lateralkerper.Value < -1024)
            {
                Offset.X += lateralkerper.Value + 1024;
            }
            bool TouchToSprite = framedbutton.UpdateButton(MultiTouchTapArray, DeltaTime, Offset);
            return TouchToSprite;
        }

        public void DrawFirstTimeBuyer_BuyButton(SpriteBatch pointspritebatchtoplayer, Texture2D SpriteSheet, SpriteFont GameFont, Vector2 Offset, LerpHandler_Float lateralkerper)
        {
            // Applies the same shift as the update, keeping the drawn button where its taps are
            // tested.
            if (lateralkerper.Value < -1024)
            {
                Offset.X += lateralkerper.Value + 1024;
            }
            framedbutton.DrawButton(pointspritebatchtoplayer, SpriteSheet, GameFont, SpriteSheet, pointspritebatchtoplayer, Offset);

        }
    }
}
