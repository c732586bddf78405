/*
 * Holds static state for the cosplay hall and picks that character's dialogue line. The state
 * records which costumed character is present and whether the tyrant quest pitch is shown.
 * SetCosplayGuy draws the character and clears the pitch flag. GetRandomStringForCosPlayInetrior
 * lazily builds one UniqueRandomizer per character and maps the drawn value to a TransitionalText
 * line. Every member used is static, so choices carry across instances and visits until
 * SetCosplayGuy runs again.
 */
namespace PrilaTro.ShopInterirors.CosPlayConventionHall
{
	class CosplayInfo
	{

		/// <summary>
		/// Each character keeps its own randomizer, so drawing a line for one character does not
		/// advance another's sequence.
		/// </summary>
		static UniqueRandomizer JouRandomizer;
		static UniqueRandomizer TyrantRandomizer;
		static UniqueRandomizer ElfRandomizer;
		static UniqueRandomizer ChefRandomizer;

		static UniqueRandomizer CharacterChooser;

		static int TyrantConter;

		internal static void SetCosplayGuy()
		{
			if (CharacterChooser == null)
			{
				// The drawn value is cast directly to CosplayCharacter, so this range must match
				// that enum's values.
				CharacterChooser = new UniqueRandomizer(0,3);
			}
			CosplayInfo.cosplaycharacterchoice = (CosplayCharacter)CharacterChooser.GetValue();
			SHowingTyrantIncentivisor = false; // if this ever happens it should only be done in this set up.

		}	

		private static void CreateRandomizers()
		{
			// Only JouRandomizer is checked, because all four are created together in this block.
			if (JouRandomizer == null)
			{
				// Each switch below ends in a default arm, so a value past the listed cases still
				// yields that character's last line.
				JouRandomizer = new UniqueRandomizer(0, 5);
				TyrantRandomizer = new UniqueRandomizer(0, 4);
				ElfRandomizer = new UniqueRandomizer(0, 7);
				ChefRandomizer = new UniqueRandomizer(0, 7);

			}
		}

		/// <summary>
		/// When true, the tyrant speaks from the Canibalize line set, and CosplayUIManager builds,
		/// updates and draws the quest controller.
		/// </summary>
		internal static bool SHowingTyrantIncentivisor;

		public CosplayInfo()
		{

		}


		/// <summary>
		/// This holds the enum's zero value until SetCosplayGuy first runs.
		/// </summary>
		internal static CosplayCharacter cosplaycharacterchoice=default(CosplayCharacter);
		internal static string GetRandomStringForCosPlayInetrior()
		{
			// "Hi!" is returned unchanged when the current character matches no case.
			string tutorialstring = "Hi!";

			CreateRandomizers();

			switch (cosplaycharacterchoice)
			{
				case CosplayCharacter.Tyrant:
					// The value is drawn before the flag is read, so both tyrant line sets share
					// one randomizer sequence.
					int randomvalue = TyrantRandomizer.GetValue();
					if (SHowingTyrantIncentivisor)
					{
						switch (randomvalue)
						{
							case 0: tutorialstring = TransitionalText.CosDialogueTyrantCanibalize01; break;
							case 1: tutorialstring = TransitionalText.CosDialogueTyrantCanibalize02; break;
							case 2: tutorialstring = TransitionalText.CosDialogueTyrantCanibalize03; break;
							case 3: tutorialstring = TransitionalText.CosDialogueTyrantCanibalize04; break;
						   default: tutorialstring = TransitionalText.CosDialogueTyrantCanibalize05; break;
						}
					}
					else
					{
						switch (randomvalue)
						{
							case 0: tutorialstring = TransitionalText.CosDialogueTyrant01; break;
							case 1: tutorialstring = TransitionalText.CosDialogueTyrant02; break;
							case 2: tutorialstring = TransitionalText.CosDialogueTyrant03; break;
							case 3: tutorialstring = TransitionalText.CosDialogueTyrant04; break;
							default: tutorialstring = TransitionalText.CosDialogueTyrant05; break;
						}
					}
					break;
				case CosplayCharacter.MasterChef:
					randomvalue = ChefRandomizer.GetValue();
					switch (randomvalue)
					{
						case 0: tutorialstring = TransitionalText.CosDialogueChef01; break;
						case 1: tutorialstring = TransitionalText.CosDialogueChef02; break;
						case 2: tutorialstring = TransitionalText.CosDialogueChef03; break;
						case 3: tutorialstring = TransitionalText.CosDialogueChef04; break;
						case 4: tutorialstring = TransitionalText.CosDialogueChef05; break;
						case 5: tutorialstring = TransitionalText.CosDialogueChef06; break;
						case 6: tutorialstring = TransitionalText.CosDialogueChef07; break;
						default: tutorialstring = TransitionalText.CosDialogueChef08; break;
					}
					break;
				case CosplayCharacter.Adventure:
					randomvalue = JouRandomizer.GetValue();
					switch (randomvalue)
					{
						case 0: tutorialstring = TransitionalText.CosDialogueJourn01; break;
						case 1: tutorialstring = TransitionalText.CosDialogueJourn02; break;
						case 2: tutorialstring = TransitionalText.CosDialogueJourn03; break;
						case 3: tutorialstring = TransitionalText.CosDialogueJourn04; break;
						case 4: tutorialstring = TransitionalText.CosDialogueJourn05; break;
						default: tutorialstring = TransitionalText.CosDialogueJourn06; break;
					}
					break;
				case CosplayCharacter.Link:
					randomvalue = ElfRandomizer.GetValue();
					switch (randomvalue)
					{
						case 0: tutorialstring = TransitionalText.CosDialogueLinc01; break;
						case 1: tutorialstring = TransitionalText.CosDialogueLinc02; break;
						case 2: tutorialstring = TransitionalText.CosDialogueLinc03; break;
						case 3: tutorialstring = TransitionalText.CosDialogueLinc04; break;
						case 4: tutorialstring = TransitionalText.CosDialogueLinc05; break;
						case 5: tutorialstring = TransitionalText.CosDialogueLinc06; break;
						case 6: tutorialstring = TransitionalText.CosDialogueLinc07; break;
						default: tutorialstring = TransitionalText.CosDialogueLinc08; break;
					}
					break;
			}

			return tutorialstring;




		}

	}
}
