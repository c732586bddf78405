/*
 * Static state that switches a portrait's caption from the level line to a level-up bonus display.
 * SetUptextstringcontroller must run first, and it shows the level text at full scale.
 * FadeOutLvlTextForHPBonusFadeUp then fades the text out and shrinks ScaleMod toward 0.8.
 * UpdateTextAlphaObject runs each frame, and once alpha reaches 0 it swaps to the bonus strings
 * and fades them back in. GetString and GetSecondStringString read these flags, so every portrait
 * shows the same phase.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PrilaTro
{
	internal class Portait_TextStringController
	{
		internal static bool FadingTextReadyForHPBonus;
		internal static bool DisplayingLevelText;

		internal static float ScaleMod;
		static float TargetScaleMod;
		static float LerpTimer;

		internal static float PrimaryStringScaleMult;
		
		public Portait_TextStringController()
		{

		}

		internal static GameObject TextAlphaObject = new GameObject();

		public void SetUptextstringcontroller()
		{
			TextAlphaObject.SetAlpha(false, 0, 1, 1);


			FadingTextReadyForHPBonus = false;
			DisplayingLevelText = true;
			PrimaryStringScaleMult = 1;

			ScaleMod = 1;
			TargetScaleMod = 1;
		}

		public void FadeOutLvlTextForHPBonusFadeUp()
		{
			FadingTextReadyForHPBonus = true;
			TextAlphaObject.SetAlpha(false, .2f, 1, 0);

			TargetScaleMod = 0.8f;

			// Resetting the timer restarts the ease of ScaleMod toward the new target.
			LerpTimer = 0;
		}

		public void UpdateTextAlphaObject(float DeltaTime)
		{
			TextAlphaObject.UpdateColours(DeltaTime);

			MathStuff.LerpFloat(DeltaTime, 0.5f, 0.5f, ref LerpTimer, TargetScaleMod, ref ScaleMod);



			// This is an exact comparison with 0, so the swap waits until the fade has fully
			// bottomed out.
			if (FadingTextReadyForHPBonus && TextAlphaObject.fAlpha == 0)
				SetXPBonusTextToFadeUp();

		}

		void SetXPBonusTextToFadeUp()
		{
			TextAlphaObject.SetAlpha(false, .2f, 0, 1);
			DisplayingLevelText = false;
			// Makes the bonus text smaller than the level text was.
			PrimaryStringScaleMult = 0.7f;

		}

		/// <summary>
		/// Empty while the level text is showing. Afterwards it gives the HP earned this round.
		/// </summary>
		internal static string GetSecondStringString(BattleData battledata)
		{
			string ReturnString = string.Empty;

			if (!DisplayingLevelText)
			{
				ReturnString = AllGameText.TextStringController_HP + battledata.NewHPEarnedThisRound;
			}
			return ReturnString;
		}

		internal static string GetString(BattleData battledata)
		{

			string ReturnString = string.Empty;

			if (DisplayingLevelText)
			{
				ReturnString = AllGameText.SmartObject_LVL + battledata.CurrentXPLevel;
			}
			else
			{
				ReturnString = AllGameText.LevelUpBonus;
			}

			return ReturnString;

		}


	}
}
