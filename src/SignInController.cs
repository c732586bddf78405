/*
 * Drives a sign-in screen for two account services, Sollenex and Game Centre, and recomputes
 * frozen and trophy dice for the player and an opponent from stored dice data and server time.
 * SetUpSignInCentre must run each time the screen opens: it creates the tutorial box, derives
 * initStatus from the sign-in flags, and picks the opening message and button sizes.
 * UpdateSignInCentre and DrawSignInCentre then run each frame. The SignIn, SignOut and close
 * events change initStatus and start scale, colour and alpha lerps. The primary, secondary and
 * original ID and name strings all start as "NULL" and are read by IsAccountCorrect and the switch
 * methods.
 */
using System;
using System.Collections.Generic;
using PrilaTro.Database;

namespace PrilaTro
{
	class SignInController
	{
		public bool IsSwitchedAccount;

		/// <summary>
		/// Shared instance. SetUpSignInCentre reads the sign-in flags through it rather than
		/// through this, so a call on any other instance still stores this instance's flags in
		/// Player.
		/// </summary>
		public static SignInController mInstance = new SignInController();

		/// <summary>
		/// Dice record used by the player reconcile methods. SetUpDataFromPlayerDataDice can seed
		/// its PrivateDice and TrophyDice and can raise TrophyDice.
		/// </summary>
		internal static PlayerDataClient.MultiPlayerDiceStruct PlayerDiceData;

		/// <summary>
		/// True when the screen was opened from options. In that case sign-in events and back
		/// return to the options menu, and ExitSignInPage clears the flag.
		/// </summary>
		public bool mIsOptionMenu = false;

		/// <summary>
		/// Read only when mIsOptionMenu is true. It chooses the leaderboard text instead of the
		/// cloud-save text.
		/// </summary>
		public bool mIsLeaderboardPage = false;

		public bool mKongCloseWindow = false;

		private TutorialBox tutorialbox = null;

		private int isSelected = 0;

		private int initStatus = 0;

		private Microsoft.Xna.Framework.Graphics.SpriteFont CopyGameFont;

		/// <summary>
		/// Set when the Sollenex button is tapped. While it is true, UpdateSignInCentre waits for
		/// the service and does not hit-test the buttons.
		/// </summary>
		private bool mIsSollenexMode = false;

		private bool mIsGameCentreMode = false;

		public bool mIsSignInToGameCentre = false;

		public bool mIsSignInToSollenex = false;

		private float mSollenexReadyTimer = 0.0f;

		private float mGameTimer = 0.0f;
		public Player localplayer;

		/// <summary>
		/// Rebuilds the player's frozen dice, hours since the last battle and trophy dice from
		/// PlayerDiceData and ServerDateTime, then writes the trophy count back to Player.
		/// </summary>
		internal static void SetUpDataFromPlayerDataDice()
		{
			// Seeds an empty record from the player's count. For example, TrophyDiceCount 12 with
			// PrivateDice 0 sets both PrivateDice and TrophyDice to 12. A record with nonzero
			// PrivateDice is left as it is.
			if (Player.TrophyDiceCount != 0 && PlayerDiceData.PrivateDice == 0)
			{
				PlayerDiceData.PrivateDice = Player.TrophyDiceCount;
				PlayerDiceData.TrophyDice = Player.TrophyDiceCount;
			}
			float t;
			bool flag;
			// On return, t holds the elapsed time, later stored as whole hours.
			// PlayerNewFrozenDice holds a count that the valid branch subtracts from FrozenDice,
			// and flag reports whether the record was rejected.
			GameBalancing_PVPDiceVallidator.GetDefrostedDice(PlayerDiceData.PrivateDice, PlayerDiceData.TrophyDice, PlayerDiceData.TimeStamp, ServerDateTime.ServerDataTime, out t, out PVP_GameManager.PlayerNewFrozenDice, out flag);
			// A rejected record keeps its FrozenDice, floored at 0, and reports zero hours.
			// TrophyDice is not raised in this branch.
			if (flag)
			{
				PVP_GameManager.PlayerHoursSinceLastBattle = 0;
				PVP_GameManager.PlayerNewFrozenDice = Math.Max(0, PlayerDiceData.FrozenDice);
				PVP_GameManager.PlayerDiceDataIsInvalid = true;
			}
			else
			{
				// Example: FrozenDice 10 and a returned count of 4 leave 6 frozen dice. A
				// TrophyDice value of 5 is then raised to 6, so trophy dice never fall below
				// frozen dice here.
				PVP_GameManager.PlayerNewFrozenDice = PlayerDiceData.FrozenDice - PVP_GameManager.PlayerNewFrozenDice;
				PVP_GameManager.PlayerDiceDataIsInvalid = false;
				PVP_GameManager.PlayerHoursSinceLastBattle = (int)t;
				if (PlayerDiceData.TrophyDice < PVP_GameManager.PlayerNewFrozenDice)
				{
					PlayerDiceData.TrophyDice = PVP_GameManager.PlayerNewFrozenDice;
				}
			}
			// Only a positive count is staged for upload. Zero or a negative count leaves
			// g_trophyDiceToUpload as it was.
			Player.TrophyDiceCount = PlayerDiceData.TrophyDice;
			if (Player.TrophyDiceCount > 0)
			{
				Game1.g_trophyDiceToUpload = Player.TrophyDiceCount;
			}
		}

