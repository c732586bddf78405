/*
 * Reads the keyboard on each call and applies developer shortcuts. They raise player counters,
 * attack values, XP and levels, force menu screens, award items or coins and raise a simulated
 * service error overlay. Keys that act once per press use a static CanBePressed flag, which is
 * cleared when the key acts and set again once the key is seen up. Keys without such a flag act on
 * every call while held. B, L, P and X each drive two separate blocks.
 */
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Graphics;


namespace PrilaTro
{
	public static class DebugFunctions
	{

        static void SetUpPlayerFromCloudSave(Player localplayer)
        {
        }

   
		static bool KeyLCanBePressed = false;
		static bool KeyFCanBePressed = false;

		static bool KeyGCanBePressed = false;
		static bool KeyICanBePressed = false;

		static bool KeySCanBePressed = true;
		static bool KeyMCanBePressed = true;
		static bool KeyDCanBePressed = true;
		static bool KeyXCanBePressed = true;
		static bool KeyBCanBePressed = true;
static bool CanPressShortCutKey1 = true;
		static bool CanPressShortCutKey2 = true;
		static bool CanPressShortCutKey3 = true;
		static bool CanPressShortCutKey4 = true;
		static bool CanPressShortCutKey5 = true;

		internal static void CheckDebugInput(Game1 Game1Instance, Player localplayer, int SelectedLocalPlayerID, SpriteFont GameFont)
		{			
			KeyboardState aKeyboardState = Keyboard.GetState ();

			// The B flag is never cleared, so this adds one on every call while B is held.
			if (aKeyboardState.IsKeyDown (Keys.B) && KeyBCanBePressed) {
				Player.NumberOfBuildingPiecesStored++;
			}

            if (aKeyboardState.IsKeyDown(Keys.Q))
            {
                SetUpPlayerFromCloudSave(localplayer);
            }



			// Toggles Game1.SpeedUpAvctive once per press, so holding S does not flip it back and
			// forth.
			if (aKeyboardState.IsKeyDown (Keys.S) && KeySCanBePressed) {
				KeySCanBePressed = false;
				Game1.SpeedUpAvctive = !Game1.SpeedUpAvctive;
			} else if (KeySCanBePressed == false && aKeyboardState.IsKeyDown (Keys.S) == false) {
				KeySCanBePressed = true;
			}

			if (aKeyboardState.IsKeyDown(Keys.U))
			{
				Player.UncutDiceCount ++;
			}

			// Sets the forced menu mode once per press; the flag re-arms as soon as the key is up.
			if (aKeyboardState.IsKeyDown(Keys.D1) && CanPressShortCutKey1)
			{
				Game1.forcemenustatetoThis = CustomizationMode.ForceToMapView;
				CanPressShortCutKey1 = false;
			}
			else if (aKeyboardState.IsKeyDown(Keys.D1) == false)
			{
				CanPressShortCutKey1 = true;
			}

			if (aKeyboardState.IsKeyDown(Keys.D2) && CanPressShortCutKey2)
			{
				Game1.forcemenustatetoThis = CustomizationMode.ForceToLevelSelect;
				CanPressShortCutKey2 = false;
			}
			else if (aKeyboardState.IsKeyDown(Keys.D2) == false)
			{
				CanPressShortCutKey2 = true;
			}

			if (aKeyboardState.IsKeyDown(Keys.D3) && CanPressShortCutKey3)
			{
				Game1.forcemenustatetoThis = CustomizationMode.ForceToHeroDiceSelect;
				CanPressShortCutKey3 = false;
			}
			else if (aKeyboardState.IsKeyDown(Keys.D3) == false)
			{
				CanPressShortCutKey3 = true;
			}


			if (KeyFCanBePressed && aKeyboardState.IsKeyDown (Keys.F)) {
				KeyFCanBePressed = false; 
				Game1Instance.CurrentAttackValue += 5;
			}
			if (KeyGCanBePressed && aKeyboardState.IsKeyDown (Keys.G)) {
				KeyGCanBePressed = false; 
				Game1Instance.CurrentAttackValue += 100;
			}
			
			if (aKeyboardState.IsKeyUp (Keys.F) && KeyFCanBePressed == false) {
				KeyFCanBePressed = true; 	
			}

			if (aKeyboardState.IsKeyUp (Keys.G) && KeyGCanBePressed == false) {
				KeyGCanBePressed = true; 	
			}

			if (KeyICanBePressed && aKeyboardState.IsKeyDown (Keys.I)) {
				KeyICanBePressed = false; 
				Game1.iapoverlay.ActivateIAP (localplayer,true, GameFont);	//just activate for testing
			}

			if (aKeyboardState.IsKeyUp (Keys.I) && KeyICanBePressed == false) {
				KeyICanBePressed = true; 	
			}

			// Only in the Game state, and on every call while X is held: adds 10 XP to the
			// selected hero and 2000 to each pet whose party slot index is above -1.
			if (Game1.gamestate == GameState.Game && aKeyboardState.IsKeyDown(Keys.X))
			{
				localplayer.heroes[SelectedLocalPlayerID].battledata.NewXPEarnedThisRound += 10;

				//temp level ups for pets.
				for (int i = 0;i<localplayer.heroes[SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters.Length;i++)
				{
					if (localplayer.heroes[SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters[i] > -1) {
						                                localplayer.heroes[SelectedLocalPlayerID].PetMonsters [localplayer.heroes[SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.battledata.NewXPEarnedThisRound += 2000;
					}
				}
			}

			// Levels up the selected hero, or the selected pet when pets are being customized and
			// one is selected (ID not -1). Each level also raises max health by 25.
			if (KeyLCanBePressed && aKeyboardState.IsKeyDown (Keys.L)) {
			KeyLCanBePressed = false; 
			if (Game1.HeroSelectedForCustomizationRatherThanMonster == true) {
					localplayer.heroes [SelectedLocalPlayerID].battledata.CurrentXPLevel++;
					localplayer.heroes [SelectedLocalPlayerID].battledata.MaxHealth += 25;
				} else {
					if (CharacterSelect.SelectedPetMonsterControllerID != -1) {
						localplayer.heroes [SelectedLocalPlayerID].PetMonsters [CharacterSelect.SelectedPetMonsterControllerID].petmonster.battledata.CurrentXPLevel++;
						localplayer.heroes [SelectedLocalPlayerID].PetMonsters [CharacterSelect.SelectedPetMonsterControllerID].petmonster.battledata.MaxHealth += 25;
					}
				}
			}		
			if (aKeyboardState.IsKeyUp (Keys.L) && KeyLCanBePressed == false) {
				KeyLCanBePressed = true; 	
			}

			// Awards one randomly chosen dice shard per press.
			if (aKeyboardState.IsKeyDown (Keys.D) && KeyDCanBePressed) {
				KeyDCanBePressed = false;
				DiceShardType itemtoaward = GameBalancing_DiceShardDrop.GetRandomDiceShard(false,100);
				localplayer.DiceShardInventory.AddByDiceShardType(itemtoaward, 1);
			} else if (KeyDCanBePressed == false && aKeyboardState.IsKeyUp (Keys.D)) {
				KeyDCanBePressed = true;
			}
			if (aKeyboardState.IsKeyDown (Keys.B)) {
				Player.MonstersCaught_AllTimeCount+= 10;
			}

			if (aKeyboardState.IsKeyDown (Keys.V)) {
				Player.UniqueMonstersCaught += 10;
			}
			if (aKeyboardState.IsKeyDown (Keys.X)) {
				localplayer.Stat_TotalDiceRolled += 25;
			}
			if (aKeyboardState.IsKeyDown (Keys.Z)) {
				Player.LevelsPlayed+= 1;
			}
			// Sets the level-unlock override on every call while L is held, as long as the player
			// has at least one entry in CurentlyAvailableLevels.
			if (aKeyboardState.IsKeyDown (Keys.L) && localplayer != null) {
				for (int i = 0; i < localplayer.CurentlyAvailableLevels.Length; i++) {
					LevelUnlockingCalculator.DebugOverrideLevelUnlocks = true;
				}
			}
			// Skipped while either internet error overlay is showing, so holding E picks one error
			// and does not reroll it until that overlay changes.
			if (aKeyboardState.IsKeyDown(Keys.E) && (Game1.overlaymode != OverlayMode.InernetError_TryAgain && Game1.overlaymode != OverlayMode.IternetError_TryAgainLaterSetUp))
			{
				// Next(0,5) returns 0 to 4, one value for each error name below.
				int randerrorChoice = Game1.Rnd.Next(0,5);
				
				if (randerrorChoice == 0)
				{
					Game1.AmazonErrorString = "ProvisionedThroughputExceededException";
				}
				else if (randerrorChoice == 1)
				{
					Game1.AmazonErrorString = "ResourceNotFoundException";
				}
				else if (randerrorChoice == 2)
				{
					Game1.AmazonErrorString = "InternalFailure";
				}
				else if (randerrorChoice == 3)
				{
					Game1.AmazonErrorString = "InternalServerError";
				}
				else if (randerrorChoice == 4)
				{
					Game1.AmazonErrorString = "ServiceUnavailableException";
				}

				Game1.overlaymode = OverlayMode.IternetError_TryAgainLaterSetUp;
			}

			// Adds 10 coins on every call while C is held.
			if (aKeyboardState.IsKeyDown(Keys.C) && localplayer != null)
			{
				localplayer.AddOrRemoveCoins(10);
			}

			if (aKeyboardState.IsKeyDown(Keys.W) && localplayer != null)
			{
			}

			if (aKeyboardState.IsKeyDown(Keys.P))
			{
				Game1Instance.CurrentPoisonAttackValue += 100;
			}

			// Also on P, on every call while it is held: pins the quest count at 99 and resets the
			// quest rank-up count to 0.
			if (aKeyboardState.IsKeyDown(Keys.P))
			{
				Player.NumberOfQuestsCompleted = 99;
				Player.RankedUpThisManyTimesInQuests = 0;
			}

			// Adds 1000 attack once per press.
			if (aKeyboardState.IsKeyDown (Keys.M) && KeyMCanBePressed) {
				KeyMCanBePressed = false;
				Game1Instance.CurrentAttackValue += 1000;
			} else if (KeyMCanBePressed == false && aKeyboardState.IsKeyDown (Keys.M) == false) {
				KeyMCanBePressed = true;
			}

		}
	}
}
