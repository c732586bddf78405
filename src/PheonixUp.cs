/*
 * Builds and draws an inventory-viewer panel for the PheonixUp item. Setup creates a frame, a shop
 * icon with a widened tap area and a float lerper. Draw renders the frame, a title, the
 * stored-item count and the icon, all shifted by the caller's offset. Setup must run before
 * drawing, because drawing uses the frame and icon it creates. The count comes from the static
 * Player.ShopItems_PhoenixUpItemsStored field, so it reflects changes made elsewhere without any
 * refresh here.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;

namespace PrilaTro
{
  class PheonixUp
  {

    Shop_ItemIconButton shopicon;
    FF_Frame ff_frame;
    LerpHandler_Float lerphandler;

    /// <summary>
    /// 14 by 14 rectangle at (786, 368), held statically and shared by all instances.
    /// </summary>
    internal static Rectangle DrawRectangle = new Rectangle(786, 368, 14, 14);

    public PheonixUp()
    {
    }

    //.........................................
    public void setupPheonixUp_InventoryViewer()
    {
      lerphandler = new LerpHandler_Float();
      lerphandler.SetLerp(true, 0, Game1.ReferenceScreenRes.Y * 0.5f, 2);
      shopicon =new Shop_ItemIconButton();
      shopicon.SetUpShopIconButton(ShopButtonType.PheonixUp, new Vector2(Game1.ReferenceScreenRes.X * 0.5f, 210));
      shopicon.setTapWidthScaled(1.5f);

      // The frame's x values are symmetric about the horizontal centre: 200 on the left and the
      // reference width minus 200 on the right.
      ff_frame = new FF_Frame(new Vector2(200, 94), new Vector2(Game1.ReferenceScreenRes.X - 200, 185), 1.0f);
    }


    //.........................................
    public void UpdatePheonixUp_InventoryViewer(float DeltaTime)
    {

    }


    //.........................................
    public void DrawPheonixUp_InventoryViewer(SpriteBatch pointspritebatch, Vector2 Offset, Texture2D SpriteSheet,
      Texture2D HUDSheet, SpriteFont GameFont)
    {

      ff_frame.DrawFF_Frame(pointspritebatch, HUDSheet, 1.0f, Offset);
      TextFunctions.DrawJustifiedText(AllGameText.ShopButton_PheonixUp, 4, new Vector2(Game1.ReferenceScreenRes.X * 0.2f, 120) + Offset, Color.White, 1.0f,
        GameFont, pointspritebatch, false, true);
      // A zero count is drawn in red, with the flashing fRed alpha, so an empty stock stands out;
      // any other count is drawn in white at full alpha.
      if (Player.ShopItems_PhoenixUpItemsStored == 0)
      {

        TextFunctions.DrawJustifiedText(AllGameText.CaptureDice_X + Player.ShopItems_PhoenixUpItemsStored, 4, new Vector2(Game1.ReferenceScreenRes.X * 0.262f, 173) + Offset, Color.Red,
          CharacterSelect.FastFlashingForSelect.fRed,
          GameFont, pointspritebatch, false, false);

      }
      else
      {

        TextFunctions.DrawJustifiedText(AllGameText.CaptureDice_X + Player.ShopItems_PhoenixUpItemsStored, 4, new Vector2(Game1.ReferenceScreenRes.X * 0.262f, 173) + Offset, Color.White, 1.0f,
          GameFont, pointspritebatch, false, false);
      }

      shopicon.DrawShopIconButton(pointspritebatch, SpriteSheet, Offset, 1.5f,false, 1.0f,false);
    }

  }
}