		internal static void RestPlayerDataDiceAndUpload()
		{
			// Only raises the frozen count, never lowers it. For example, a baseline of 8 and a
			// current value of 5 give 8, while a current value of 9 stays 9.
			PVP_GameManager.PlayerNewFrozenDice = Math.Max(GameBalancing_PVPDiceVallidator.GetFrozenDiceBaseLineValue(PlayerDiceData.TrophyDice), PVP_GameManager.PlayerNewFrozenDice);
		}

		/// <summary>
		/// Works like the player version, with two differences: there is no seeding from a local
		/// count, and the results go to the PVP_GameManager opponent fields.
		/// </summary>
		internal static void SetUpDataFromOpponentDataDice()
		{
			float t;
			bool flag;
			GameBalancing_PVPDiceVallidator.GetDefrostedDice(PVP_GameManager.OpponentDataDice.PrivateDice, PVP_GameManager.OpponentDataDice.TrophyDice, PVP_GameManager.OpponentDataDice.TimeStamp, ServerDateTime.ServerDataTime, out t, out PVP_GameManager.OpponentNewFrozenDice, out flag);
			// On a rejected record OpponentNewTrophyDice is not written, so it keeps whatever
			// value it held before.
			if (flag)
			{
				PVP_GameManager.OpponentHoursSinceBattle = 0;
				PVP_GameManager.OpponentNewFrozenDice = Math.Max(0, PVP_GameManager.OpponentDataDice.FrozenDice);
				PVP_GameManager.OpponentDIceDataIsInvalid = true;
			}
			else
			{
				PVP_GameManager.OpponentNewFrozenDice = PVP_GameManager.OpponentDataDice.FrozenDice - PVP_GameManager.OpponentNewFrozenDice;
				PVP_GameManager.OpponentDIceDataIsInvalid = false;
				PVP_GameManager.OpponentHoursSinceLastBattle = (int)t;
				if (PVP_GameManager.OpponentDataDice.TrophyDice < PVP_GameManager.OpponentNewFrozenDice)
				{
					PVP_GameManager.OpponentDataDice.TrophyDice = PVP_GameManager.OpponentNewFrozenDice;
				}
				// Set only on the valid path, after TrophyDice has been raised to at least the new
				// frozen count.
				PVP_GameManager.OpponentNewTrophyDice = PVP_GameManager.OpponentDataDice.TrophyDice;
			}
		}

		DiceSmasherCancelButton cancelButton = new DiceSmasherCancelButton();

        private MonsterHunter_CharacterPortraitManager characterportraitmanager = new MonsterHunter_CharacterPortraitManager();

		public string api_key = "YOUR_SOLLENEX_API_KEY";
		public string game_auth_token = string.Empty;
		public System.Collections.Generic.List<string> user_item_ids = new System.Collections.Generic.List<string>();

		/// <summary>
		/// The string "NULL" marks an unset value. IsAccountCorrect and SetUpSignInCentre compare
		/// against this exact text, not against a null reference.
		/// </summary>
		private string mSecondaryPlayerID = "NULL"; 
		private string mSecondaryDisplayName = "NULL";

		private string mPlayerID = "NULL";
		private string mDisplayName = "NULL";

		private string mSignInType = "NULL";

		/// <summary>
		/// The recorded identities. IsAccountCorrect accepts the current ID or name if it equals
		/// either the primary or the secondary entry here.
		/// </summary>
		private string mOriID = "NULL";
		private string mOriSecondaryID = "NULL";

		private string mOriDisName = "NULL";
		private string mOriSecondaryDisName = "NULL";

		private KongButton kongbutton = new KongButton();
		private GameCentreButton gamebutton = new GameCentreButton();

		/// <summary>
		/// Lerp targets and durations. A signed-in button moves toward the upper value and a
		/// signed-out button toward the lower value, over the matching Time value.
		/// </summary>
		private float alphaTime = 1.0f;
		private float alphaUpperTarget = 1.0f;
		private float alphaLowerTarget = 1.0f;

		private float colorTime = 1.0f;
		private float colorUpperTarget = 1.0f;
		private float colorLowerTarget = 0.3f;

		private float scaleTime = 1.0f;
		/// <summary>
		/// Button scale for a signed-in service versus one that is not. When both services are
		/// signed in, SetUpSignInCentre uses 5.0, which lies between the two.
		/// </summary>
		private float scaleUpperTarget = 5.3f;
		private float scaleLowerTarget = 4.7f;

		/// <summary>
		/// Resting positions. They equal the vLocation values SetUpSignInCentre gives the buttons,
		/// and the slide-in lerps end at these points.
		/// </summary>
		private Microsoft.Xna.Framework.Vector2 posKong = new Microsoft.Xna.Framework.Vector2(80.0f, 100.0f);
		private Microsoft.Xna.Framework.Vector2 posGame = new Microsoft.Xna.Framework.Vector2(80.0f, 220.0f);
		private Microsoft.Xna.Framework.Vector2 posText = new Microsoft.Xna.Framework.Vector2(350.0f, 120.0f);
		/// <summary>
		/// Passed together with posText and scale to every SetUpTutorial call in this class, so all
		/// messages share the same box settings.
		/// </summary>
		private string length = "HHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHH";
		private float scale = 3.0f;

