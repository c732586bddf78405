/*
 * Runs a simple interior screen with a text box and a back button. Update advances the text, reads
 * the back button and, on a press while not already exiting, starts the lerp that offsets the
 * button horizontally. Draw places the text box at the vertical offset and the button at the
 * lerped x.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;

namespace PrilaTro.ShopInterirors
{
  class StickerMuseeumManager
  {
    ShopTextBox shopinfobox;
    public BackOKButton okbutton;
    LerpHandler_Float ExitLerper;

    public StickerMuseeumManager(SpriteFont GameFont, Player localplayer)
    {
      string s = "sdsd";
      shopinfobox = new ShopTextBox(GameFont, s, false);

      okbutton = new BackOKButton(localplayer);
      okbutton.BackOKButtonForInteriors(localplayer);

      ExitLerper = new LerpHandler_Float();
      
    }

    public bool UpdateStickerMuseeumManager(float DeltaTime, Vector2[] MultiTouchTapArray, bool Exiting, Player localplayer)
    {
      shopinfobox.UpdateShopTextBox(DeltaTime, MultiTouchTapArray,localplayer);

      bool GoingBack = okbutton.UpdateBackOKButton(MultiTouchTapArray, DeltaTime);
      // While exiting, a new press is ignored, so the exit lerp is not restarted and no second
      // back is reported.
      if (Exiting == true)
      {
        GoingBack = false;
      }

      if (GoingBack == true)
      {
        ExitLerper.SetLerp(false, -512f, 0, 3);
      }
      ExitLerper.UpdateLerpHandler(DeltaTime);

      // True only on a frame where a fresh back press is accepted.
      return GoingBack;
    }


    public void DrawPunkStickerMuseeumManager(SpriteBatch pointspritebatchtoplayer, SpriteFont GameFont, float VerticalOffset, Texture2D HUDSheet, Texture2D SpriteSheet)
    {
      shopinfobox.DrawShopTextBox(pointspritebatchtoplayer, GameFont, new Vector2(0, VerticalOffset), HUDSheet);
      okbutton.DrawBackOKButton(pointspritebatchtoplayer, SpriteSheet, GameFont, new Vector2(ExitLerper.Value, 0));
    }


  }
}
