/*
 * Runs a story cut-scene as a chain of events read from StoryCueSheet. SetUpStoryScene resets the
 * tutorial flags, creates one or two NPCs, hides the hero and monster HUD bars and loads the first
 * event. Each frame, updateStoryRoom advances events on taps, the back button or the capture-dice
 * flags. UpdateStoryComplete then decides whether the scene has finished, and DrawStoryRoom draws
 * the NPCs and the active text box or shop. EventID is the cursor into the cue sheet, and the
 * internal static flags can be read and written from outside this class.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using PrilaTro.RiskyTower;

namespace PrilaTro
{
	internal class StorySceneManager
	{
		public void SetUpStoryScene(Hero hero, SpriteFont GameFont, Game1 Game1Instance)
		{
			StorySceneManager.TutorialCaptureGame_IsComplete = false;
			StorySceneManager.BlockCaptureDiceRollButton = false;
			this.CaptureDiceSngleCheckBoolean = false;
			StorySceneManager.TutorialCaptureGame_GoToNextPhase = false;
			StorySceneManager.TutorialCaptureGame_VsIsOffScreen = false;
			// The lerper and the NPC must exist before SetUpStoryEvent runs below, because it can
			// start the lerp and spawn loot at the NPC's position.
			this.lerperforNPC = new LerpHandler_Float();
			this.AutoSkipToEndOfCutScene = false;
			this.NPC_character = new StoryNPC__Character();
			this.NPC_character.SetUpharacter(hero, false);
			this.TwoCharactersNotOne = false;
			// Only the miner scene uses a second NPC, and TwoCharactersNotOne gates whether it is
			// drawn.
			if (StoryCheck.ActiveStoryElement == StoryElement.MinerGuyUnlocked)
			{
				this.TwoCharactersNotOne = true;
				this.NPC_characterTwo = new StoryNPC__Character();
				this.NPC_characterTwo.SetUpharacter(hero, true);
			}
			this.LastEvent = false;
			// Restarting at 0 makes the scene begin at the cue sheet's first event.
			this.EventID = 0;
			Hero.DrawHudBarForHero = false;
			Monster.DrawHealthBarsForMonsters = false;
			this.StoryComplete = false;
			this.SetUpStoryEvent(GameFont, Game1Instance);
			// Set after the first event loads. updateStoryRoom does nothing beyond counting down
			// until 1.5 seconds have passed.
			this.StartDelay = 1.5f;
		}

		private void SetUpStoryEvent(SpriteFont GameFont, Game1 Game1Instance)
		{
			string storyString;
			Vector2 worldPosition = Vector2.Zero;
			bool storyIsOver = false;
			this.tapDelay = 0.2f;
			// EventID is passed by ref, so the cue sheet can change it. The text, event type, hold
			// time, position and end flags all come back as outputs.
			StoryCueSheet.GetStoryState(ref this.EventID, out storyString, out this.currentEventType, out this.HoldTime, out worldPosition, out this.LastEvent, out storyIsOver, Game1Instance.localplayer, GameFont);
			// When the story is over, nothing below runs: EventID is not incremented and the
			// previous text box is kept.
			if (!storyIsOver)
			{
				if (this.currentEventType == StoryEventType.TextBoxWithCoinsForTap)
				{
					this.SpawnCoinsAndItems(Game1Instance);
				}
				else if (this.currentEventType == StoryEventType.TowerShop)
				{
					this.riskytowerstore = new RiskyTowerStore(GameFont);
				}
				else if (this.currentEventType == StoryEventType.CaptureDiceMiniGameNoTextBox)
				{
					// The NPC lerp starts only for events fetched while EventID is below 10.
					if (this.EventID < 10)
					{
						this.lerperforNPC.SetLerp(false, 400f, 0f, 1f);
					}
				}
				// The increment comes after the fetch, so the EventID checks below and in
				// updateStoryRoom see the next index. For example, an event fetched at 4 is tested
				// as 5.
				this.EventID++;
				this.ElementTimer = 0f;
				if (this.currentEventType == StoryEventType.Text || this.currentEventType == StoryEventType.TextBoxWithCoinsForTap || this.currentEventType == StoryEventType.CaptureDiceMiniGameWithTextBox)
				{
					this.tutbox = new TutorialBox();
					if ((this.EventID == 5 || this.EventID == 7) && Game1.tutorialmode == ActiveTutorialMode.CaptureDiceGameDemo01)
					{
						this.tutbox.SetUpTutorial(storyString, GameFont, ActiveTutorialMode.None, true, worldPosition + new Vector2(-50f, 130f), "HHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHH", 3f, false);
					}
					else if ((this.EventID == 8 || this.EventID == 9) && Game1.tutorialmode == ActiveTutorialMode.CaptureDiceGameDemo01)
					{
						this.tutbox.SetUpTutorial(storyString, GameFont, ActiveTutorialMode.None, true, new Vector2(40f, 100f), "HHHHHHHHHHHH", 3f, false);
						// Stays set for the rest of the scene, since within this class only
						// SetUpStoryScene clears it.
						StorySceneManager.BlockCaptureDiceRollButton = true;
					}
					else
					{
						this.tutbox.SetUpTutorial(storyString, GameFont, ActiveTutorialMode.None, true, worldPosition, "HHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHH", 3f, false);
					}
					this.tutbox.paragraph.ff_frame.SetForSpeech();
				}
			}
		}

		public void SpawnCoinsAndItems(Game1 Game1Instance)
		{
			// One LootObject is reconfigured by SetUpLootItem before each spawn call. Each branch
			// returns or is last, so a story element spawns from only one branch.
			LootObject lootObject = new LootObject();
			// Added to the NPC's location, this puts the spawn point 30 above it.
			Vector2 velocity = new Vector2(0f, -30f);
			if (StoryCheck.ActiveStoryElement == StoryElement.DiceRecipeGuyUnlocked)
			{
				lootObject.SetUpLootItem(LootType.DiceShard, 0, DiceShardType.normal, 4);
				Game1Instance.SpawnGameCoinsWithValues(5, this.NPC_character.vLocation + velocity, lootObject);
				lootObject.SetUpLootItem(LootType.DiceShard, 0, DiceShardType.rare, 1);
				Game1Instance.SpawnGameCoinsWithValues(1, this.NPC_character.vLocation + velocity, lootObject);
				lootObject.SetUpLootItem(LootType.DiceShard, 0, DiceShardType.rare, 1);
				Game1Instance.SpawnGameCoinsWithValues(1, this.NPC_character.vLocation + velocity, lootObject);
				lootObject.SetUpLootItem(LootType.DiceShard, 0, DiceShardType.Ultra_Rare, 1);
				Game1Instance.SpawnGameCoinsWithValues(1, this.NPC_character.vLocation + velocity, lootObject);
				lootObject.SetUpLootItem(LootType.DiceShard, 0, DiceShardType.fire, 1);
				Game1Instance.SpawnGameCoinsWithValues(1, this.NPC_character.vLocation + velocity, lootObject);
				lootObject.SetUpLootItem(LootType.DiceShard, 0, DiceShardType.Health, 1);
				Game1Instance.SpawnGameCoinsWithValues(1, this.NPC_character.vLocation + velocity, lootObject);
				lootObject.SetUpLootItem(LootType.DiceShard, 0, DiceShardType.Forest, 1);
				Game1Instance.SpawnGameCoinsWithValues(1, this.NPC_character.vLocation + velocity, lootObject);
				lootObject.SetUpLootItem(LootType.DiceShard, 0, DiceShardType.water, 1);
				Game1Instance.SpawnGameCoinsWithValues(1, this.NPC_character.vLocation + velocity, lootObject);
				// Doubles the velocity of every coin in the list, including any that were there
				// before this call.
				foreach (Coins current in Game1Instance.coins)
				{
					current.Velocity.X = current.Velocity.X * 2f;
					current.Velocity.Y = current.Velocity.Y * 2f;
				}
				return;
			}
			if (StoryCheck.ActiveStoryElement == StoryElement.Highlands_01_IntroToHighlandsStart)
			{
				lootObject.SetUpLootItem(LootType.PhoenixUp, 0, DiceShardType.Count, 3);
				Game1Instance.SpawnGameCoinsWithValues(5, this.NPC_character.vLocation + velocity, lootObject);
				return;
			}
			if (StoryCheck.ActiveStoryElement == StoryElement.MinerGuyUnlocked)
			{
				lootObject.SetUpLootItem(LootType.UncutDice, 0, DiceShardType.Count, 3);
				Game1Instance.SpawnGameCoinsWithValues(5, this.NPC_character.vLocation + velocity, lootObject);
				return;
			}
			if (StoryCheck.ActiveStoryElement == StoryElement.ArchitectMet)
			{
				lootObject.SetUpLootItem(LootType.BuildingMaterials, 0, DiceShardType.Count, 3);
				Game1Instance.SpawnGameCoinsWithValues(5, this.NPC_character.vLocation + velocity, lootObject);
			}
		}

		public void updateStoryRoom(float DeltaTime, Vector2[] MultiTouchTapArray, SpriteFont GameFont, Game1 Game1Instance, Player localplayer)
		{
			// Both timers count down even during the start delay, so tapDelay is usually already
			// below zero when input is first read.
			this.StartDelay -= DeltaTime;
			this.tapDelay -= DeltaTime;
			if (this.StartDelay >= 0f)
			{
				return;
			}
			this.lerperforNPC.UpdateLerpHandler(DeltaTime);
			if (this.currentEventType == StoryEventType.Text || this.currentEventType == StoryEventType.TextBoxWithCoinsForTap || this.currentEventType == StoryEventType.CaptureDiceMiniGameWithTextBox)
			{
				this.tutbox.UpdateTutorialBox(DeltaTime);
				// The back button is not held back by tapDelay, unlike taps.
				if (localplayer.playerinput.BackbuttonPressed)
				{
					if (GameOverlayController.gameloopOverLayMode == GameLoopOverLayMode.CaptureMonsterGame || GameOverlayController.gameloopOverLayMode == GameLoopOverLayMode.CaptureMonsterGameSetUp)
					{
						// During the capture game, the back button advances only while EventID is
						// below 9 or from 11 to 13. At 9, 10 and from 14 upward it is ignored.
						if ((this.EventID < 9 || this.EventID >= 11) && this.EventID < 14)
						{
							if (this.tutbox.paragraph.ParagraphIsComplete)
							{
								this.SetUpStoryEvent(GameFont, Game1Instance);
								this.tapDelay = 0.2f;
							}
							else
							{
								this.tutbox.CheckForTapToSkipText(MultiTouchTapArray, true, localplayer);
							}
						}
					}
					else if (this.tutbox.paragraph.ParagraphIsComplete)
					{
						this.SetUpStoryEvent(GameFont, Game1Instance);
						this.tapDelay = 0.2f;
					}
					else
					{
						this.tutbox.CheckForTapToSkipText(MultiTouchTapArray, true, localplayer);
					}
				}
				else
				{
					// A tap counts only when both coordinates are positive. Each accepted tap
					// resets tapDelay to 0.2, so later taps in the same array fail the check and a
					// frame advances at most once.
					foreach (Vector2 vector in MultiTouchTapArray)
					{
						if (vector.X > 0f && vector.Y > 0f && this.tapDelay <= 0f)
						{
							if (this.tutbox.paragraph.ParagraphIsComplete)
							{
								this.SetUpStoryEvent(GameFont, Game1Instance);
								this.tapDelay = 0.2f;
							}
							else
							{
								this.tutbox.CheckForTapToSkipText(MultiTouchTapArray, true, localplayer);
								this.tapDelay = 0.2f;
							}
						}
					}
				}
			}
			else if (this.currentEventType == StoryEventType.TowerShop)
			{
				this.riskytowerstore.UpdateRiskyTowerStore(DeltaTime, MultiTouchTapArray, GameFont, localplayer);
			}
			if (this.currentEventType == StoryEventType.CaptureDiceMiniGameNoTextBox)
			{
				// At EventID 4 and 7 the flag is cleared after advancing. At 6 and 10 it stays
				// set, so a following event can act on it in a later frame.
				if (StorySceneManager.TutorialCaptureGame_VsIsOffScreen && this.EventID == 4)
				{
					this.CaptureDiceSngleCheckBoolean = true;
					this.SetUpStoryEvent(GameFont, Game1Instance);
					StorySceneManager.TutorialCaptureGame_VsIsOffScreen = false;
				}
				if (StorySceneManager.TutorialCaptureGame_VsIsOffScreen && this.EventID == 6)
				{
					this.SetUpStoryEvent(GameFont, Game1Instance);
				}
				else if (StorySceneManager.TutorialCaptureGame_VsIsOffScreen && this.EventID == 7)
				{
					this.SetUpStoryEvent(GameFont, Game1Instance);
					StorySceneManager.TutorialCaptureGame_VsIsOffScreen = false;
					StorySceneManager.TutorialCaptureGame_GoToNextPhase = true;
				}
				else if (StorySceneManager.TutorialCaptureGame_VsIsOffScreen && this.EventID == 10)
				{
					this.SetUpStoryEvent(GameFont, Game1Instance);
				}
				else if (this.EventID == 15 && Game1.tutorialmode == ActiveTutorialMode.CaptureDiceGameDemo01 && this.lerperforNPC.Value > 1000f)
				{
					StorySceneManager.TutorialCaptureGame_IsComplete = true;
				}
				this.tutbox.CheckForTapToSkipText(MultiTouchTapArray, true, localplayer);
			}
			else if (this.currentEventType == StoryEventType.CaptureDiceMiniGameWithTextBox)
			{
				// TutorialCaptureGame_ScreenTapped is read here but never written in this class.
				if (this.EventID == 5 && StorySceneManager.TutorialCaptureGame_ScreenTapped && this.tutbox.paragraph.ParagraphIsComplete)
				{
					StorySceneManager.TutorialCaptureGame_GoToNextPhase = true;
					this.SetUpStoryEvent(GameFont, Game1Instance);
				}
				else if (this.EventID == 7 || this.EventID == 8 || this.EventID == 9 || this.EventID == 11 || this.EventID == 12 || this.EventID == 13 || this.EventID == 14)
				{
					if (StorySceneManager.TutorialCaptureGame_ScreenTapped && this.tutbox.paragraph.ParagraphIsComplete)
					{
						if (this.EventID == 14)
						{
							this.lerperforNPC.SetLerp(false, 1500f, 0f, 0.7f);
							this.SetUpStoryEvent(GameFont, Game1Instance);
						}
						else if (this.EventID >= 12 && this.EventID < 14)
						{
							this.SetUpStoryEvent(GameFont, Game1Instance);
						}
						else
						{
							StorySceneManager.TutorialCaptureGame_GoToNextPhase = true;
							this.SetUpStoryEvent(GameFont, Game1Instance);
						}
					}
				}
				// Text skipping is off while EventID is 9 to 11.
				if (this.EventID != 9 && this.EventID != 10 && this.EventID != 11)
				{
					this.tutbox.CheckForTapToSkipText(MultiTouchTapArray, true, localplayer);
				}
			}
			// Runs on every frame after the start delay, whatever the event type.
			this.UpdateStoryComplete(Game1Instance);
		}

		private void UpdateStoryComplete(Game1 GameInstance)
		{
			// Completion is checked only on the cue sheet's last event.
			if (this.LastEvent)
			{
				if (this.currentEventType == StoryEventType.Text || this.currentEventType == StoryEventType.TextBoxWithCoinsForTap)
				{
					if (this.tutbox.paragraph.ParagraphIsComplete)
					{
						this.StoryComplete = true;
					}
				}
				else if (this.currentEventType == StoryEventType.TowerShop)
				{
					this.StoryComplete = this.riskytowerstore.StoreIsComplete;
					// When the shop closes, the rest of the cut-scene is skipped and battle music
					// returns, with the hero's health bar that the scene's set-up hid.
					this.AutoSkipToEndOfCutScene = this.StoryComplete;
					if (this.StoryComplete)
					{
						MusicManager.playsong(SongTitle.RandomBattleMusic, ref GameInstance.MusicMngr, true);
						Hero.DrawHudBarForHero = true;
					}
				}
				// Any active coin holds StoryComplete at false even after the paragraph has
				// finished, so the scene waits until every coin in the list is inactive.
				if (this.currentEventType == StoryEventType.TextBoxWithCoinsForTap)
				{
					foreach (Coins coin in GameInstance.coins)
					{
						if (coin.bActive)
						{
							this.StoryComplete = false;
						}
					}
				}
			}
		}

		public void DrawStoryRoom(SpriteBatch pointspritebatch, Texture2D SpriteSheet, Texture2D HUDSheet, SpriteFont GameFont, SpriteBatch pointspritebatchtoplayer)
		{
			// The lerper's Value shifts both NPCs along X, which is how the capture-tutorial lerps
			// move them.
			this.NPC_character.DrawStoryNPC_Character(pointspritebatch, SpriteSheet, new Vector2(this.lerperforNPC.Value, 0f));
			if (this.TwoCharactersNotOne)
			{
				this.NPC_characterTwo.DrawStoryNPC_Character(pointspritebatch, SpriteSheet, new Vector2(this.lerperforNPC.Value, 0f));
			}
			if (this.currentEventType == StoryEventType.Text || this.currentEventType == StoryEventType.TextBoxWithCoinsForTap || this.currentEventType == StoryEventType.CaptureDiceMiniGameWithTextBox)
			{
				// In the capture-dice tutorial, the text box is drawn with the second sprite batch
				// instead of the first.
				if (Game1.tutorialmode == ActiveTutorialMode.CaptureDiceGameDemo01)
				{
					this.tutbox.DrawTutorialBox(GameFont, pointspritebatchtoplayer, HUDSheet);
					return;
				}
				this.tutbox.DrawTutorialBox(GameFont, pointspritebatch, HUDSheet);
				return;
			}
			else if (this.currentEventType == StoryEventType.TowerShop)
			{
				this.riskytowerstore.DrawRiskyTowerStore(pointspritebatch, HUDSheet, GameFont, pointspritebatchtoplayer, SpriteSheet);
			}
		}

		private LerpHandler_Float lerperforNPC;

		/// <summary>
		/// Passed by ref to the cue sheet and incremented after each event is set up. All tutorial
		/// checks compare against the incremented value.
		/// </summary>
		private int EventID;

		private float HoldTime;

		private float ElementTimer;

		private StoryEventType currentEventType;

		private StoryNPC__Character NPC_character;

		private StoryNPC__Character NPC_characterTwo;

		/// <summary>
		/// Replaced on each text-type event, and read by update and draw whenever the current type
		/// is a text type.
		/// </summary>
		private TutorialBox tutbox;

		private bool LastEvent;

		/// <summary>
		/// Set by UpdateStoryComplete each frame on the last event. With coins it stays false while
		/// any coin is active.
		/// </summary>
		public bool StoryComplete;

		public bool AutoSkipToEndOfCutScene;

		/// <summary>
		/// Seconds left before updateStoryRoom does anything past counting down.
		/// </summary>
		private float StartDelay;

		private bool TwoCharactersNotOne;

		private RiskyTowerStore riskytowerstore;

		internal static bool BlockCaptureDiceRollButton;

		internal static bool TutorialCaptureGame_VsIsOffScreen;

		internal static bool TutorialCaptureGame_GoToNextPhase;

		internal static bool TutorialCaptureGame_IsComplete;

		internal static bool TutorialCaptureGame_ScreenTapped;

		private bool CaptureDiceSngleCheckBoolean;

		/// <summary>
		/// Seconds left before another tap is accepted. Each advance resets it to 0.2.
		/// </summary>
		private float tapDelay;

		public static bool isCurrentlyPlayingCaptureDiceTutorial;
	}
}