		private LerpHandler_Float lerp_scale = new LerpHandler_Float();
		private LerpHandler_Float lerp_color = new LerpHandler_Float();
		private LerpHandler_Float lerp_alpha = new LerpHandler_Float();

		/// <summary>
		/// The constructor ranges match the message methods. SignedInToKongMessage and
		/// SignedInToGameCentreMessage branch on 0 and anything else, and SignedInToBothMessage has
		/// one branch for each value from 0 to 6.
		/// </summary>
		private UniqueRandomizer randomizerKong = new UniqueRandomizer(0, 1);
		private UniqueRandomizer randomizerGame = new UniqueRandomizer(0, 1);
		private UniqueRandomizer randomizerGameKong = new UniqueRandomizer(0, 6);

		private ShopLerper lerp_text = new ShopLerper();
		private Lerp_OffsetManager lerp_game = new Lerp_OffsetManager();
		private Lerp_OffsetManager lerp_kong = new Lerp_OffsetManager();

		public void SetOriPlayerID(string id)
		{
			mOriID = id;
		}

		public void SetOriSecondaryPlayerID(string id)
		{
			mOriSecondaryID = id;
		}

		public void SetOriDisplayName(string alias)
		{
			mOriDisName = alias;
		}

		public void SetOriSecondaryDisplayName(string alias)
		{
			mOriSecondaryDisName = alias;
		}

		public void SetPlayerID(string id)
		{
			mPlayerID = id;
		}

		public void SetSecondaryPlayerID(string id)
		{
			mSecondaryPlayerID = id;
		}

		public void SetDisplayName(string alias)
		{
			mDisplayName = alias;
		}

		public void SetSecondaryDisplayName(string alias)
		{
			mSecondaryDisplayName = alias;
		}

		/// <summary>
		/// Both the ID and the name must pass. Each one passes if it equals the original primary or
		/// secondary value, or if the original is still "NULL". Example: with mOriID "NULL", any ID
		/// passes, but a name equal to neither mOriDisName nor mOriSecondaryDisName still fails
		/// while mOriDisName is set.
		/// </summary>
		public bool IsAccountCorrect()
		{
			bool _flag1 = false, _flag2 = false;

			if (mPlayerID == mOriID ||
				mPlayerID == mOriSecondaryID ||
				mOriID == "NULL")
			{
				_flag1 = true;
			}

			if (mDisplayName == mOriDisName ||
				mDisplayName == mOriSecondaryDisName ||
				mOriDisName == "NULL")
			{
				_flag2 = true;
			}

			return _flag1 && _flag2;
		}

		public string GetPlayerID()
		{
			return mPlayerID;
		}
		public string GetDisplayName()
		{
			return mDisplayName;
		}

		public void LoadSignInType(string _type)
		{
			mSignInType = _type;

			if (_type == "GameCentre")
			{
			}
			else if (Player.IsLoggedInToGameCenterAndSollenex)
			{
			}

			if (_type != "NULL")
			{
			}
		}

		public void LoadPlayerID(string _playerID)
		{
			SetPlayerID(_playerID);
		}

		public void LoadDisplayName(string _name)
		{
			SetDisplayName(_name);
		}


		public void LoadSecondaryID(string _playerID)
		{
			SetSecondaryPlayerID(_playerID);
		}

		public void LoadSecondaryDisplayName(string _name)
		{
			SetSecondaryDisplayName(_name);
		}

		public string GetSecondaryID()
		{
			return mSecondaryPlayerID;
		}

		public string GetSecondaryDisplayName()
		{
			return mSecondaryDisplayName;
		}

		public void SetSignInType(string _type, bool noSave = false)
		{
			mSignInType = _type;
		}

		public string GetSignInType()
		{
			return mSignInType;
		}

