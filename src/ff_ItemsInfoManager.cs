/*
 * Shows a description and a stat panel for the item currently selected for customization.
 * setup_ff_infoScreen creates the description and arms a one-time build. The next update builds
 * the stat viewer from the player-slot selection and fills the description from the item ID. After
 * that, both are advanced on each update and drawn at a zero offset.
 */
using System.Security;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Audio;

using PrilaTro;

namespace PrilaTro
{
    class ff_ItemsInfoManager
    {

        ItemDescription PlayerItemtext;

        bool SetUpAllGridElements = false;


        ItemStatViewer_ForItemSwapPage statDisplayPlayerInventoryItem;

        static Vector2 StatsPlayerInventoryOrigin = new Vector2(900, 220);

        public void setup_ff_infoScreen()
        {
            PlayerItemtext = new ItemDescription();
            // Calling setup again re-arms the build, so a new selection is picked up on the
            // following update.
            SetUpAllGridElements = false;
        }


        public void Updateff_InfoManager(float DeltaTime, SpriteFont GameFont)
        {
           


            // The stat viewer and description are built from the current selection on the first
            // update after setup_ff_infoScreen.
            if ( !SetUpAllGridElements)
            {
                statDisplayPlayerInventoryItem = new ItemStatViewer_ForItemSwapPage( StatsPlayerInventoryOrigin);
                statDisplayPlayerInventoryItem.SetUpCascade(CharacterSelect.SelectedItemForCustomization_PLAYERSLOT);
                PlayerItemtext.SetUpNewItemDescription(CharacterSelect.SelectedItemForCustomizationID, GameFont, true);
                SetUpAllGridElements = true;
            }

            PlayerItemtext.UpdateItemDesciption(DeltaTime);

            // The stat viewer stays null until the first update, so draw checks it as well; the
            // description is not checked and needs setup first.
            if ( statDisplayPlayerInventoryItem != null)
                statDisplayPlayerInventoryItem.UpdateCacade(DeltaTime);
        }

        public void Drawff_Info(SpriteBatch pointspritebatch, Texture2D HUDSheet, SpriteFont GameFont)
        {
            Vector2 inventorylocation = Vector2.Zero;


            PlayerItemtext.DrawItemDescription(pointspritebatch, HUDSheet, GameFont, inventorylocation);
            if ( statDisplayPlayerInventoryItem != null)
                statDisplayPlayerInventoryItem.DrawItemStatViewer(pointspritebatch, HUDSheet, inventorylocation, GameFont);
        }
    }
}
