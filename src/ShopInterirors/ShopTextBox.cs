/*
 * Wraps a TutorialBox as a speech-framed text panel set at (50, 50). The constructor sets up the
 * text and frame. Update advances the box and lets taps skip its text. Draw renders it at the
 * caller's offset.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;



namespace PrilaTro.ShopInterirors
{
  //...............................................................
  class ShopTextBox
  {
    public TutorialBox tutbox;

    public ShopTextBox(SpriteFont GameFont, string s, bool UseCursor = false)
    {
      tutbox = new TutorialBox();
      tutbox.SetUpTutorial(s, GameFont, ActiveTutorialMode.None, true, new Vector2(50, 50), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX", 3.0f, UseCursor);
      // This runs after SetUpTutorial, so it restyles the paragraph frame that the setup call
      // produced.
      tutbox.paragraph.ff_frame.SetForSpeech();
    }

    //...................................................
    public void UpdateShopTextBox(float DeltaTime, Vector2[] MultiTouchTapArray, Player localplayer)
    {
      tutbox.UpdateTutorialBox(DeltaTime);

      tutbox.CheckForTapToSkipText(MultiTouchTapArray, false,localplayer);
    }



    //...................................................
    public void DrawShopTextBox(SpriteBatch pointspritebatchtoplayer, SpriteFont GameFont, Vector2 Offset, Texture2D HUDSheet)
    {
      tutbox.DrawTutorialBox(GameFont, pointspritebatchtoplayer, HUDSheet, Offset);
    }



    //...................................................
  }
}