		#region Setup Sign In
		/// <summary>
		/// Resets the screen each time it opens. initStatus is 0 for none, 1 for Sollenex, 2 for
		/// Game Centre and 3 for both. These values must match the initSignInCenter casts used
		/// below.
		/// </summary>
		public void SetUpSignInCentre(Microsoft.Xna.Framework.Graphics.SpriteFont GameFont, Hero hero, Player _localPlayer)
		{
			cancelButton.SetUpBackButton(_localPlayer);

			mIsGameCentreMode = false;
			mIsSollenexMode = false;
			// The Game Centre flag is cleared here, so initStatus can only be 0 or 1 on entry. The
			// Sollenex flag is not cleared and keeps its earlier value.
			mIsSignInToGameCentre = false;

			isSelected = 0;

			mGameTimer = 0.0f;
			mSollenexReadyTimer = 0.0f;

			CopyGameFont = GameFont;

			kongbutton.vLocation = new Microsoft.Xna.Framework.Vector2(80.0f, 100.0f);
			gamebutton.vLocation = new Microsoft.Xna.Framework.Vector2(80.0f, 220.0f);

			lerp_text.SetUp();

			// Each button starts one reference-screen width off the left edge, at its own row
			// height, and slides to posKong or posGame at speed 2.
			lerp_kong.SetUpCustomLerp(new Microsoft.Xna.Framework.Vector2(-Game1.ReferenceScreenRes.X, 100.0f), posKong);
			lerp_kong.SetLerpSpeed(2.0f);

			lerp_game.SetUpCustomLerp(new Microsoft.Xna.Framework.Vector2(-Game1.ReferenceScreenRes.X, 220.0f), posGame);
			lerp_game.SetLerpSpeed(2.0f);

			characterportraitmanager.SetUpMonsterHunterPortraits(hero, false, 620.0f);
			characterportraitmanager.SetUpSollenexPortraits();

			// Sollenex counts as signed in only with a nonzero user ID and a recorded sign-in
			// type. Either one alone is not enough.
			if (SollenexApple.mInstance.GetUserID() != 0)
			{
				if (mSignInType != "NULL")
				{
					mIsSignInToSollenex = true;
				}
			}

			// Because the Game Centre flag was cleared above, on this instance only NONE or
			// SOLLENEX_ONLY can result here.
			if (mIsSignInToSollenex && mIsSignInToGameCentre)
			{
				initStatus = 3;
			}
			else if (mIsSignInToSollenex)
			{
				initStatus = 1;
			}
			else if (mIsSignInToGameCentre)
			{
				initStatus = 2;
			}
			else
			{
				initStatus = 0;
			}

			// When this is mInstance, the Game Centre flag was just cleared, so the value stored
			// here is false.
			Player.IsLoggedInToGameCenterAndSollenex = mInstance.mIsSignInToGameCentre && mInstance.mIsSignInToSollenex;

			tutorialbox = new TutorialBox();
			if (initStatus == (int)initSignInCenter.NONE)
			{
				tutorialbox.SetUpTutorial(AllGameText.NetworkGuy_SignInToGameCentre, CopyGameFont, ActiveTutorialMode.None, true, posText, length, scale, false);
				tutorialbox.paragraph.ff_frame.SetForSpeech();

				// The scales show the status: upper for a signed-in service and lower for one that
				// is not.
				gamebutton.scale = scaleLowerTarget;
				kongbutton.scale = scaleLowerTarget;
			}
			else if (initStatus == (int)initSignInCenter.SOLLENEX_ONLY)
			{
				SignedInToKongMessage();

				gamebutton.scale = scaleLowerTarget;
				kongbutton.scale = scaleUpperTarget;
			}
			else if (initStatus == (int)initSignInCenter.GAME_CENTRE_ONLY)
			{
				SignedInToGameCentreMessage();

				gamebutton.scale = scaleUpperTarget;
				kongbutton.scale = scaleLowerTarget;
			}
			else if (initStatus == (int)initSignInCenter.BOTH)
			{
				SignedInToBothMessage();

				gamebutton.scale = 5.0f;
				kongbutton.scale = 5.0f;
			}

			// Entry from options replaces the status text chosen above. The button scales keep the
			// values set for the status.
			if (mIsOptionMenu)
			{
				if (mIsLeaderboardPage)
				{
					tutorialbox.SetUpTutorial(AllGameText.LeaderBoardLoginGameCentre, CopyGameFont, ActiveTutorialMode.None, true, posText, length, scale, false);
				}
				else
				{
					tutorialbox.SetUpTutorial(AllGameText.CloudSave_One, CopyGameFont, ActiveTutorialMode.None, true, posText, length, scale, false);
					tutorialbox.paragraph.ff_frame.SetForSpeech();
				}
			}
		}
		#endregion

		/// <summary>
		/// Called every frame by both update methods. In any signed-in status it sets fixed alphas
		/// again, so an alpha written elsewhere, such as by resetButtonAlphas, lasts at most one
		/// frame.
		/// </summary>
		public void setButtonAlphaValues(float DeltaTime)
		{
			alphaLowerTarget = 0.4f;
			alphaUpperTarget = 1.0f;

			if (initStatus == (int)initSignInCenter.NONE)
			{
				// With nothing signed in, both buttons get the same AlphaCycle settings and a
				// colour update each frame instead of a fixed alpha.
				kongbutton.AlphaCycle(0.5f, 1.0f, 0.4f);
				gamebutton.AlphaCycle(0.5f, 1.0f, 0.4f);

				kongbutton.UpdateColours(DeltaTime);
				gamebutton.UpdateColours(DeltaTime);
			}
			else if (initStatus == (int)initSignInCenter.SOLLENEX_ONLY)
			{
				gamebutton.fAlpha = alphaLowerTarget;
				kongbutton.fAlpha = alphaUpperTarget;
			}
			else if (initStatus == (int)initSignInCenter.GAME_CENTRE_ONLY)
			{
				gamebutton.fAlpha = alphaUpperTarget;
				kongbutton.fAlpha = alphaLowerTarget;
			}
			else if (initStatus == (int)initSignInCenter.BOTH)
			{
				gamebutton.fAlpha = alphaUpperTarget;
				kongbutton.fAlpha = alphaUpperTarget;
			}
		}

		public void resetButtonAlphas()
		{
			// In status NONE this value stays until the next AlphaCycle. In other statuses
			// setButtonAlphaValues replaces it on the next frame.
			kongbutton.fAlpha = 0.4f;
			gamebutton.fAlpha = 0.4f;
		}

