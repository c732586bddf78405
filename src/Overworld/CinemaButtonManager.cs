/*
 * Shows one shortcut button on the overworld. When tapped, it either opens the web build's
 * free-currency offer or switches to the cinema building interior. Update and draw share one
 * guard, so while a tutorial or the overworld hint manager is active the button is neither drawn
 * nor responds to taps.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using PrilaTro.Overworld;
namespace PrilaTro.Overworld
{
    internal class CinemaButtonManager
    {
        private BackOKButton CinemaShortCutButton;

        public CinemaButtonManager(Player localplayer)
        {
            CinemaShortCutButton = new BackOKButton(localplayer);

            CinemaShortCutButton.Back_OKButton.SetButtonText(true, "Free", "Dice");
            // On web builds the label is set a second time, replacing the first. The text scale is
            // applied either way.
            if (Game1.Platform_WebPlayer)
            {
                CinemaShortCutButton.Back_OKButton.SetButtonText(true, "Free", "Kreds");
            }
                
                CinemaShortCutButton.Back_OKButton.ButtonText.scale = 3.6f;
        }


        public void UpdateCinemaButtonManager(Vector2[] MultiTouchTapArray, float DeltaTime)
        {
            if (Game1.tutorialmode == ActiveTutorialMode.None && !OverworldManager.overworldhintmanager.OverWorldHintManagerIsActive)
            {
                bool ClickedOn = CinemaShortCutButton.UpdateBackOKButton(MultiTouchTapArray, DeltaTime);

                // On web the offer opens without checking the quest reward state. Elsewhere the
                // switch happens only when no quest reward is showing: it sets the overlay mode
                // and the interior to load, then plays the confirm sound.
                if (ClickedOn)
                {
                    if (Game1.Platform_WebPlayer)
                    {
                        PrilaTro.WebBuild.WebFreeKreds.GoToFreeKredsOffer();
                    }
                    else
                    {
                        if (!OverWorldQuestRewardsManager.OverWorldQuestRewardActive)
                        {
                            Game1.overlaymode = OverlayMode.BuildingInteriorSetUp;
                            PrilaTro.ShopInterirors.ShopInteriorManager.InteriorThatWillBeActivated = PrilaTro.Overworld.MapPieceTypes.MapPieceType.Structure_HomeVillage_Cinema;
                            Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroConfirm);
                        }
                    }
                }
            }
        }


        public void DrawCinemaButtonManager(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont)
        {
            if (Game1.tutorialmode == ActiveTutorialMode.None && !OverworldManager.overworldhintmanager.OverWorldHintManagerIsActive)
            {
                // The button's position follows the horizontal world map lerper, offset by 1024,
                // so it moves with the map.
                CinemaShortCutButton.DrawBackOKButton(
                    pointspritebatch, SpriteSheet, GameFont, new Vector2(WorldMapHorizontalLocationManager.lerper.Value - 1024, 0));
            }

        }
    }
}
