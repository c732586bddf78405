using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
namespace PrilaTro
{
	/// <summary>
	/// Menu background: a red dice panel that slides down onto the screen plus a ring of
	/// spinning rays. Set up must run before update or draw.
	/// </summary>
	internal class NameThatPokemansBackGround
	{
		public NameThatPokemansBackGround()
		{
		}

		public TreasureChestSunRays spinningRays;
		LerpHandler_Float lerper;
		GameObject RedDiceBackGround;
		LerpHandler_Float VerticalLerperForDiceBG;
		GameObject MiniLogo;
		public void SetUpNewPokemansBackGround(bool MonstersNotHeroes)
		{
			MiniLogo = new GameObject();

			VerticalLerperForDiceBG = new LerpHandler_Float();
			// The panel offset starts at minus the screen height and lerps to 0; draw adds screen
			// height, so the panel's bottom edge moves from y = 0 down to the screen's bottom.
			VerticalLerperForDiceBG.SetLerp(true, 0,-Game1.ReferenceScreenRes.Y , 3);

			spinningRays = new TreasureChestSunRays();

			spinningRays.vLocation = new Vector2(Game1.ReferenceScreenRes.X * 0.35f, Game1.ReferenceScreenRes.Y * 0.5f);
			spinningRays.scale = 15f;
			spinningRays.BeginRays(new Vector2(Game1.ReferenceScreenRes.X * 0.35f ,Game1.ReferenceScreenRes.Y * 0.5f),false, 20, false);

			lerper = new LerpHandler_Float();
			lerper.SetLerp(true, 0, -900, 2);

			RedDiceBackGround = new GameObject();
			RedDiceBackGround.DrawRect = new Rectangle(752, 156, 112, 96);
			// Scales the 112 px wide panel so it spans the reference width; the +1 divides by 113,
			// so a 1130 wide screen gives scale 10.
			RedDiceBackGround.scale = Game1.ReferenceScreenRes.X / (RedDiceBackGround.DrawRect.Width + 1);
			// Bottom-left origin makes the draw position the panel's bottom edge.
			RedDiceBackGround.DrawOrigin = new Vector2(0, RedDiceBackGround.DrawRect.Height);
			RedDiceBackGround.SetAllColours(1, 0, 0);

			// Heroes get orange instead of the red set just above.
			if (!MonstersNotHeroes)
				RedDiceBackGround.SetAllColours(1, 0.3f,0) ;

		}

		public void DeactivateScreen()
		{
			// Slides the panel back up off the screen, at the same speed as the slide-in.
			VerticalLerperForDiceBG.SetLerp(false, -Game1.ReferenceScreenRes.Y, 0, 3);
		}

		float RotationForRays = 0;
		public void UpdatePokemansBaxckground(float DeltaTime)
		{

			// Grows without bound; only used as a rotation angle.
			RotationForRays += DeltaTime * .12f;

			spinningRays.UpdateRays(DeltaTime);

			VerticalLerperForDiceBG.UpdateLerpHandler(DeltaTime);

			lerper.UpdateLerpHandler(DeltaTime);

		}

		

		public void DrawPokemansBackGround(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteBatch BlendBatch)
		{

			RedDiceBackGround.Draw(pointspritebatch, SpriteSheet, new Vector2(0, Game1.ReferenceScreenRes.Y + VerticalLerperForDiceBG.Value), RedDiceBackGround.scale, 0, true);

			spinningRays.DrawRays(BlendBatch, SpriteSheet, Vector2.Zero, RotationForRays);
		}
	}
}