		#region Tutorial Box
		/// <summary>
		/// Per-frame update used while only the text box is shown. Back handling and the text and
		/// portrait updates match UpdateSignInCentre, but no lerps advance and no buttons are
		/// hit-tested. localplayer must be assigned first, because it is read without a null check.
		/// </summary>
		public void UpdateTutorialBox(float DeltaTime, Microsoft.Xna.Framework.Vector2[] MultiTouchTapArray)
		{
			setButtonAlphaValues(DeltaTime);

            bool _press = false;

            _press = cancelButton.UpdateBackButton(MultiTouchTapArray, DeltaTime);

            // A hardware back press replaces the touch result with whether the cancel button may
            // be pressed.
            if (localplayer.playerinput.BackbuttonPressed)
            {
                _press = TestButton.canPressBackButton(cancelButton);
            }

            if (_press)
            {
                Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroCancel);
                // The flag is cleared so the same press is not handled again on the next frame.
                localplayer.playerinput.BackbuttonPressed = false;

                ExitSignInPage();
            }

			// This still runs in the frame ExitSignInPage was called, after the box has been
			// deactivated.
			tutorialbox.UpdateTutorialBox(DeltaTime);
			tutorialbox.CheckForTapToSkipText(MultiTouchTapArray, true, Game1.g_self.localplayer);
			characterportraitmanager.UpdateMonsterHunterPortraits(DeltaTime);
		}

		public void DrawTutorialBox(Microsoft.Xna.Framework.Graphics.SpriteFont GameFont, Microsoft.Xna.Framework.Graphics.SpriteBatch pointspritebatch, Microsoft.Xna.Framework.Graphics.Texture2D HUDSheet, Microsoft.Xna.Framework.Graphics.Texture2D SpriteSheet, Microsoft.Xna.Framework.Vector2 Offset)
		{
			// The box is drawn at lerp_text's offset, and Offset applies only to the portraits.
			// lerp_text advances only in UpdateSignInCentre, so under UpdateTutorialBox the box
			// stays where it is.
			tutorialbox.DrawTutorialBox(GameFont, pointspritebatch, HUDSheet, new Microsoft.Xna.Framework.Vector2(lerp_text.lerpoffsetmanager.Offset.X, lerp_text.lerpoffsetmanager.Offset.Y));
			characterportraitmanager.DrawMonsterHunterPortrait(pointspritebatch, SpriteSheet, Offset);

			cancelButton.DrawBackButton(pointspritebatch, SpriteSheet, GameFont);
		}
		#endregion

		#region Update/Draw Functions

		/// <summary>
		/// Full per-frame update for the screen. It needs SetUpSignInCentre to have created
		/// tutorialbox and localplayer to be assigned, because both are used without null checks.
		/// </summary>
		public void UpdateSignInCentre(float DeltaTime, Microsoft.Xna.Framework.Vector2[] MultiTouchTapArray)
		{
            setButtonAlphaValues(DeltaTime);
            bool _press = false;

            _press = cancelButton.UpdateBackButton(MultiTouchTapArray, DeltaTime);

            if (localplayer.playerinput.BackbuttonPressed)
            {
                _press = TestButton.canPressBackButton(cancelButton);
            }

            if (_press)
            {
                Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroCancel);
                localplayer.playerinput.BackbuttonPressed = false;

                ExitSignInPage();
            }

			tutorialbox.UpdateTutorialBox(DeltaTime);
			tutorialbox.CheckForTapToSkipText(MultiTouchTapArray, true, Game1.g_self.localplayer);
			characterportraitmanager.UpdateMonsterHunterPortraits(DeltaTime);

			// The lerps advance before lerp_scale.Value is read below, so the selected button gets
			// this frame's value.
			lerp_text.Update(DeltaTime);
			lerp_kong.UpdateLerp(DeltaTime);
			lerp_game.UpdateLerp(DeltaTime);
			lerp_scale.UpdateLerpHandler(DeltaTime);
			lerp_color.UpdateLerpHandler(DeltaTime);
			lerp_alpha.UpdateLerpHandler(DeltaTime);

			// isSelected chooses which button follows the scale lerp: 1 for Sollenex, 2 for Game
			// Centre, 0 for neither.
			if(isSelected == 0)
			{

			}
			else if (isSelected == 1)
			{
				kongbutton.scale = lerp_scale.Value;
			}
			else if(isSelected == 2)
			{
				gamebutton.scale = lerp_scale.Value;
			}

