/*
 * Shows the architect shop's description in a text box with an OK button, and reports each frame
 * whether the player has dismissed it. The constructor builds both widgets, the update method
 * advances them and returns the dismiss result, and the draw method renders them at the given
 * offset.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace PrilaTro.ShopInterirors
{
	class ArchitectInfo
	{
		ShopTextBox shopinfobox;
		public BackOKButton okbutton;

		public ArchitectInfo(SpriteFont GameFont, Player localplayer)
		{
			string shopinfostring = Architect_BuildingAvailable.GetArchitectShopInteriorDescription();
			shopinfobox = new ShopTextBox(GameFont, shopinfostring, false);

			okbutton = new BackOKButton(localplayer);
			okbutton.BackOKButtonForInteriors(localplayer);
		}

		public bool UpdateArchitectInfo(float DeltaTime, Vector2[] MultiTouchTapArray, bool Exiting, Player localplayer)
		{
			shopinfobox.UpdateShopTextBox(DeltaTime, MultiTouchTapArray, localplayer);

			bool bOK = okbutton.UpdateBackOKButton(MultiTouchTapArray, DeltaTime);

			// A back-button press also dismisses. The flag is cleared every frame so that one
			// press is consumed once, and Exiting overrides both to false.
			if (localplayer.playerinput.BackbuttonPressed == true) bOK = true;
			localplayer.playerinput.BackbuttonPressed = false;

			if (Exiting == true)
				bOK = false;

			return bOK;
		}

		public void DrawArchitectInfo(SpriteBatch pointspritebatchtoplayer, SpriteFont GameFont, float VerticalOffset, Texture2D HUDSheet, Texture2D SpriteSheet)
		{
			shopinfobox.DrawShopTextBox(pointspritebatchtoplayer, GameFont, new Vector2(0, VerticalOffset), HUDSheet);
			okbutton.DrawBackOKButton(pointspritebatchtoplayer, SpriteSheet, GameFont, new Vector2(VerticalOffset, 0));
		}
	}
}
