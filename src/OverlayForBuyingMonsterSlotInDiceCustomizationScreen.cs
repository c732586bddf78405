/*
 * Runs the overlay for buying an extra monster slot on the dice customization screen by wrapping
 * an InGamePremiumPurchase. The constructor enables reward monster slot buying before it builds
 * and sets up the purchase. Each frame the update forwards input to the purchase, then polls two
 * static flags that are set elsewhere. PlayerPurchasedMonsterSlot applies one bought slot, and
 * ForceReturnFromIAP tells the caller to close the overlay. Each flag is reset as soon as it is
 * read, so each event is handled once.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using PrilaTro.PVP_UpgradeTree;
namespace PrilaTro
{
    class OverlayForBuyingMonsterSlotInDiceCustomizationScreen
    {
        InGamePremiumPurchase premiumpurchase;
        /// <summary>
        /// Set outside this class, then consumed and reset by the next UpdatePremiumMonsterSlotBuy
        /// call.
        /// </summary>
        internal static bool PlayerPurchasedMonsterSlot;
        public OverlayForBuyingMonsterSlotInDiceCustomizationScreen(Player localplayer, int SelectedPlayerIndex)
        {
            InGamePremiumPurchase.EnableBuyingRewardMonsterSlots();
            premiumpurchase = new InGamePremiumPurchase();
            premiumpurchase.SetUpInGamePremiumPurchase(localplayer, SelectedPlayerIndex);
        }
        internal static bool ForceReturnFromIAP = false;
        public bool UpdatePremiumMonsterSlotBuy(float DeltaTime, Vector2[] MultiTouchTapArray, Player localplayer, SpriteFont GameFont, int SelectedLocalPlayerID, CharacterSelect characterselect)
        {
            bool OverlayExit = false;
            premiumpurchase.UpdateInGamePremiumPurchase(DeltaTime, MultiTouchTapArray, localplayer, GameFont, SelectedLocalPlayerID, false);
            if (PlayerPurchasedMonsterSlot)
            {
                PlayerPurchasedMonsterSlot = false;
                // One slot is added per raise of the flag, on the hero at the selected index, and
                // it is saved only when autosave is on.
                localplayer.heroes[SelectedLocalPlayerID].PremiumMonsterSlotsPurchased++;
                if (Game1.g_autoSave)
                {
                    SaveLoad.SaveScores(localplayer, 0);
                }
                // Rebuilds the grid so the new slot shows up; the ref argument only updates this
                // method's own copy of the ID, not the caller's.
                characterselect.SetUpCharacterSelectGrid(localplayer, ref SelectedLocalPlayerID, CharacterSelect.SelectedPetMonsterControllerID);
                for (int i = 0; i < characterselect.CharacterSelectGridIcons.Length; i++)
                {
                    characterselect.CharacterSelectGridIcons[i].HotSelected = false;
                }
                CharacterSelect_MonsterSwapButtons.CycleOffButtons(true);
            }
            if (ForceReturnFromIAP)
            {
                OverlayExit = true;
                ForceReturnFromIAP = false;
            }
            return OverlayExit;
        }
        public void DrawPremiumMonsterSlotBuy(SpriteBatch pointspritebatchtoplayer, Texture2D SpriteSheet, SpriteFont GameFont)
        {
            premiumpurchase.DrawInGamePremiumPurchase(pointspritebatchtoplayer, SpriteSheet, GameFont);
        }
    }
}
