/*
 * Sets up a basic interior screen made of a text box and a back button that share a single exit
 * lerper. Each update advances the text, reads the back button and ignores it while the caller is
 * exiting. An accepted press starts the lerp that moves the button sideways during draw.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;

namespace PrilaTro.ShopInterirors.Template
{
  class Template
  {
    ShopTextBox shopinfobox;
    public BackOKButton okbutton;
    LerpHandler_Float ExitLerper;

    public Template(SpriteFont GameFont, Player localplayer)
    {
      string s = "sdsd";
      shopinfobox = new ShopTextBox(GameFont, s, false);


      okbutton = new BackOKButton(localplayer);
      okbutton.BackOKButtonForInteriors(localplayer);

      ExitLerper = new LerpHandler_Float();
    }

    public bool UpdateTemplateInfo(float DeltaTime, Vector2[] MultiTouchTapArray, bool Exiting, Player localplayer)
    {
      shopinfobox.UpdateShopTextBox(DeltaTime, MultiTouchTapArray,localplayer);

      bool GoingBack = okbutton.UpdateBackOKButton(MultiTouchTapArray, DeltaTime);

      // Forcing the result to false while exiting stops a repeated press from restarting the lerp.
      if (Exiting == true)
      {
        GoingBack = false;
      }

      if (GoingBack == true)
      {
        ExitLerper.SetLerp(false, -512f, 0, 3);
      }
      ExitLerper.UpdateLerpHandler(DeltaTime);

      // The caller treats true as the start of leaving this screen.
      return GoingBack;
    }


    public void DrawTemplateInfo(SpriteBatch pointspritebatchtoplayer, SpriteFont GameFont, float VerticalOffset, Texture2D HUDSheet, Texture2D SpriteSheet)
    {
      shopinfobox.DrawShopTextBox(pointspritebatchtoplayer, GameFont, new Vector2(0, VerticalOffset), HUDSheet);
      okbutton.DrawBackOKButton(pointspritebatchtoplayer, SpriteSheet, GameFont, new Vector2(ExitLerper.Value, 0));
    }


  }
}
