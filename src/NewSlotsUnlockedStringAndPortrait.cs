/*
 * A single text row on the unlocks screen. It stores its string, scale and hero, and has a
 * shortcut button that NewSlotsAvailableDisplayHandler assigns. Each frame it pulses its alpha,
 * and it draws the text, the button and the hero at the height its caller passes in.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PrilaTro
{
	internal class NewSlotsUnlockedStringAndPortrait : GameObject
	{
		string TextToDisplay;
		bool DisplayWithCharacter;
		SmartObject characteer;

		public CharacterShortcutToUpgradeButtons upgradebutton;
		public NewSlotsUnlockedStringAndPortrait()
		{

		}
		static List<int> nullList;
		public void SetUpString(string _string,float _scale, SmartObject hero)
		{
			// nullList is never assigned, so this overload always passes null.
			SetUpString(_string,_scale,hero, nullList);
		}

		public void SetUpString(string _string, float _scale, SmartObject hero,System.Collections.Generic.List<int> indexesforthisattribute)
		{
			TextToDisplay = _string;
			DisplayWithCharacter = false;
			SetColoursToXNAColours(false, Color.Goldenrod);
			characteer = hero;
			this.scale = _scale;
		}




		public void UpdateNewSlotUnlockedViewer(float DeltaTime)
		{
			// The handler uses scale 4 for rows about new unlocks and 3 for rows about level gaps,
			// so the two kinds pulse with different AlphaCycle settings.
			if (scale == 4)
				AlphaCycle(0.2f, 1, 0.8f);
			else
				AlphaCycle(0.8f, 1, 0.8f);

			UpdateColours(DeltaTime);
		}

		public void DrawNewSlotUnlcokString(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont, float HeightOffset)
		{
				TextFunctions.DrawJustifiedText(TextToDisplay, scale,
			new Vector2(Game1.ReferenceScreenRes.X * 0.5f, HeightOffset),
			 GetColour(), fAlpha, GameFont, pointspritebatch, true, true);

			upgradebutton.DrawCharacterShortCutButton(SpriteSheet, pointspritebatch, HeightOffset);

			// The hero is drawn at its own location, not at the row's HeightOffset.
			characteer.Draw(pointspritebatch, SpriteSheet);
		}
	}
}
