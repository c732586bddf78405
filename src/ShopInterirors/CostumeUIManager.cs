/*
 * Builds the costume store for one hero of the local player: the constructor keeps the hero whose
 * template index matches the one passed in, and SetUpStore gives that hero a fresh changing room
 * and looks for a costume still unsold. There is a buy button only while such a costume exists.
 * Each update runs the changing room first, then the buy button. A purchase sets the shared
 * purchase flag, takes the cost, saves when autosave is on and rebuilds the store, so the next
 * unsold costume is offered. Drawing shows the room and, when present, the button.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using PrilaTro.Costumes;
using PrilaTro.ShopInterirors.CosplayCostumeStore;

namespace PrilaTro.ShopInterirors
{
    /// <summary>
    /// The costume store: the changing room for the hero who walked in, and, while one of that
    /// hero's costumes is still for sale, a button to buy it with uncut dice. A bought costume
    /// unlocks in the changing room at once.
    /// </summary>
    class CostumeUIManager
    {
        /// <summary>
        /// If several heroes share the template index, the loop keeps the last match.
        /// </summary>
        Hero hero;
        ClothingSelectionUIHandler changingroom;
        BuyCostumeButton buybutton;
        /// <summary>
        /// Skin ID that the current buy button sells; it only has meaning while buybutton is not
        /// null.
        /// </summary>
        int SkinForSale;

        public CostumeUIManager(SpriteFont GameFont, Player localplayer, int HeroTemplateIndex)
        {
            for (int i = 0; i < localplayer.heroes.Length; i++)
            {
                if (localplayer.heroes[i].TemplateCharacterArrayIndexID == HeroTemplateIndex)
                {
                    hero = localplayer.heroes[i];
                }
            }
            SetUpStore(localplayer);
        }

        void SetUpStore(Player localplayer)
        {
            changingroom = new ClothingSelectionUIHandler(hero, localplayer);
            // Cleared first so the loop below stops at the first unsold skin, and so a hero with
            // every skin bought gets no button. Example: skins {4, 7, 9} with 4 bought gives
            // SkinForSale 7, and the loop ends before 9.
            buybutton = null;
            int[] SkinsForSale = CostmeData.GetNumberOfCostumesandSkinIDsForCostumeShop(hero.TemplateCharacterArrayIndexID);
            for (int i = 0; i < SkinsForSale.Length && buybutton == null; i++)
            {
                // CostmeData turns the template and skin pair into an index into the static
                // purchase array shared by all heroes.
                if (!Player.CostumesPurchased[CostmeData.GetintArrayForCostume(hero.TemplateCharacterArrayIndexID, SkinsForSale[i])])
                {
                    SkinForSale = SkinsForSale[i];
                    buybutton = new BuyCostumeButton(localplayer, GameBalanceStats.CostumeCost);
                }
            }
        }

        /// <summary>
        /// True when the player leaves the store, by its button or the back key, unless it is
        /// already closing.
        /// </summary>
        public bool UpdateCostumeUIManager(float DeltaTime, Vector2[] MultiTouchTapArray, bool Exiting, Player localplayer, SpriteFont GameFont, int SelectedLocalPlayerID, MonsterHunter_CharacterPortraitManager portraits)
        {
            bool SwitchAnimationPlaying;
            bool Exit = changingroom.UpdateChangingRoom(MultiTouchTapArray, DeltaTime, Vector2.Zero, portraits, hero, out SwitchAnimationPlaying);

            // The button takes no taps while the changing room's switch animation plays, so a tap
            // meant for the room cannot also buy.
            if (buybutton != null && !SwitchAnimationPlaying && buybutton.UpdatePurchaseButton(MultiTouchTapArray, DeltaTime))
            {
                if (buybutton.CanAfford)
                {
                    // The flag is set before the dice are taken, and both happen before the save,
                    // so the saved state holds both.
                    Player.CostumesPurchased[CostmeData.GetintArrayForCostume(hero.TemplateCharacterArrayIndexID, SkinForSale)] = true;
                    UncutDice.AddUncutDice(-GameBalanceStats.CostumeCost, localplayer);
                    Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_Confirm);
                    if (Game1.g_autoSave)
                    {
                        SaveLoad.SaveScores(localplayer, 0);
                    }
                    // Rebuilding makes a new changing room that sees the new flag, so the costume
                    // is unlocked, and moves the button to the next unsold skin or removes it.
                    SetUpStore(localplayer);
                }
                else
                {
                    Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroConfirm);
                    // Without enough dice nothing is bought; the in-app store overlay opens
                    // instead.
                    Game1.iapoverlay.ActivateIAP(localplayer, false, GameFont);
                }
            }

            if (localplayer.playerinput.BackbuttonPressed)
            {
                Exit = true;
            }
            // The release flag is cleared on every update, whether back was pressed or not.
            localplayer.playerinput.BackButtonReleased = false;
            return Exit && !Exiting;
        }

        public void DrawCostumeUIManager(SpriteBatch pointspritebatchtoplayer, SpriteFont GameFont, float VerticalOffset, Texture2D HUDSheet, Texture2D SpriteSheet)
        {
            changingroom.DrawChangingRoom(pointspritebatchtoplayer, SpriteSheet, new Vector2(0, VerticalOffset), GameFont);
            if (buybutton != null)
            {
                buybutton.DrawPurchaseButton(pointspritebatchtoplayer, SpriteSheet, new Vector2(0, VerticalOffset), GameFont);
            }
        }
    }
}
