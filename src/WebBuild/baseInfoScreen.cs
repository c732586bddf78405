/*
 * Provides a shared info screen made of a text box, a back/OK button and a character sprite that
 * slide together. One lerp, started in the constructor, supplies a horizontal offset for all three
 * parts, and callers add their own ExtraOffset on top. The text box also sits ExtraYForTextBox
 * lower than the other parts. Each update advances the lerp and the text box and returns the
 * button's click result for that frame.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PrilaTro.WebBuild
{
	class baseInfoScreen
	{
        GameObject KongAnt;
        PrilaTro.ShopInterirors.ShopTextBox TextBox;
        LerpHandler_Float lerper;
        BackOKButton cancelbutton;
        /// <summary>
        /// Public so callers can replace the default of 100 after construction.
        /// </summary>
        public float ExtraYForTextBox;

        
        public baseInfoScreen(Player localplayer, Microsoft.Xna.Framework.Graphics.SpriteFont GameFont, string Desc)
        {
            ExtraYForTextBox = 100f;
			cancelbutton = new BackOKButton(localplayer);
            KongAnt = new GameObject();
            KongAnt.DrawRect = CharacterRectangles.KongAnts;
            KongAnt.SetDrawOriginToCentre();
            // A centred X origin with Y set to the full height anchors the sprite at its bottom
            // centre.
            KongAnt.DrawOrigin.Y = KongAnt.DrawRect.Height;
            KongAnt.vLocation = new Vector2(800, 700);
            KongAnt.scale = 8;

            lerper = new LerpHandler_Float();
            lerper.SetLerp(true, 0, 1024, 3);
            TextBox = new PrilaTro.ShopInterirors.ShopTextBox(GameFont, Desc, false);
        }
		public bool UpdateBaseInfoScreen(float DeltaTime, Vector2[] MultiTouchTapArray, Player localplayer)
		{
			lerper.UpdateLerpHandler(DeltaTime);
			TextBox.UpdateShopTextBox(DeltaTime, MultiTouchTapArray, localplayer);
			bool BackOnClick = cancelbutton.UpdateBackOKButton(MultiTouchTapArray, DeltaTime);
			return BackOnClick;
		}
		public void DrawBaseInfoScreen(SpriteBatch pointspritebatch, Microsoft.Xna.Framework.Graphics.SpriteFont GameFont, Microsoft.Xna.Framework.Graphics.Texture2D HUDSheet, Microsoft.Xna.Framework.Graphics.Texture2D SpriteSheet, Vector2 ExtraOffset)
		{
            // All three parts add the same lerp X and the same caller offset, so they move as one
            // block.
            cancelbutton.DrawBackOKButton(pointspritebatch, SpriteSheet, GameFont, new Vector2(lerper.Value, 0)+ ExtraOffset);
            TextBox.DrawShopTextBox(pointspritebatch, GameFont, new Vector2(lerper.Value, ExtraYForTextBox)+ ExtraOffset, HUDSheet);
            KongAnt.Draw(pointspritebatch, SpriteSheet, KongAnt.vLocation + new Vector2(lerper.Value, 0)+ ExtraOffset, KongAnt.scale, 0, true, KongAnt.DrawRect, 1, Color.White, KongAnt.DrawOrigin);
		}

	}
}
