/*
 * A message about a refreshed bonus that slides down from y = -100 to 0 over 2 seconds, only when
 * single-player stamina lives remain. LerpOffScreen slides it back, and it is drawn only while the
 * PVP stamina feature flag is off. Its alpha pulses, dropping by half of
 * CharacterSelect.FastFlashingForSelect.fRed.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PrilaTro
{
	internal class ResetdXPBonusMessage
	{
		public ResetdXPBonusMessage()
		{
			IsActive = false;
		}

		static float OffscreenPosition = -100;

		LerpHandler_Float lerper;
		bool IsActive;
		public void SetUpAndLerpOnMessage(Hero hero, Player localplayer)
		{
			// Stays inactive when no stamina lives remain, and then update, draw and LerpOffScreen
			// do nothing.
			IsActive = false;

			if(Player.StaminaLifeCount_SinglePlayer>0)
			{
				IsActive = true;
				lerper = new LerpHandler_Float();
				lerper.SetLerp(true, 0, OffscreenPosition, 2);
			}
		}

		public void LerpOffScreen()
		{
			if (lerper != null && IsActive)
			{
				lerper.SetLerp(false, OffscreenPosition, 0, 2);
			}
		}

		public void UpdateXPBonusMessage(float DeltaTime)
		{

			if (lerper != null && IsActive)
			{
				lerper.UpdateLerpHandler(DeltaTime);
			}
		}
		public void DrawLerperBonusMessage(SpriteBatch pointspritebatch, SpriteFont GameFont)
		{
			if(!Game1.Feature_PVP_Stamina_Dasabled)
			if (lerper != null && IsActive)
			{
				TextFunctions.DrawJustifiedText(AllGameText.PlayerLevelUp_RefreshedBonus,
				4,
				new Vector2(Game1.ReferenceScreenRes.X * 0.5f, 30 + lerper.Value), Color.White, (1 - (CharacterSelect.FastFlashingForSelect.fRed * 0.5f)), GameFont, pointspritebatch, true, true);
			}
		}
	}
}
