/*
 * Runs the monster hunter screen built from an info panel, a shop lerper, a button set and two
 * character portraits. The constructor is empty; SetUpNewMonsterHunterManager must run before
 * update or draw, because every part is created there. Each update advances the lerper, portraits
 * and info, then reads the buttons. A GoBack result sends every part sliding off and latches a
 * cancelling flag. The method returns true once the button lerp has finished. The portrait manager
 * below keeps a hero and a non-hero sprite, each placed by its own offset lerp along a shared
 * floor height. Its many setup methods only swap the non-hero's sprite rectangle and re-anchor its
 * origin to the rectangle's bottom.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PrilaTro
{
    /// <summary>
    /// Brings together the new design components, to control the new screen
    /// </summary>
    class MonsterHunterManager
    {
        MonsterHunterInfo monsterhunterInfo;

        MonsterHunterButtons monsterHunterButtons;

        MonsterHunter_CharacterPortraitManager CharacterPortraits;

        /// <summary>
        /// Latched true by GoBack and only cleared by the setup method, so the exit check keeps
        /// running until the lerp ends.
        /// </summary>
        bool SCreenCancelling = false;
        ShopLerper shoplerper ;

        

        public MonsterHunterManager()
        {
		}
	
		public void SetUpNewMonsterHunterManager(SpriteFont GameFont, int SelectedMonsterID,int SelectedLocalPlayerID, Player localplayer,bool RandomHunt)
		{
			SCreenCancelling = false;
			monsterhunterInfo = new MonsterHunterInfo();
			monsterhunterInfo.SetUpNewMonsterHunterInfo(GameFont, SelectedMonsterID,localplayer, RandomHunt);

			shoplerper = new ShopLerper();
			shoplerper.SetUp();

			monsterHunterButtons = new MonsterHunterButtons();
			monsterHunterButtons.setupHunterButtons(localplayer);

			CharacterPortraits = new MonsterHunter_CharacterPortraitManager();
			CharacterPortraits.SetUpMonsterHunterPortraits(localplayer.heroes[SelectedLocalPlayerID], true, 620f);
		}
	
		/// <summary>
		/// Returns true if the screen needs to exit 
		/// </summary>
		public bool UpdateMonsterHunterManager(float DeltaTime, Vector2[] MultiTouchTapArray, Game1 Game1Instance)
		{
			bool OkToExitMonsterHunterScreen = false;
			shoplerper.Update(DeltaTime);
			CharacterPortraits.UpdateMonsterHunterPortraits(DeltaTime);
			monsterhunterInfo.UpdateMonsterHunterInfoScreen(DeltaTime);


			ButtonResult OverallResult;
			// The buttons are read after the other parts update; OverallResult is only acted on
			// when ButtonChanged is true.
			bool ButtonChanged = monsterHunterButtons.UpdateHunterButtons(MultiTouchTapArray, DeltaTime, out OverallResult, Game1Instance.localplayer);

			if (ButtonChanged)
			{
				if (OverallResult == ButtonResult.GoBack){

					monsterHunterButtons.LerpOffScreen();
					shoplerper.LerpOffscreen();

                    SCreenCancelling = true;
                    CharacterPortraits.LerpBackToPedia();

					Game1Instance.menustatusbar.LerpStatusBarOffScreen(false, true);
					// Mode buttons are rebuilt as soon as the slide-off starts, not when it ends.
					Game1Instance.SetUpModeButtons();
				}


			}
			if (SCreenCancelling)
			{
				// Only the button lerp is awaited; the portraits and shop lerper may still be
				// moving when true is returned.
				if (monsterHunterButtons.IsLerpComplete())
				{
					OkToExitMonsterHunterScreen = true;
				}
			}

			return OkToExitMonsterHunterScreen;
		}

        public void DrawMonsterHunterManager(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont, Texture2D HUDSheet)
        {
           
			// Only the info panel follows the shop lerper's offset; the portraits use a zero
			// offset.
			monsterhunterInfo.DrawMonsterHunterScreen(GameFont, pointspritebatch, HUDSheet, new Vector2(shoplerper.lerpoffsetmanager.Offset.X,shoplerper.lerpoffsetmanager.Offset.Y));
            
            CharacterPortraits.DrawMonsterHunterPortrait(pointspritebatch, SpriteSheet,Vector2.Zero);

            monsterHunterButtons.DrawHunterButtons(pointspritebatch, SpriteSheet, GameFont);
        }

    }





    /// <summary>
    /// A centralised method for managing the monster and Header portriats for MonsterHunter
    /// </summary>
    class MonsterHunter_CharacterPortraitManager
    {
        /// <summary>
        /// The non-hero character; its horizontal draw scale is multiplied by
        /// NonHeroCharacterDirectionMultiplier.
        /// </summary>
        GameObject MonsterHunterPortrait;
        GameObject HeroPortrait;

        Lerp_OffsetManager HeroPosition;
        Lerp_OffsetManager HunterPosition;
        /// <summary>
        /// Y used for both characters' lerp start and target points; set by
        /// SetUpMonsterHunterPortraits.
        /// </summary>
        public float floorHeight;

        public MonsterHunter_CharacterPortraitManager()
        {
            // -1 flips the non-hero sprite horizontally in DrawMonsterHunterPortrait.
            NonHeroCharacterDirectionMultiplier = -1;
        }

		/// <summary>
		/// Each of these setters needs SetUpMonsterHunterPortraits to have created
		/// MonsterHunterPortrait first. Each one sets the origin Y to the rectangle height, so the
		/// sprite's bottom edge sits on its location.
		/// </summary>
		public void SetUpErrorPortraits()
		{
			MonsterHunterPortrait.DrawRect = CharacterRectangles.OfficerJoe;
			MonsterHunterPortrait.DrawOrigin.Y = MonsterHunterPortrait.DrawRect.Height;
		}

		public void SetUpRacoon()
		{
			MonsterHunterPortrait.DrawRect = CharacterRectangles.ShopKeeperWife;
			MonsterHunterPortrait.DrawOrigin.Y = MonsterHunterPortrait.DrawRect.Height;
		}
		public void SetUpArchitect()
		{
			MonsterHunterPortrait.DrawRect = CharacterRectangles.Architect;
			MonsterHunterPortrait.DrawOrigin.Y = MonsterHunterPortrait.DrawRect.Height;
		}
        public void SetUpQuestsGuy()
        {
            MonsterHunterPortrait.DrawRect = CharacterRectangles.QuestFreedomFighter;
            MonsterHunterPortrait.DrawOrigin.Y = MonsterHunterPortrait.DrawRect.Height;
        }
		public void SetUpCinemaGuy()
		{
			MonsterHunterPortrait.DrawRect = CharacterRectangles.CinemaUsher;
			MonsterHunterPortrait.DrawOrigin.Y = MonsterHunterPortrait.DrawRect.Height;
		}
		public void SetUpCosPlayGuy(PrilaTro.ShopInterirors.CosPlayConventionHall.CosplayCharacter CosPlayCharacterToGet)
		{
			// A value without a case keeps the previous rectangle, but the origin below is still
			// re-anchored to it.
			switch (CosPlayCharacterToGet)
			{
				case ShopInterirors.CosPlayConventionHall.CosplayCharacter.Adventure:
					{
						MonsterHunterPortrait.DrawRect = CharacterRectangles.Jour;
						break;

					}
				case ShopInterirors.CosPlayConventionHall.CosplayCharacter.Link:
					{
						MonsterHunterPortrait.DrawRect = CharacterRectangles.Linc;

						break;
					}
				case ShopInterirors.CosPlayConventionHall.CosplayCharacter.Tyrant:
					{
						MonsterHunterPortrait.DrawRect = CharacterRectangles.Tyrant;
                        break;
					}
                case ShopInterirors.CosPlayConventionHall.CosplayCharacter.MasterChef:
                    {
                        MonsterHunterPortrait.DrawRect = CharacterRectangles.GetMasterChefRect();
                        break;
                    }
			}
			MonsterHunterPortrait.DrawOrigin.Y = MonsterHunterPortrait.DrawRect.Height;
		}
        /// <summary>
        /// Unlike the other setters, this one leaves DrawOrigin as it was.
        /// </summary>
        public void SetForTyrtant()
        {
            MonsterHunterPortrait.DrawRect = CharacterRectangles.Tyrant;

        }
		public void SetUpSaleCamp()
		{
			MonsterHunterPortrait.DrawRect = CharacterRectangles.GetLarryGoogleRect();
			MonsterHunterPortrait.DrawOrigin.Y = MonsterHunterPortrait.DrawRect.Height;
		}

		public void SetUpCosPlayCostumeShop()
		{
			MonsterHunterPortrait.DrawRect = CharacterRectangles.CostumeShopPerson();
			MonsterHunterPortrait.DrawOrigin.Y = MonsterHunterPortrait.DrawRect.Height;
		}

		public void SetUpCryoCostumeShop()
		{
			MonsterHunterPortrait.DrawRect = CharacterRectangles.CryoPerson;
			MonsterHunterPortrait.DrawOrigin.Y = MonsterHunterPortrait.DrawRect.Height;
		}

		public void SetUpMiner()
		{
			MonsterHunterPortrait.DrawRect = CharacterRectangles.GetDiceSmasherGuysRect();
			MonsterHunterPortrait.DrawOrigin.Y = MonsterHunterPortrait.DrawRect.Height;
            // The miner also moves both characters' targets left, using the current floorHeight.
            SetTargetsToLeft();
		}

		public void SetUpSollenexPortraits()
		{
			MonsterHunterPortrait.DrawRect = CharacterRectangles.KongAnts;
			MonsterHunterPortrait.DrawOrigin.Y = MonsterHunterPortrait.DrawRect.Height;
		}

		public void SetUpKingdonPortraits()
		{
			MonsterHunterPortrait.DrawRect = CharacterRectangles.KingdomOfCourage;
			MonsterHunterPortrait.DrawOrigin.Y = MonsterHunterPortrait.DrawRect.Height;
		}

		public void SetUpTeacher()
		{
			MonsterHunterPortrait.DrawRect = CharacterRectangles.Teacher;
			MonsterHunterPortrait.DrawOrigin.Y = MonsterHunterPortrait.DrawRect.Height;
		}

        public void SetTargetsToLeft()
        {
            // Hero comes in from X -200 to 200, and the other character from 200 past the right
            // edge to 450, leaving a gap of 250.
            HeroPosition.SetUpCustomLerp(new Vector2(-200, floorHeight), new Vector2(200, floorHeight));
            HunterPosition.SetUpCustomLerp(new Vector2(Game1.ReferenceScreenRes.X + 200, floorHeight), new Vector2(450, floorHeight));
        }
        public void SetMoreCentral()
        {
            // Targets 412 and 712 keep a gap of 300, closer to the middle than the default 500 and
            // 800.
            HeroPosition.SetUpCustomLerp(new Vector2(-200, floorHeight), new Vector2(412, floorHeight));
            HunterPosition.SetUpCustomLerp(new Vector2(Game1.ReferenceScreenRes.X + 200, floorHeight), new Vector2(712, floorHeight));
        }
        public void SetUpMonsterHunterPortraits(Hero hero, bool MonsterHunter_NotShop, float _floorheight = 620)
        {
            // For example, a reduction multiplier of 0.5 gives a scale of 5 for both sprites.
            float Scale = 10*Game1.ScreenRationReductionMultiplier.Y;
            MonsterHunterPortrait = new GameObject();
            MonsterHunterPortrait.scale = Scale;
            if (MonsterHunter_NotShop)
            {
                MonsterHunterPortrait.DrawRect = CharacterRectangles.MonsterHunter;
            }
            else
            {
                MonsterHunterPortrait.DrawRect = CharacterRectangles.DiceOlogistShopGuy;
            }
            
            // Centres the origin, then moves Y to the bottom, so each sprite is anchored at its
            // bottom centre.
            MonsterHunterPortrait.SetDrawOriginToCentre();
            MonsterHunterPortrait.DrawOrigin.Y = MonsterHunterPortrait.DrawRect.Height;
            
            HeroPortrait = new GameObject();
            HeroPortrait.scale = Scale;
            HeroPortrait.DrawRect = hero.DrawRect;

            HeroPortrait.SetDrawOriginToCentre();
            HeroPortrait.DrawOrigin.Y = HeroPortrait.DrawRect.Height;

            HunterPosition = new Lerp_OffsetManager();
            HeroPosition = new Lerp_OffsetManager();
            // Assigned before the lerps below, which read it; the later target setters also depend
            // on it.
            floorHeight = _floorheight;

            // Both characters start off screen, one on each side, and lerp in to 500 and 800.
            HeroPosition.SetUpCustomLerp(new Vector2(-200,floorHeight), new Vector2(500, floorHeight));
            HunterPosition.SetUpCustomLerp(new Vector2(Game1.ReferenceScreenRes.X + 200, floorHeight), new Vector2(800, floorHeight));


        }

        /// <summary>
        /// quick code to set thue hero monster if they change costume outside the MonsterHunter Box
        /// </summary>
        public void SetNewHeroAfterCostumeChange(int TemplateArrayIndex, int Skin)
        {
            // Keeps the position but re-anchors to the new rectangle's bottom centre, as in setup.
            HeroPortrait.DrawRect = Hero.GetHeroRectangle(TemplateArrayIndex, Skin);
            HeroPortrait.SetDrawOriginToCentre();
            HeroPortrait.DrawOrigin.Y = HeroPortrait.DrawRect.Height;
        }

        public void SetupCustomLerp(Vector2 _originHero, Vector2 _targetHero, Vector2 _originHunter, Vector2 _targetHunter)
        {
            HeroPosition.SetUpCustomLerp(_originHero, _targetHero);
            HunterPosition.SetUpCustomLerp(_originHunter, _targetHunter);
        }

        public void DoSpecialUpdateForRankUp(int Frame)
        {
            if(Frame == 0)
            {
                MonsterHunterPortrait.DrawRect = CharacterRectangles.QuestFreedomFighter;
                // Frame 0 uses an origin one unit past its height, while frame 1 uses its exact
                // height.
                MonsterHunterPortrait.DrawOrigin.Y = MonsterHunterPortrait.DrawRect.Height + 1; 
            }
            else
            {
                MonsterHunterPortrait.DrawRect = CharacterRectangles.QuestFreedomFighterFrame1;
                MonsterHunterPortrait.DrawOrigin.Y = MonsterHunterPortrait.DrawRect.Height;
            }
        }

        public void UpdateMonsterHunterPortraits(float DeltaTime)
        {
            HeroPosition.UpdateLerp(DeltaTime);
            HunterPosition.UpdateLerp(DeltaTime);

            // Update copies the lerped offsets into vLocation; draw then adds its own offset on
            // top.
            HeroPortrait.vLocation = new Vector2(HeroPosition.Offset.X, HeroPosition.Offset.Y);
            MonsterHunterPortrait.vLocation = new Vector2(HunterPosition.Offset.X, HunterPosition.Offset.Y);

        }

        public bool IsLerpComplete()
        {
            // Reports only the hero's lerp; the other character's lerp is not checked.
            return HeroPosition.IsLerpComplete();
        }

        public void LerpBackToPedia()
        {
            if (HunterPosition != null)
            {
                // Both lerps switch to speed 2 as they head off; the null checks let this run
                // before setup.
                HunterPosition.LerpOffScreen(true, false);
                HunterPosition.SetLerpSpeed(2);
            }

            if (HeroPosition != null)
            {
                HeroPosition.LerpOffScreen(true, false);
                HeroPosition.SetLerpSpeed(2);
            }
        }


        /// <summary>
        /// A method to restar the case for the Monster Jeep Upgrade
        /// thios sets the boxes in central, and then have teh hero run off
        /// </summary>
        public void ResetForJeepScreenLerp()
        {
            if (HunterPosition != null)
            {
                // Puts the targets back to 450 and 200, the same as SetTargetsToLeft, without
                // restarting the lerps.
                HunterPosition.TargetOffset.X = 450;
            }

            if (HeroPosition != null)
            {
                HeroPosition.TargetOffset.X = 200;
            }
        }

        /// <summary>
        /// so the Monster runs back on screen now, it has been caught
        /// </summary>
        public void BeginMonsterRevealForJeep()
        {
            // Sends the hero to X -2048, off the left side. The other character moves to 350 and,
            // with the multiplier at 1, is drawn unflipped.
            HeroPosition.TargetOffset.X = -2048;
            HunterPosition.TargetOffset.X = 350;

            NonHeroCharacterDirectionMultiplier = 1.0f;

        }

        /// <summary>
        /// this sets the boxes back on TceScreen, offset to the left, 
        /// makes space for the jeep.
        /// </summary>
        public void SetForJeepScreenLerp()
        {
            if (HunterPosition != null)
            {
                // Shifts both targets further left to 240 and 100.
                HunterPosition.TargetOffset.X = 240;
            }

            if (HeroPosition != null)
            {
                HeroPosition.TargetOffset.X = 100;
            }
        }

        /// <summary>
        /// Sign of the non-hero sprite's horizontal scale: -1 draws it mirrored, and 1 draws it as
        /// stored.
        /// </summary>
        public float NonHeroCharacterDirectionMultiplier;

        public void DrawMonsterHunterPortrait(SpriteBatch pointspritebatch,Texture2D SpriteSheet,Vector2 Offset)
        {
            HeroPortrait.Draw(pointspritebatch,SpriteSheet, HeroPortrait.vLocation + Offset,HeroPortrait.scale,0,true);
            // Only this sprite gets its vertical scale multiplied by
            // ScreenRatioUpwardsMultiplier.Y; its horizontal scale carries the direction sign.
            MonsterHunterPortrait.Draw(pointspritebatch, SpriteSheet, MonsterHunterPortrait.vLocation + Offset, new Vector2(NonHeroCharacterDirectionMultiplier*MonsterHunterPortrait.scale, (MonsterHunterPortrait.scale) * Game1.ScreenRatioUpwardsMultiplier.Y), 0, true, MonsterHunterPortrait.DrawRect, MonsterHunterPortrait.fAlpha, MonsterHunterPortrait.GetColour());
        }
    }
}
