/*
 * Drives an interior screen with an information text box and a back button. Update advances and
 * skips text, then turns an accepted back press into an exit lerp. Draw offsets the text box
 * vertically and the button horizontally by that lerp.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;

namespace PrilaTro.ShopInterirors
{
  class YardSaleManager
  {
    ShopTextBox shopinfobox;
    public BackOKButton okbutton;
    LerpHandler_Float ExitLerper;

    public YardSaleManager(SpriteFont GameFont,Player localplayer)
    {
      string s = "sdsd";
      shopinfobox = new ShopTextBox(GameFont, s, false);

      okbutton = new BackOKButton(localplayer);
      okbutton.BackOKButtonForInteriors(localplayer);

      ExitLerper = new LerpHandler_Float();
      
    }

    public bool UpdateYardSaleManager(float DeltaTime, Vector2[] MultiTouchTapArray, bool Exiting, Player localplayer)
    {
      shopinfobox.UpdateShopTextBox(DeltaTime, MultiTouchTapArray,localplayer);

      bool GoingBack = okbutton.UpdateBackOKButton(MultiTouchTapArray, DeltaTime);

      // A press made while the caller is already exiting is discarded, so the lerp runs only once.
      if (Exiting == true)
      {
        GoingBack = false;
      }

      if (GoingBack == true)
      {
        ExitLerper.SetLerp(false, -512f, 0, 3);
      }
      // The lerper advances every frame, whether or not a press started it this frame.
      ExitLerper.UpdateLerpHandler(DeltaTime);

      return GoingBack;
    }


    public void DrawYardSaleManager(SpriteBatch pointspritebatchtoplayer, SpriteFont GameFont, float VerticalOffset, Texture2D HUDSheet, Texture2D SpriteSheet)
    {
      shopinfobox.DrawShopTextBox(pointspritebatchtoplayer, GameFont, new Vector2(0, VerticalOffset), HUDSheet);
      okbutton.DrawBackOKButton(pointspritebatchtoplayer, SpriteSheet, GameFont, new Vector2(ExitLerper.Value, 0));
    }


  }
}