			// After the Sollenex button is tapped, the window opens only once at least one
			// second has passed and the service reports ready. Until then the buttons ignore taps.
			if (mIsSollenexMode)
			{
				mSollenexReadyTimer += DeltaTime;

				if (mSollenexReadyTimer >= 1.0f)
				{
					if (SollenexApple.mInstance.GetReadyFlag())
					{
						SollenexApple.mInstance.OpenSollenexWindow();
						// The mode clears only once the window opens. mSollenexReadyTimer is reset
						// only in SetUpSignInCentre, so a later tap during the same visit waits
						// only for the ready flag.
						mIsSollenexMode = false;
					}
				}
			}
			else
			{
				// The Sollenex button is hit-tested at its lerped offset and the Game Centre
				// button at its fixed vLocation. Because of the else, a Sollenex hit in a frame
				// means the Game Centre button is not checked.
				if (kongbutton.CheckButtonSelected(MultiTouchTapArray, true, new Microsoft.Xna.Framework.Vector2(lerp_kong.Offset.X, lerp_kong.Offset.Y)))
				{
					mIsSollenexMode = true;
					WaitingMessage();
				}
				else if (gamebutton.CheckButtonSelected(MultiTouchTapArray, gamebutton.vLocation, true))
				{
				}
			}
		}

		public void DrawSignInCentre(Microsoft.Xna.Framework.Graphics.SpriteFont GameFont, Microsoft.Xna.Framework.Graphics.SpriteBatch pointspritebatch, Microsoft.Xna.Framework.Graphics.Texture2D HUDSheet, Microsoft.Xna.Framework.Graphics.Texture2D SpriteSheet, Microsoft.Xna.Framework.Vector2 Offset)
		{
			// The back button is drawn first here but last in DrawTutorialBox.
			cancelButton.DrawBackButton(pointspritebatch, SpriteSheet, GameFont);

			tutorialbox.DrawTutorialBox(GameFont, pointspritebatch, HUDSheet, new Microsoft.Xna.Framework.Vector2(lerp_text.lerpoffsetmanager.Offset.X, lerp_text.lerpoffsetmanager.Offset.Y));
			characterportraitmanager.DrawMonsterHunterPortrait(pointspritebatch, SpriteSheet, Offset);

			gamebutton.DrawGameCentreButton(pointspritebatch, HUDSheet, new Microsoft.Xna.Framework.Vector2(lerp_game.Offset.X, lerp_game.Offset.Y));
			kongbutton.DrawKongButton(pointspritebatch, HUDSheet, new Microsoft.Xna.Framework.Vector2(lerp_kong.Offset.X, lerp_kong.Offset.Y));
		}

		#endregion

		#region Sollenex/GameCentre Events

		/// <summary>
		/// Called when the Sollenex window closes. It restores the status message, or leaves the
		/// screen when opened from options. A nonzero user ID records Sollenex as the sign-in
		/// type.
		/// </summary>
		public void KongCloseEvent()
		{
			if (!mIsOptionMenu)
			{
				if (initStatus == (int)initSignInCenter.NONE)
				{
					SignedInToNoneMessage();
				}
				else if (initStatus == (int)initSignInCenter.SOLLENEX_ONLY)
				{
					SignedInToKongMessage();
				}
				else if (initStatus == (int)initSignInCenter.GAME_CENTRE_ONLY)
				{
					SignedInToGameCentreMessage();
				}
				else
				{
					SignedInToBothMessage();
				}
			}
			else
			{
				ExitSignInPage();
			}

			// This runs in both branches, so the sign-in type is also recorded when the screen was
			// just exited.
			if (SollenexApple.mInstance.GetUserID() != 0)
			{
				SetSignInType("Sollenex", false);
			}
		}

		/// <summary>
		/// The lerps start from the button's current values, so an animation interrupted partway
		/// continues smoothly. Game Centre only or both becomes both; otherwise the status becomes
		/// Sollenex only.
		/// </summary>
		public void SignInKong()
		{
			lerp_scale.SetLerp(true, scaleUpperTarget, kongbutton.scale, scaleTime);
			lerp_color.SetLerp(true, colorUpperTarget, kongbutton.fRed, colorTime);
			lerp_alpha.SetLerp(true, alphaUpperTarget, kongbutton.fAlpha, alphaTime);

			if (initStatus == (int)initSignInCenter.NONE ||
				initStatus == (int)initSignInCenter.SOLLENEX_ONLY)
			{
				initStatus = (int)initSignInCenter.SOLLENEX_ONLY;
			}
			else
			{
				initStatus = (int)initSignInCenter.BOTH;
			}

			mIsSignInToSollenex = true;

			// Makes UpdateSignInCentre copy lerp_scale into the Sollenex button's scale every
			// frame.
			isSelected = 1;
		}

		/// <summary>
		/// Only the Sollenex part of the status is removed. From none or Game Centre only the
		/// status stays the same.
		/// </summary>
		public void SignOutKong()
		{
			lerp_scale.SetLerp(true, scaleLowerTarget, kongbutton.scale, scaleTime);
			lerp_color.SetLerp(true, colorLowerTarget, kongbutton.fRed, colorTime);
			lerp_alpha.SetLerp(true, alphaLowerTarget, kongbutton.fAlpha, alphaTime);

			if (initStatus == (int)initSignInCenter.SOLLENEX_ONLY)
			{
				initStatus = (int)initSignInCenter.NONE;
			}
			else if (initStatus == (int)initSignInCenter.BOTH)
			{
				initStatus = (int)initSignInCenter.GAME_CENTRE_ONLY;
			}

			mIsSignInToSollenex = false;
			// isSelected stays 1 so that the shrinking scale lerp still reaches the Sollenex
			// button.
			isSelected = 1;

			resetButtonAlphas();
		}

		/// <summary>
		/// Does nothing until SetUpSignInCentre has created the box.
		/// </summary>
		public void KongUnavailableMessage()
		{
			if (tutorialbox != null)
			{
				tutorialbox.SetUpTutorial(AllGameText.SignInController_KongDown, CopyGameFont, ActiveTutorialMode.None, true, posText, length, scale, false);
				tutorialbox.paragraph.ff_frame.SetForSpeech();
			}
		}

		/// <summary>
		/// Any status other than Sollenex only becomes Game Centre only, including both.
		/// </summary>
		public void SignInGameCentre()
		{
			mIsSignInToGameCentre = true;

			if (initStatus == (int)initSignInCenter.SOLLENEX_ONLY)
			{
				initStatus = (int)initSignInCenter.BOTH;
			}
			else
			{
				initStatus = (int)initSignInCenter.GAME_CENTRE_ONLY;
			}

			// From options the screen exits right away, and no message or lerp is set.
			if (!mIsOptionMenu)
			{
				if (initStatus == (int)initSignInCenter.GAME_CENTRE_ONLY)
				{
					SignedInToGameCentreMessage();
				}
				else
				{
					SignedInToBothMessage();
				}

				// The lerps start from the Game Centre button's values, but lerp_scale is applied
				// only to the button isSelected names, and this method leaves isSelected
				// unchanged.
				lerp_scale.SetLerp(true, scaleUpperTarget, gamebutton.scale, scaleTime);
				lerp_color.SetLerp(true, colorUpperTarget, gamebutton.fRed, colorTime);
				lerp_alpha.SetLerp(true, alphaUpperTarget, gamebutton.fAlpha, alphaTime);
			}
			else
			{
				ExitSignInPage();
			}
		}

		public void SignOutGameCentre()
		{
			mIsSignInToGameCentre = false;

			// initStatus is not changed here. Only NONE and SOLLENEX_ONLY pick a new message, and
			// any other status keeps the current text.
			if (initStatus == (int)initSignInCenter.NONE)
			{
				SignedInToNoneMessage();
			}
			else if (initStatus == (int)initSignInCenter.SOLLENEX_ONLY)
			{
				SignedInToKongMessage();
			}

			lerp_scale.SetLerp(true, scaleLowerTarget, gamebutton.scale, scaleTime);
			lerp_color.SetLerp(true, colorLowerTarget, gamebutton.fRed, colorTime);
			lerp_alpha.SetLerp(true, alphaLowerTarget, gamebutton.fAlpha, alphaTime);

			resetButtonAlphas();
		}

		public void GameCentreUnavailable()
		{
		}

		/// <summary>
		/// The Sollenex user ID and name become the primary identity before the change check
		/// runs.
		/// </summary>
		public void SwitchToSollenex()
		{
			mSignInType = "Sollenex";

			SetPlayerID(SollenexApple.mInstance.GetUserID().ToString());
			SetDisplayName(SollenexApple.mInstance.GetUsername());

			PrilaTro.SignInChange.CheckSignInForChange();
		}

		public void SwapSignIn()
		{
			// Any type other than "GameCentre", including "NULL", switches to Game Centre.
			if(mSignInType == "GameCentre")
			{
				SwitchToSollenex();
			}
			else
			{
				SwitchToGameCenter();
			}
		}

		/// <summary>
		/// The Sollenex account is stored as the secondary identity only when it has a nonzero
		/// user ID. Otherwise the earlier secondary values stay.
		/// </summary>
		public void SwitchToGameCenter()
		{
			mSignInType = "GameCentre";

			if (SollenexApple.mInstance.GetUserID() != 0)
			{
				SetSecondaryPlayerID(SollenexApple.mInstance.GetUserID().ToString());
				SetSecondaryDisplayName(SollenexApple.mInstance.GetUsername());
			}
			
			PrilaTro.SignInChange.CheckSignInForChange();
		}

		/// <summary>
		/// Shared exit used by the back button, by sign-in events from options and by
		/// KongCloseEvent. It starts every exit lerp, so the screen animates out while the next
		/// menu state takes over.
		/// </summary>
		public void ExitSignInPage()
		{
			if (mIsOptionMenu)
			{
				mIsOptionMenu = false;

				// Only the next menu state is set, which returns to options. Otherwise the game
				// goes back to the menu, forced to the map view.
				Game1.NextMenuState = MenuState.Options;
			}
			else
			{
				Game1.nextgamestate = GameState.MenuSetUp;
				Game1.gamestate = GameState.Menu;
				Game1.forcemenustatetoThis = CustomizationMode.ForceToMapView;
			}

			cancelButton.LerpOffScreen();

			Game1.OverlayExiting = true;

			lerp_text.LerpOffscreen();

			characterportraitmanager.LerpBackToPedia();
			// The buttons slide from their resting positions back to one reference-screen width
			// off the left edge.
			lerp_game.SetUpCustomLerp(posGame, new Microsoft.Xna.Framework.Vector2(-Game1.ReferenceScreenRes.X, 100.0f));
			lerp_kong.SetUpCustomLerp(posKong, new Microsoft.Xna.Framework.Vector2(-Game1.ReferenceScreenRes.X, 220.0f));

			if (tutorialbox != null)
			{
				tutorialbox.DeactivateBox();
			}

			// Stops UpdateSignInCentre from writing lerp_scale into either button.
			isSelected = 0;
		}

		#region SetText

		/// <summary>
		/// Unlike the status messages, this text does not call SetForSpeech.
		/// </summary>
		private void WaitingMessage()
		{
			if (tutorialbox != null)
			{
				tutorialbox.SetUpTutorial(AllGameText.WaitingMessage, CopyGameFont, ActiveTutorialMode.None, true, posText, length, scale, false);
			}
		}

		/// <summary>
		/// Public, so other code can restore the text that SetUpSignInCentre shows when nothing is
		/// signed in.
		/// </summary>
		public void SignedInToNoneMessage()
		{
			if (tutorialbox != null)
			{
				tutorialbox.SetUpTutorial(AllGameText.NetworkGuy_SignInToGameCentre, CopyGameFont, ActiveTutorialMode.None, true, posText, length, scale, false);
				tutorialbox.paragraph.ff_frame.SetForSpeech();
			}
		}

		private void SignedInToKongMessage()
		{
			// A value of 0 picks the first text. Any other value picks the second.
			int temp = randomizerKong.GetValue();

			if(temp == 0)
			{
				if (tutorialbox != null)
				{
					tutorialbox.SetUpTutorial(AllGameText.NetworkGuy_SignedInToSollenexOne, CopyGameFont, ActiveTutorialMode.None, true, posText, length, scale, false);
					tutorialbox.paragraph.ff_frame.SetForSpeech();
				}
			}
			else
			{
				if (tutorialbox != null)
				{
					tutorialbox.SetUpTutorial(AllGameText.NetworkGuy_SignedInToSollenexTwo, CopyGameFont, ActiveTutorialMode.None, true, posText, length, scale, false);
					tutorialbox.paragraph.ff_frame.SetForSpeech();
				}
			}
		}

		private void SignedInToGameCentreMessage()
		{
			int temp = randomizerGame.GetValue();

			if (temp == 0)
			{
				if (tutorialbox != null)
				{
					tutorialbox.SetUpTutorial(AllGameText.NetworkGuy_SignedInToGameCentreOne, CopyGameFont, ActiveTutorialMode.None, true, posText, length, scale, false);
					tutorialbox.paragraph.ff_frame.SetForSpeech();
				}
			}
			else
			{
				if (tutorialbox != null)
				{
					tutorialbox.SetUpTutorial(AllGameText.NetworkGuy_SignedInToGameCentreTwo, CopyGameFont, ActiveTutorialMode.None, true, posText, length, scale, false);
					tutorialbox.paragraph.ff_frame.SetForSpeech();
				}
			}
		}

		private void SignedInToBothMessage()
		{
			// Each value from 0 to 6 picks one text. Any other value leaves the box showing its
			// previous message.
			int temp = randomizerGameKong.GetValue();

			if (temp == 0)
			{
				if (tutorialbox != null)
				{
					tutorialbox.SetUpTutorial(AllGameText.NetworkGuy_SignedInToBoth, CopyGameFont, ActiveTutorialMode.None, true, posText, length, scale, false);
					tutorialbox.paragraph.ff_frame.SetForSpeech();
				}
			}
			else if(temp == 1)
			{
				if (tutorialbox != null)
				{
					tutorialbox.SetUpTutorial(AllGameText.NetworkGuy_SignedInToBothTwo, CopyGameFont, ActiveTutorialMode.None, true, posText, length, scale, false);
					tutorialbox.paragraph.ff_frame.SetForSpeech();
				}
			}
			else if (temp == 2)
			{
				if (tutorialbox != null)
				{
					tutorialbox.SetUpTutorial(AllGameText.NetworkGuy_SignedInToBothThree, CopyGameFont, ActiveTutorialMode.None, true, posText, length, scale, false);
					tutorialbox.paragraph.ff_frame.SetForSpeech();
				}
			}
			else if (temp == 3)
			{
				if (tutorialbox != null)
				{
					tutorialbox.SetUpTutorial(AllGameText.NetworkGuy_SignedInToBothFour, CopyGameFont, ActiveTutorialMode.None, true, posText, length, scale, false);
					tutorialbox.paragraph.ff_frame.SetForSpeech();
				}
			}
			else if (temp == 4)
			{
				if (tutorialbox != null)
				{
					tutorialbox.SetUpTutorial(AllGameText.NetworkGuy_SignedInToBothFive, CopyGameFont, ActiveTutorialMode.None, true, posText, length, scale, false);
					tutorialbox.paragraph.ff_frame.SetForSpeech();
				}
			}
			else if (temp == 5)
			{
				if (tutorialbox != null)
				{
					tutorialbox.SetUpTutorial(AllGameText.NetworkGuy_SignedInToBothSix, CopyGameFont, ActiveTutorialMode.None, true, posText, length, scale, false);
					tutorialbox.paragraph.ff_frame.SetForSpeech();
				}
			}
			else if (temp == 6)
			{
				if (tutorialbox != null)
				{
					tutorialbox.SetUpTutorial(AllGameText.NetworkGuy_SignedInToBothSeven, CopyGameFont, ActiveTutorialMode.None, true, posText, length, scale, false);
					tutorialbox.paragraph.ff_frame.SetForSpeech();
				}
			}
		}

		#endregion
		#endregion
	}
}
