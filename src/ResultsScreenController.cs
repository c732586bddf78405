/*
 * Runs the end-of-battle results screen as a stage machine whose current stage lives in the static
 * resultsscreenMode. SetUpResultsController settles the battle: it clears poison, decides whether
 * it failed, records metrics and gives out loot, then picks the first stage (failed, multiplayer,
 * or the list of monsters seen and captured). UpdateResultsController is called every frame and
 * tests the stage blocks in a fixed order, so a SetUp mode chosen earlier in a frame is entered by
 * a later block in that same frame. A won battle runs through monsters, level-up, health increase,
 * new dice slots and new heroes. The stages rewrite the static canskip flag as they finish, and
 * taps or the Back button move the later stages along, while DrawResultsController draws whatever
 * the mode names.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System.Collections.Generic;

namespace PrilaTro;

internal class ResultsScreenController
{
	public ResultsScreenController()
	{
	}

	/// <summary>
	/// Must run before UpdateResultsController and DrawResultsController, which use the objects it
	/// creates. A battle counts as lost when the hero's health is 0 or less outside the Risky
	/// Tower; that path skips loot, refilling health, the portrait row and the monsters list.
	/// Otherwise loot is given out, health bars are refilled and the monsters stage is chosen,
	/// replaced by the multiplayer stage when PVP is active.
	/// </summary>
	public void SetUpResultsController(Hero hero , int[] MonstersSeenThisRound_Temp , int[] MonstersCapturedThisRound_Temp , Player localplayer , ScrollingBackground scrollingbackgroundformenu 
		, int[] MonstersCapturedThisRound_BUT_DID_NOT_FIT_Temp , List<Vector3> MonstersCapturedSecondaryColours_Temp , List<int> IDForMonstersCaptured_SecondaryColour, SmartObject[] monsters  , Game1 Game1Instance)
	{
		
		// Taken before any stage runs and kept static, so the value outlives this instance.
		ResultsScreenController.XPLevelBeforeResults = hero.battledata.CurrentXPLevel;
		this.resetXPMessage = new ResetdXPBonusMessage();
		hero.SetDrawRectangleForMenu();
		
		this.StartingXPLevel = hero.battledata.CurrentXPLevel;
		
		// Poison and its text timer are cleared on the hero and on every pet, in the party or not.
		hero.battledata.CurrentPoisonValue = 0;
		hero.battledata.characterhealthbar.PosionTextTimer = 0f;
		for (int i = 0; i < hero.PetMonsters.Length; i++)
		{
		
			
			hero.PetMonsters[i].petmonster.battledata.CurrentPoisonValue          = 0;
			hero.PetMonsters[i].petmonster.battledata.characterhealthbar.PosionTextTimer = 0f;
		}
		
		
		ResultsScreenController.LevelFailed = false;
		
		
		
		this.newdiceslotsUnlockedScreen = new NewDiceSlotsUnlockedScreen();
		// A Risky Tower run never counts as failed here, even at zero health. A loss records the
		// fight with both flags false.
		if (hero.battledata.Health <= 0 && !Game1.RiskyTowerActive)
		{
		
			ResultsScreenController.LevelFailed = true;
		
			PrilaTro.Metrics.fight.SetFight( localplayer , hero ,monsters , false , false);
		}
		else
		{
			
			// A PVP win also flags the local PVP progress counter and records the fight with its
			// first flag true.
			if (Game1.PVP_Active)
			{	
			
				Player.Player_LocalPVPProgressCounterHasNewItemToAdd = true;
				PrilaTro.Metrics.fight.SetFight(localplayer , hero , monsters , true , false);
			}
			
			// Loot is handed out on every result that is not a failure, PVP or not.
			LootDropList.GivePlayerItemsFromList(localplayer);
			
		}
		
		this.multiplayervictoryscreen = new MultiPlayerWinResultsScreen();
		this.lootcollectedAndMissed = new LootCollectedAndMissed(); this.lootcollectedAndMissed.SetUpLootCollectedAndMissed();
		if (ResultsScreenController.LevelFailed)
		{
		
			ResultsScreenController.resultsscreenMode = ResultsScreenMode.LevelFailedSetUp;
		}
		else
		{
		
			hero.battledata.characterhealthbar.SetHealthBarToFull();
			for (int i = 0; i < hero.PetMonsters.Length; i++)
			{
			
				hero.PetMonsters[i].petmonster.battledata.characterhealthbar.SetHealthBarToFull();
			}
			
			scrollingbackgroundformenu.SetColourMode(MenuState.ColourSett_ForResults);
			
			this.portrait_textstringcontroller = new Portait_TextStringController();
			this.portrait_textstringcontroller.SetUptextstringcontroller();
			
			// Cleared for this round. The level-up stage reads it to choose between waiting on the
			// level-up display and going straight on toward the unlock stages.
			ResultsScreenController.SomethingLevelledUp = false;
			
			
			ResultsScreenController.resultsscreenMode = ResultsScreenMode.ShowingMonstersSeenoOrCaptured;
			this.MonstersSeenCaptured = new Results_NewMonstersSeenCaptured();
			this.MonstersSeenCaptured.SetUpNewMonstersSeenCaptured(MonstersSeenThisRound_Temp , MonstersCapturedThisRound_Temp , localplayer , hero , MonstersCapturedThisRound_BUT_DID_NOT_FIT_Temp , MonstersCapturedSecondaryColours_Temp ,IDForMonstersCaptured_SecondaryColour);
			
			this.ScreenTimer = 0f;
			
			// Builds the frames, portraits and XP bars that the level-up, health and slot stages
			// animate.
			this.portraitarray.CreatePortraits(hero  , Game1Instance);
			
			ResultsScreenController.canskip = false;
			this.newcharacterunlockedscreen = new UnlockNewCharacterScreen();
			
			// PVP overrides the monsters stage; the multiplayer stage switches to it later on a
			// win.
			if (Game1.PVP_Active)
			{
				ResultsScreenController.resultsscreenMode = ResultsScreenMode.MultiPlayerResultsSetUp;
			}
			
			
		}
		
	}
	
	/// <summary>
	/// Called once per frame after SetUpResultsController. Each SetUp mode does one-time work and
	/// then switches to its viewing mode. Because a block can change the mode before the later
	/// blocks are tested, several stages can run in one frame. For example, the slots setup with no
	/// dice-slot screen jumps to the heroes setup, which the last block finishes in that same
	/// frame.
	/// </summary>
	public void UpdateResultsController(float DeltaTime , Hero hero  , Microsoft.Xna.Framework.Vector2[] MultiTouchTapArray , ScrollingBackground scrollingbackgroundformenu , Player localplayer)
	{

		// The background scrolls at real speed, before any speed-up scaling.
		scrollingbackgroundformenu.UpdateScrollingBackGround(DeltaTime);
	
		// Once on, everything below runs four times faster: a 0.016 s frame counts as 0.064 s.
		if (this.SpeedUpDeltaTime)
		{
		
			DeltaTime *= 4f;
		}
		// A tap is read as a first entry with X of 0 or more, so a negative X means no touch.
		// Outside the monsters stage a tap or Back turns speed-up on, and it stays on until
		// entering the level-up stage or the health stage clears it.
		if (ResultsScreenController.resultsscreenMode != ResultsScreenMode.ShowingMonstersSeenoOrCaptured && ! SpeedUpDeltaTime)
		{
			if (MultiTouchTapArray[0].X >= 0f || localplayer.playerinput.BackbuttonPressed)
			{
			
				this.SpeedUpDeltaTime = true;
			}
		}
		
	
		// Counts scaled time, so speed-up also shortens every timeout that uses ScreenTimer.
		this.ScreenTimer += DeltaTime;
	
		// The text alpha only animates while WaitTimer is negative. The health stage reaches that
		// when its 0.3 s countdown overshoots zero, and the slots stage reaches it as it counts
		// down.
		if (this.WaitTimer < 0f)
		{
		
			this.portrait_textstringcontroller.UpdateTextAlphaObject(DeltaTime);
		}
		
		if (ResultsScreenController.resultsscreenMode == ResultsScreenMode.LevelFailedSetUp || ResultsScreenController.resultsscreenMode == ResultsScreenMode.LevelFailedView)
		{
			
			// In PVP the viewer is still built but the mode moves straight to the multiplayer
			// stage. The viewer is still updated this frame because the outer test has already
			// passed.
			if (ResultsScreenController.resultsscreenMode == ResultsScreenMode.LevelFailedSetUp)
			{
			
				ResultsScreenController.resultsscreenMode = ResultsScreenMode.LevelFailedView;
				this.levelfailedviewer = new ResultsScreenLevelFailed();
				this.levelfailedviewer.SetUpLevelFailedViewer(hero);
				if (Game1.PVP_Active)
				{
				ResultsScreenController.resultsscreenMode = ResultsScreenMode.MultiPlayerResultsSetUp;		
				}
				
			}
			
			// The viewer reports done after one second. In the Risky Tower that is held back until
			// the player also taps or presses Back.
			ResultsScreenController.canskip = this.levelfailedviewer.UpdateLevelFailedViewer(DeltaTime);
			this.lootcollectedAndMissed.UpdateLootCollectedAndMissed(DeltaTime);
			
			if (ResultsScreenController.canskip)
			{
			if (Game1.RiskyTowerActive)
			{
			ResultsScreenController.canskip = false;	
				
			if (MultiTouchTapArray[0].X >= 0f || localplayer.playerinput.BackbuttonPressed)
			{
			
				ResultsScreenController.canskip = true;
			}
				
			}
			}
		}
		
		if (ResultsScreenController.resultsscreenMode == ResultsScreenMode.MultiPlayerResultsSetUp || ResultsScreenController.resultsscreenMode == ResultsScreenMode.MultiplayerResultsView)
		{
		
			// Stamps the local player's last PVP battle time with the clock's current time, once
			// per results screen.
			if (ResultsScreenController.resultsscreenMode == ResultsScreenMode.MultiPlayerResultsSetUp)
			{
			
				ResultsScreenController.resultsscreenMode = ResultsScreenMode.MultiplayerResultsView;
				this.multiplayervictoryscreen.SetUpMultiPlayerWinResultsScreen();
				PrilaTro.Metrics.pvp_results.SetPVPResults(localplayer);
				
				TimeClockSystem.UptadeCurretTime();
				localplayer.TimeSinceLastPVPBattle = TimeClockSystem.CurrentDateTime;
				
				
			}
			// True once the player acts on the multiplayer screen.
			bool PlayerMadeAnActionThatMeansTheresNoPointInWaitingAroundLonger_CanSkip_WaitingForNewResultsToComeThrough = this.multiplayervictoryscreen.UpdateMultiPlayerWinResultsScreen(DeltaTime, MultiTouchTapArray);
			if (PlayerMadeAnActionThatMeansTheresNoPointInWaitingAroundLonger_CanSkip_WaitingForNewResultsToComeThrough)
			{

				this.ScreenTimer = 0f;
				
					// Game1's failure flag decides here, not this class's. A failed PVP battle
					// stays on the multiplayer view with canskip set, and a win goes on to the
					// monsters stage.
					if (Game1.LevelFailed)
					{
					ResultsScreenController.canskip = true;
						ResultsScreenController.resultsscreenMode = ResultsScreenMode.MultiplayerResultsView;
					}
				
				else
				{
					ResultsScreenController.resultsscreenMode = ResultsScreenMode.ShowingMonstersSeenoOrCaptured;
				}
			}
		}
		
		// The portraits and XP bars animate once the monsters stage is over (the level-up stage,
		// from half a second in), and they keep animating during the health and slot stages.
		if ((this.ScreenTimer > 1f && ResultsScreenController.resultsscreenMode == ResultsScreenMode.ShowingLevelUp) ||
			(   ResultsScreenController.resultsscreenMode == ResultsScreenMode.ShowHealthIncrease || ResultsScreenController.resultsscreenMode == ResultsScreenMode.ShowingNewSlotsUnlocked))
		{
		
			// Reading BarsAreComplete before the update catches the single frame on which it turns
			// true, so the unlock checks run once, just as every XP bar finishes.
			bool wasbefore = this.portraitarray.xpbars.BarsAreComplete;
			
			this.portraitarray.UpdatePortraitArray(DeltaTime , hero);
			if (!wasbefore && this.portraitarray.xpbars.BarsAreComplete)
			{
			
				this.newdiceslotsUnlockedScreen.CheckNewUnlock(hero , localplayer);
				this.newcharacterunlockedscreen.CheckNoewCharacterUnlocked(localplayer);
				
			}
			
			this.lootcollectedAndMissed.UpdateLootCollectedAndMissed(DeltaTime);
				
		}
		
		if (ResultsScreenController.resultsscreenMode == ResultsScreenMode.ShowingMonstersSeenoOrCaptured)
		{
		
		
			bool done = this.MonstersSeenCaptured.UpdateMonstersSeenOfCaptured(DeltaTime , MultiTouchTapArray , localplayer);
			
		
		
			if (done)
			{
			
				// Entering level-up also turns speed-up off, so this stage starts at normal pace.
				ResultsScreenController.resultsscreenMode = ResultsScreenMode.ShowingLevelUp;
				this.resetXPMessage.SetUpAndLerpOnMessage(hero , localplayer);
				
				this.SpeedUpDeltaTime = false;
				this.ScreenTimer = 0.5f;
				
			}
		}
		if (ResultsScreenController.resultsscreenMode != ResultsScreenMode.LevelFailedSetUp && ResultsScreenController.resultsscreenMode != ResultsScreenMode.LevelFailedView)
		{
		
			
			// Game1's failure flag stops the level-up and unlock progress here, except in the
			// Risky Tower.
			if ((!Game1.LevelFailed || Game1.RiskyTowerActive ) )
			{
			// The level-up branch waits for full XP bars in the level-up stage, where the XP
			// message it lerps off was lerped on.
			if (this.portraitarray.xpbars.BarsAreComplete && !ResultsScreenController.canskip && ResultsScreenController.resultsscreenMode == ResultsScreenMode.ShowingLevelUp)
			{
				// When something levelled up, Back moves on at once; otherwise any touch entry, or
				// ScreenTimer passing 5 s, moves on. ScreenTimer starts this stage at 0.5, so the
				// timeout comes about 4.5 s of scaled time later. breakit stops a second switch in
				// the same frame.
				if (ResultsScreenController.SomethingLevelledUp)
				{
				
					bool breakit = false;
					if (localplayer.playerinput.BackbuttonPressed)
					{
					if (!breakit)
					{
					breakit = true;
					ResultsScreenController.resultsscreenMode = ResultsScreenMode.ShowHealthIncreaseSetUp;
					this.resetXPMessage.LerpOffScreen();
					this.ScreenTimer = 0f;
					}
					}
					else
					{
					for (int i = 0; i < MultiTouchTapArray.Length; i++)
					{
					
					if (!breakit)
					{
					
					if (MultiTouchTapArray[i].X >= 0f || this.ScreenTimer > 5f)
					{
						
							breakit = true;
							
							ResultsScreenController.resultsscreenMode = ResultsScreenMode.ShowHealthIncreaseSetUp;
							this.resetXPMessage.LerpOffScreen();
							
							
							this.ScreenTimer = 0f;
							
					}
					}
					}
					}
				

				}
				
					
				else
				{
				// With nothing levelled up, the stage can be skipped at once, and because canskip
				// then stays true the gate above keeps this branch from running again. A pending
				// character or dice-slot unlock holds canskip false until a tap or Back, which
				// skips the health stage and goes to the slots stage.
				ResultsScreenController.canskip = true;
				
				if (this.newcharacterunlockedscreen.NumberOfNewCharactersUnlocked > 0 || this.newdiceslotsUnlockedScreen.ScreenReadyToBeViewed)
				{
					
				ResultsScreenController.canskip = false;
				if (MultiTouchTapArray[0].X >= 0f || localplayer.playerinput.BackbuttonPressed)
						{
						
							ResultsScreenController.resultsscreenMode = ResultsScreenMode.ShowingNewSlotsUnlockedSetUp;
							this.resetXPMessage.LerpOffScreen();
							this.WaitTimer = 0f;
						}
					
				}
				}
				
			
			}
			}
			// The XP message keeps updating in every non-failed stage, so its lerp off can play
			// out after the stage has changed.
			this.resetXPMessage.UpdateXPBonusMessage(DeltaTime);
		}
		
		if (ResultsScreenController.resultsscreenMode == ResultsScreenMode.ShowHealthIncreaseSetUp || ResultsScreenController.resultsscreenMode == ResultsScreenMode.ShowHealthIncrease )
		{
		
			
			// Setup starts a 0.3 s wait during which characters with no health bonus fade out; the
			// bonus info follows once the wait ends.
			if (ResultsScreenController.resultsscreenMode == ResultsScreenMode.ShowHealthIncreaseSetUp)
			{
			
				this.SpeedUpDeltaTime = false;
				this.WaitTimer = 0.3f;
				ResultsScreenController.resultsscreenMode = ResultsScreenMode.ShowHealthIncrease;
				this.portraitarray.SetNonLeveledCharactersToGo(hero , this.WaitTimer);
				
				this.hpBonusInfo = new HPBonusInfo();
				
				this.hpBonusInfo.SetUpHPBonusInfo(hero);
				this.portrait_textstringcontroller.FadeOutLvlTextForHPBonusFadeUp();
			
			}
		// The countdown stops at its first value of zero or below, which is usually slightly
		// negative.
		if (this.WaitTimer > 0f)
		{
		
			this.WaitTimer -= DeltaTime;
		}
		else
		{
			HPBonusInfo.ALphaMult -= DeltaTime * 2f;
			HPBonusInfo.ALphaMult = Math.Max(HPBonusInfo.ALphaMult , 1f);
			
			
			// Same unlock hold as in the level-up stage: canskip stays false until a tap or Back
			// opens the slots stage.
			ResultsScreenController.canskip = this.hpBonusInfo.UpdateHPBonusInfo(DeltaTime , MultiTouchTapArray);
			if (ResultsScreenController.canskip)
			{
			
				if (this.newcharacterunlockedscreen.NumberOfNewCharactersUnlocked > 0 || this.newdiceslotsUnlockedScreen.ScreenReadyToBeViewed)
				{
						
				ResultsScreenController.canskip = false;
					
					if (MultiTouchTapArray[0].X >= 0f || localplayer.playerinput.BackbuttonPressed)
					{
						
						this.WaitTimer = 0;
						ResultsScreenController.resultsscreenMode = ResultsScreenMode.ShowingNewSlotsUnlockedSetUp;
					}
					
				}
			}
			
		
		}
		}
		
		if (ResultsScreenController.resultsscreenMode == ResultsScreenMode.ShowingNewSlotsUnlockedSetUp || ResultsScreenController.resultsscreenMode == ResultsScreenMode.ShowingNewSlotsUnlocked)
		{
		
			// With no dice-slot screen ready, the stage is skipped for the heroes setup. The
			// portraits fade out either way.
			if (ResultsScreenController.resultsscreenMode == ResultsScreenMode.ShowingNewSlotsUnlockedSetUp)
			{
			
			
				ResultsScreenController.resultsscreenMode = ResultsScreenMode.ShowingNewSlotsUnlocked;
				if (this.newdiceslotsUnlockedScreen.ScreenReadyToBeViewed)
				{
				
					this.newslotsdisplay = new NewSlotsAvailableDisplayHandler();
					this.newslotsdisplay.SetUpNew_DiceslotChecker(this.newdiceslotsUnlockedScreen , hero);
					
				}
				else
				{
				
				
					ResultsScreenController.resultsscreenMode = ResultsScreenMode.SHowingNewHerosUnlockedSetUp;
				
				}
				
				this.portraitarray.fadeOutAllPortraits();
				
				
			}
			// Held false here until the wait below allows skipping.
			ResultsScreenController.canskip = false;
			
			// WaitTimer starts at 0 on entry and falls as elapsed time. After 0.5 s the stage can
			// be skipped, and a pending new character is shown on a tap, on Back or after 3 s.
			if (ResultsScreenController.resultsscreenMode != ResultsScreenMode.SHowingNewHerosUnlockedSetUp)
			{
			
				this.newslotsdisplay.UpdatenewDiceUnlockedScreen(DeltaTime , MultiTouchTapArray);
				this.WaitTimer -= DeltaTime;
				
				
				if (this.WaitTimer < -0.5f)
				{
				
					ResultsScreenController.canskip = true;
					
					
					if (this.newcharacterunlockedscreen.NumberOfNewCharactersUnlocked > 0)
					{
						
						ResultsScreenController.canskip = false;
						
						if (MultiTouchTapArray[0].X >= 0f || this.WaitTimer < -3f || localplayer.playerinput.BackbuttonPressed)
						{
						
							ResultsScreenController.resultsscreenMode = ResultsScreenMode.SHowingNewHerosUnlockedSetUp;
							this.WaitTimer = 0f;
						}
						
					}
					
				}
			}
		}
		
		if (ResultsScreenController.resultsscreenMode == ResultsScreenMode.SHowingNewHerosUnlockedSetUp || ResultsScreenController.resultsscreenMode == ResultsScreenMode.SHowingNewHerosUnlocked  )
		{
		
			// SetUpNewChatacter runs only while Game1 has no failure, but canskip is set true in
			// this stage either way.
			if (!Game1.LevelFailed)
			{
			if (ResultsScreenController.resultsscreenMode == ResultsScreenMode.SHowingNewHerosUnlockedSetUp)
			{
			
				this.newcharacterunlockedscreen.SetUpNewChatacter();
				ResultsScreenController.resultsscreenMode = ResultsScreenMode.SHowingNewHerosUnlocked;
			}
			}
			ResultsScreenController.canskip = true;
				
		}
	    
	}
	
	/// <summary>
	/// The failed and multiplayer views are drawn on their own. Every other mode draws portraits,
	/// loot and the XP message, with the current stage's panel on top.
	/// </summary>
	public void DrawResultsController(SpriteBatch pointspritebatch , Texture2D HUDSheet , Texture2D SpriteSheet , Hero hero , SpriteFont gamefont , SpriteFont GameFont , Player localplayer)
	{
		if (ResultsScreenController.resultsscreenMode == ResultsScreenMode.LevelFailedView)
		{
			this.levelfailedviewer.DrawLevelFailedViewer(pointspritebatch, SpriteSheet, GameFont);
			this.lootcollectedAndMissed.DrawLootCOllectedAndMissed(pointspritebatch , SpriteSheet ,GameFont, true);
			
		}
		else if (ResultsScreenController.resultsscreenMode == ResultsScreenMode.MultiplayerResultsView)
		{
			this.multiplayervictoryscreen.DrawMultiPlayerWinResultsScreen(pointspritebatch, SpriteSheet, GameFont);
		}
		else
		{
			
			this.portraitarray.DrawPortraits(pointspritebatch, HUDSheet, SpriteSheet, gamefont ,hero);
			this.lootcollectedAndMissed.DrawLootCOllectedAndMissed(pointspritebatch , SpriteSheet ,GameFont, false);
			this.resetXPMessage.DrawLerperBonusMessage(pointspritebatch, GameFont);
			if (ResultsScreenController.resultsscreenMode == ResultsScreenMode.ShowingMonstersSeenoOrCaptured)
			{
			
				this.MonstersSeenCaptured.DrawMonstersSeenOfCaptured(pointspritebatch , SpriteSheet , GameFont);
				
				
			}
			
			if (ResultsScreenController.resultsscreenMode == ResultsScreenMode.ShowHealthIncrease  )
			{
				// The HP bonus panel appears only after the health stage's wait has run out.
				if (this.WaitTimer < 0)
				{
				this.hpBonusInfo.DrawHPBopnusInfo(localplayer ,  this.portraitarray.portraits, pointspritebatch, SpriteSheet, GameFont , HUDSheet);
				}
			}
			
			
		
			if (ResultsScreenController.resultsscreenMode == ResultsScreenMode.ShowingNewSlotsUnlocked)
			{
			
				this.newslotsdisplay.DrawNewDiceUnlockedScreen(pointspritebatch, SpriteSheet, GameFont, this.newdiceslotsUnlockedScreen);
			
			}
			
			
			if (ResultsScreenController.resultsscreenMode ==  ResultsScreenMode.SHowingNewHerosUnlocked && !Game1.LevelFailed)
			{
			
				this.newcharacterunlockedscreen.DrawCharacterUnlocked();
				
			}
			
		}
	}
	
	
	private ResultsScreenLevelFailed levelfailedviewer;
	private MultiPlayerWinResultsScreen multiplayervictoryscreen;
	
	private ResultsScreenPortraitArray portraitarray = new ResultsScreenPortraitArray();
	

	/// <summary>
	/// The hero's XP level as it stood when the results screen was set up.
	/// </summary>
	internal static int XPLevelBeforeResults;
	
	private ResetdXPBonusMessage resetXPMessage;
	
	private NewDiceSlotsUnlockedScreen newdiceslotsUnlockedScreen;
	
	private LootCollectedAndMissed lootcollectedAndMissed;

	/// <summary>
	/// Quadruples DeltaTime in UpdateResultsController while true.
	/// </summary>
	private bool SpeedUpDeltaTime = false;


	/// <summary>
	/// Static, so the stage persists across instances; SetUpResultsController always assigns it.
	/// </summary>
	internal static ResultsScreenMode resultsscreenMode = ResultsScreenMode.ShowingMonstersSeenoOrCaptured;

	internal static bool SomethingLevelledUp;

	/// <summary>
	/// Rewritten by the stages. In this class it is read only by the Risky Tower failure hold and
	/// the level-up gate.
	/// </summary>
	internal static bool canskip = false;
	private Portait_TextStringController portrait_textstringcontroller;
	
	private float ScreenTimer = 0f;
	
	private Results_NewMonstersSeenCaptured MonstersSeenCaptured;
	private HPBonusInfo hpBonusInfo;
	private NewSlotsAvailableDisplayHandler newslotsdisplay;
	/// <summary>
	/// Defaults to 0. The health stage sets it to 0.3 and counts down, and the slots stage counts
	/// it below zero as elapsed time.
	/// </summary>
	private float WaitTimer;
	
	internal static bool LevelFailed = false;
	
	private UnlockNewCharacterScreen newcharacterunlockedscreen;
	
	private int StartingXPLevel;
	
}
