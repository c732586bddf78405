/*
 * Wraps a FramedButton labelled OK. Each shorter SetUpBackButton overload passes default values
 * down to the four-argument version, which builds the button. By default the button sits at X 924
 * and 90% of the reference screen height; a location override replaces that position. The update
 * method returns whether the button reported a hit, while LerpOffScreen and the draw methods
 * forward to the button. Setup must run before any other call.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using PrilaTro;

namespace PrilaTro
{
internal class OKButton {
		
		public FramedButton BackButton;
		
		public OKButton()
		{
			
		}
		public void SetUpBackButton(Player localplayer)
		{
			// Passing false makes the Vector2.Zero location ignored, so the default position is
			// used.
			SetUpBackButton(localplayer, false, Vector2.Zero);
		}
		public void SetUpBackButton(Player localplayer, bool OverrideLocation, Vector2 NewLocation)
		{
			SetUpBackButton(localplayer,OverrideLocation, NewLocation,false);
		}
		/// <summary>
		/// The last flag is passed to the FramedButton constructor in the slot where
		/// DiceSmasherIAPShortCut always passes false.
		/// </summary>
		public void SetUpBackButton(Player localplayer, bool OverrideLocation, Vector2 NewLocation, bool OverrideSpawnDirectionAndBringFromSide)
		{
			float FinalButtonscale = MonsterPedia.ButtonSacleForConstrictor;
			float BackGroundScale = MonsterPedia.Buttonscale;
			// First button
			BackGroundScale = DiceBuilder_FramedButtons.Buttonscales*(1.3f);
			FinalButtonscale = 1f;
			Vector2 ButtonBaseLocation = new Vector2(0, 700);
			ButtonBaseLocation.Y = Game1.ReferenceScreenRes.Y * 0.9f;
			
			Vector2 finalButtonLocation = new Vector2 (924, ButtonBaseLocation.Y);
			// NewLocation is used only when OverrideLocation is true; otherwise the default
			// position stands.
			if(OverrideLocation)
				finalButtonLocation = NewLocation;
			BackButton = new FramedButton (ButtonResult.OK, finalButtonLocation, false, 0, FinalButtonscale, true , 0 , OverrideSpawnDirectionAndBringFromSide , true, false , false , localplayer);
			// The scale is 1.3 times DiceBuilder_FramedButtons.Buttonscales and the width is 30,
			// the same as DiceSmasherIAPShortCut's button, so the two buttons match in size.
			BackButton.scale = BackGroundScale;
			BackButton.DrawRect.Width = 30;
			
			BackButton.SetButtonText(false, AllGameText.OK, string.Empty);
			
		}

		public bool UpdateBackButton(Vector2[] MultiTouchTapArray, float DeltaTime)
		{
			bool BackButtonSelected = BackButton.UpdateButton(MultiTouchTapArray, DeltaTime);
			
			return BackButtonSelected;
		}
		
		public void LerpOffScreen()
		{
			BackButton.LerpOffScreen();
		}
		
		public void DrawBackButton(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont)
		{
			// This draws with no offset.
			DrawBackButton(pointspritebatch, SpriteSheet, GameFont, Vector2.Zero);
		}
		public void DrawBackButton(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont, Vector2 offset)
		{
			BackButton.DrawButton(pointspritebatch, SpriteSheet, GameFont, SpriteSheet, pointspritebatch, offset);
		}
	}
}
