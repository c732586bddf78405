/*
 * Base class for heroes and monsters in battle. It keeps each character's battle flags, its
 * BattleData (health, poison, XP, health bar, capture message), an attack body, walk animation,
 * flight bobbing and spawn-effect state. ResetForGame must run before the per-frame updates,
 * because it creates the health bar and the DamageOverLay and
 * SelectedRectangleColour_UseRedForAlpha objects that later calls use without null checks. For
 * opponents, UpdateOpponents picks a dead, dying or active path each frame. The active path runs
 * GenericSmartObjectUpdate (colours, overlays, bars, movement, animation, highlight, poison
 * status) and then tap selection. The draw overloads draw the current sprite frame and, when
 * BattleData has a secondary colour, a tinted second frame next to it on the sheet.
 */
namespace PrilaTro
{
    using System;
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Graphics;
    using PrilaTro.attack;


    /// <summary>
    /// Several methods below branch on whether the runtime type is Hero or Monster. Anything that
    /// is neither follows the non-Monster branch when drawing and the non-Hero branch elsewhere.
    /// </summary>
    [Serializable]
    public abstract class SmartObject : GameObject
    {
        public int ID;

        /// <summary>
        /// Used without null checks by most methods here, so it must be assigned before
        /// UpdateBattleData, any draw call, ResetForGame or any update runs.
        /// </summary>
        internal BattleData battledata;

        //the variables for animation
        public bool IsOpponnet;
        /// <summary>
        /// When true, landing at the end of a fall in UpdateCharacterPosition skips both the camera
        /// shake and the landing sound.
        /// </summary>
        public bool BlockScreenShake;

        /// <summary>
        /// Created in the constructor. UpdateBattleData copies the attack origin and weak point
        /// into it from battledata.
        /// </summary>
        protected AttackBody mAttackBody;

        public bool CanBeCaught;
        public bool HasBeenCaught;
        public bool tooPowerfull_PlayerhasnoCaptureDice;

        public bool ReadyToAttack;
        /// <summary>
        /// Together with MonsterSelected, this makes GenericSmartObjectUpdate refresh the highlight
        /// quad.
        /// </summary>
        public bool Attacking; // == show attack animation

        public bool Dead;
        public bool MonsterSelected;
        /// <summary>
        /// For non-hero characters this is the height given to the highlight quad and the height of
        /// the tap box in UpdateSelectionTaps.
        /// </summary>
        public int HeadHeight;
        public bool HiddenSelectedForAttack;

        internal static PoisonDeathEffect deatheffect;//used for posion,it's easeier to just have one static of this(if ever prilatro gets more monster and some may use posion at once

        /// <summary>
        /// Added to DrawOrigin.Y, so the sprite is drawn raised above its position by this many
        /// source pixels times scale. Also raises the tap box and the poison-death coin and effect
        /// positions.
        /// </summary>
        public int FlightHeight;
        public int CharacterWidth;
        public string CharacterName;
        /// <summary>
        /// UpdateOpponents clears this, and resets FallSpeed to 1, once vLocation has reached
        /// TargetWorldPosition.
        /// </summary>
        public bool AllowCharacterMovement; //when selecting an opponent the monsters can move into position
        /// <summary>
        /// UpdateCharacterPosition moves vLocation toward this point. Taps are accepted only while
        /// vLocation equals it exactly.
        /// </summary>
        public Vector2 TargetWorldPosition;
        public float LerpOnToScreenTransitionTime = 1.5f;
        private float TargetWorldLerpTimer;

        public AnimationState animationstate;
        private bool CanAnimate;//heroes only
        /// <summary>
        /// Walk-cycle index, kept in the range 0 to 3 by UpdateAnimation.
        /// </summary>
        public int Frame;
        /// <summary>
        /// Seconds per walk frame, set to 0.05 in the constructor, so the four-frame cycle lasts
        /// 0.2 seconds.
        /// </summary>
        private float FrameRate;
        private float FrameTimer;

        /// <summary>
        /// Movement speed in world units per second, multiplied by FallSpeed in
        /// UpdateCharacterPosition.
        /// </summary>
        public float WalkSpeed;
        /// <summary>
        /// Movement multiplier. While Falling it grows by 2 per second. It is set back to 1 when
        /// UpdateOpponents ends the movement.
        /// </summary>
        public float FallSpeed = 1.0f;
        public bool Falling;
        public bool Flying;

        /// <summary>
        /// Flight bobbing state. UpdateFlightSin advances the timer and computes the X and Y values
        /// from the two rates, which SetflightValues fills with random values.
        /// </summary>
        public float FlightSinTimer;
        public float FlightSinRateX;
        public float FlightSinRateY;
        public float FlightSinValueY;
        public float FlightSinValueX;
        public float FlightSinMultiplierX;
        public float FlightSinMultiplierY;

        /// <summary>
        /// Created in ResetForGame. TakeDamage flashes it red and HealthBonusEarned flashes it
        /// green. Its DrawRect starts with zero width until SetDamageRect fills it in.
        /// </summary>
        public GameObject DamageOverLay;
        /// <summary>
        /// Also used by DoPoisonDamage as the index into MonstersSeenThisRound_Temp.
        /// </summary>
        public int TemplateCharacterArrayIndexID;// to help with accessing the correct herostats array from charatersave

        public bool Boss;
        public int[] DiceSelectionOrderForInput;
        public int[] TempDiceSelectionOrderForInput;
        public MonsterAIController monsterAIcontroller;

        /// <summary>
        /// A white-pixel object created in ResetForGame. UpdateWhiteOverlayColourCycle cycles its
        /// colour each frame.
        /// </summary>
        public GameObject SelectedRectangleColour_UseRedForAlpha;
        public HighlightQuad highlightquad;

        /// <summary>
        /// Set when a non-opponent dies from poison. Cleared by revive and ResetForGame.
        /// </summary>
        public bool CharacterIsWaitingForRevivalFromPoisonMessage;

        /// <summary>
        /// The PokeSpawn fields are driven by UpdatePokeSpawn. PokeSpawnInsteadOfPokeCapture
        /// selects between the shrinking mode and the grow-then-flash mode, and PokeSpawnComplete
        /// reports that the chosen mode has finished.
        /// </summary>
        public bool PokeSpawningActive;
        public bool PokeSpawnComplete;
        public bool PokeSpawnInsteadOfPokeCapture;
        public float PokespawnTimer;
        public float PokeSpawnYScale;
        public float PokeSpawnAlpha;
        public bool PokeSpawnBool;

        /// <summary>
        /// Each concrete subclass must implement this. The base DoPoisonDamage below takes the same
        /// two arguments.
        /// </summary>
        public abstract bool DoPoisonDamageAtStartOfTurn(Game1 Game1Instance, PoisonDeathEffect poisoneffect);

        /// <summary>
        /// Base GameObject construction runs first. The `this is Hero` test in SetUpCustomVariables
        /// still sees the final runtime type, so heroes and monsters are set up differently from
        /// here.
        /// </summary>
        public SmartObject()
        {
            this.mAttackBody = new AttackBody();
            this.mAttackBody.UpdateTransform(1.0f, new Vector2(0.0f), new Vector2(0.0f), 0.0f, false);

            IsOpponnet = false;
            SetUpCustomVariables();
            FrameRate = 0.05f;


        }

        public AttackBody GameAttackBody
        {
            get { return this.mAttackBody; }
        }

        
        public BattleData GameBattleData
        {
            get { return this.battledata; }
        }

        /// <summary>
        /// Must be called again whenever battledata is replaced or its attack origin or weak point
        /// change, because the values are copied, not linked.
        /// </summary>
        public void UpdateBattleData()
        {
            this.mAttackBody.ModelAttackOrigin = this.battledata.AttackOrigin;
            this.mAttackBody.ModelTargetStartPoint = this.battledata.WeakPoint;
        }

        public void SetSecondaryRectangle()
        {
            if (this is Monster)
            {
            }
        }


        /// <summary>
        /// Draws the character, its XP bar and a level label at Position. The current scale and
        /// alpha are saved, overridden and restored at the end, but vLocation stays at Position and
        /// the draw origin stays centred. With UsePassedInScaleAndAlpha, FusionScale 3 and
        /// ScaleMultiplier 0.5, the sprite is drawn at scale 1.5.
        /// </summary>
        public void DrawOnFusionScreen(SpriteBatch pointspritebatch, Texture2D SpriteSheet,SpriteFont GameFont,Vector2 Position,float FusionScale,bool UsePassedInScaleAndAlpha, float Alpha, float ScaleMultiplier)
        {
            vLocation = Position;
            float LocalScale = scale;
            scale = FusionScale;
            float TempLocalAlpha = fAlpha; ;
            SetDrawOriginToCentre();

            if (UsePassedInScaleAndAlpha)
            {
                fAlpha = Alpha;
                scale = scale * ScaleMultiplier;
            }
            

            // With four arguments, overload resolution picks the camera-shake/flip overload. The
            // four-bool overload needs a default filled in, so it loses.
            SimpleDrawCharacter(pointspritebatch, SpriteSheet, false,false);
            battledata.xpbar.DrawXPBar(pointspritebatch, SpriteSheet, GameFont, Position, 1.0f);
            // The level label is drawn 170 pixels above Position, in light blue.
            TextFunctions.DrawJustifiedText(AllGameText.SmartObject_LVL + battledata.CurrentXPLevel,3.0f, vLocation - new Vector2(0,170), Color.LightBlue, 1.0f, GameFont, pointspritebatch, true,false);
            scale = LocalScale;
            fAlpha = TempLocalAlpha;
        }

        /// <summary>
        /// Fits the larger side of the current frame into MonsterMaxSize, then triples it. For a
        /// 32x16 frame and a max size of 64: min(64/32, 64/16) = 2, so the result is 6.
        /// </summary>
        public float GetFusionScale()
        {
            float scalelocal = 6.0f;
            scalelocal = Math.Min(MonsterPediaMonster.MonsterMaxSize / DrawRect.Width, MonsterPediaMonster.MonsterMaxSize / DrawRect.Height);
            scalelocal = scalelocal * 3.0f;

            return scalelocal;
        }

        public void SetUpSmartObjectAfterLoad()
        {

        }

        /// <summary>
        /// Dispatches by type: heroes go to the treasure-room overload and all others to the
        /// monsters-alive overload. Both targets are empty here.
        /// </summary>
        public virtual void DrawSmartObject(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteBatch pointspritebatchtoplayer, SpriteFont GameFont,bool TreasureRoomActiveNow, Texture2D HUDSheet,int numberofmonstersstillalive)
        {
            if (this is Hero)
            {
                DrawSmartObject(pointspritebatch, SpriteSheet, pointspritebatchtoplayer, GameFont, TreasureRoomActiveNow, HUDSheet);
            }
            else
            {
                DrawSmartObject(pointspritebatch, SpriteSheet, pointspritebatchtoplayer, GameFont, numberofmonstersstillalive, HUDSheet);
            }
        }


        /// <summary>
        /// Does nothing in this class. Drawing through the dispatcher only happens if a subclass
        /// overrides this.
        /// </summary>
        public virtual void DrawSmartObject(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteBatch pointspritebatchtoplayer,SpriteFont GameFont,bool TreasureRoomActiveNow,Texture2D HUDSheet)
        {

        }

        /// <summary>
        /// Does nothing in this class. Drawing through the dispatcher only happens if a subclass
        /// overrides this.
        /// </summary>
        public virtual void DrawSmartObject(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteBatch pointspritebatchtoplayer, SpriteFont GameFont, int numberofmonstersstillalive, Texture2D HUDSheet)
        {

        }

        /// <summary>
        /// Draws the current frame at vLocation plus any camera-shake offset, with the Y scale
        /// multiplied by ScreenRatioUpwardsMultiplier.Y. When AllowOpponntFlip is set and this is
        /// an opponent, it is mirrored by a negative X scale. A second, tinted layer follows if a
        /// secondary colour is set.
        /// </summary>
        public void SimpleDrawCharacter(SpriteBatch pointspritebatch, Texture2D SpriteSheet,bool UseCameraShake = false,bool AllowOpponntFlip = false)
        {

            Vector2 CameraShakeOffsetToUse = Vector2.Zero; ;
            if (UseCameraShake)
            {
                CameraShakeOffsetToUse = CameraShake.CameraShakeOffset;
            }

            float flipvalue = 1;
            if (AllowOpponntFlip && IsOpponnet)
            {
                flipvalue = -1;
            }


            Draw(pointspritebatch, SpriteSheet,  (vLocation+ CameraShakeOffsetToUse), new Vector2(scale*flipvalue, scale*Game1.ScreenRatioUpwardsMultiplier.Y),0, true, this.DrawRect, fAlpha, GetColour());
            // A SecondaryColour.X of -1 means no secondary layer exists.
            if (battledata.SecondaryColour.X != -1)
            {
                if (this is Monster)
                {
                   
                    // For monsters the tint layer is the frame just to the right, after a 1-pixel
                    // gap. DrawRect (10,20,32,32) gives (43,20,32,32).
                    Draw(pointspritebatch, SpriteSheet, (vLocation + CameraShakeOffsetToUse), new Vector2(scale * flipvalue, scale * Game1.ScreenRatioUpwardsMultiplier.Y), 0, true, new Rectangle(this.DrawRect.X+this.DrawRect.Width+1, this.DrawRect.Y, this.DrawRect.Width, this.DrawRect.Height), fAlpha, new Color(battledata.SecondaryColour.X, battledata.SecondaryColour.Y, battledata.SecondaryColour.Z));
                }
                else
                {
                    // For others the tint layer is the frame just above, after a 1-pixel gap.
                    // DrawRect (10,50,32,32) gives (10,17,32,32).
                    Draw(pointspritebatch, SpriteSheet, (vLocation + CameraShakeOffsetToUse), new Vector2(scale * flipvalue, scale * Game1.ScreenRatioUpwardsMultiplier.Y), 0, true, new Rectangle(this.DrawRect.X, this.DrawRect.Y - (this.DrawRect.Height + 1), this.DrawRect.Width, this.DrawRect.Height), fAlpha, new Color(battledata.SecondaryColour.X, battledata.SecondaryColour.Y, battledata.SecondaryColour.Z));
                }
            }
        }

        /// <summary>
        /// Points the damage overlay at the frame below the sprite for heroes (Y + Height + 1) or
        /// at the frame to the left for others (X - (Width + 1)). The directions differ from the
        /// secondary-colour layer.
        /// </summary>
        public void SetDamageRect()
        {
            if (this is Hero)
            {
                DamageOverLay.DrawRect = new Rectangle(DrawRect.X, DrawRect.Y + DrawRect.Height+1, DrawRect.Width, DrawRect.Height);
            }
            else
            {
                DamageOverLay.DrawRect = new Rectangle(DrawRect.X - (DrawRect.Width + 1), DrawRect.Y, DrawRect.Width, DrawRect.Height);
            }

        }


        /// <summary>
        /// This overload is only chosen when DrawWithGlow is passed explicitly, since a
        /// four-argument call resolves to the overload above. The opponent branch draws the main
        /// frame at alpha 1.0 whatever fAlpha is, while the tint and glow layers use fAlpha.
        /// </summary>
        public void SimpleDrawCharacter(SpriteBatch pointspritebatch, Texture2D SpriteSheet, bool UseCameraShake, bool isOpponent, bool DrawWithGlow = false)
        {
            // Needs DamageOverLay to exist, so ResetForGame must have run.
            if (DrawWithGlow && DamageOverLay.DrawRect.Width == 0)
            {//damage overlay initializes to 0 width
                SetDamageRect();
            }

            Vector2 CameraShakeOffsetToUse = Vector2.Zero; ;
            if (UseCameraShake)
            {
                CameraShakeOffsetToUse = CameraShake.CameraShakeOffset;
            }
            if (isOpponent)
            {
                Draw(pointspritebatch, SpriteSheet, (vLocation + CameraShakeOffsetToUse), new Vector2(scale * -1, scale * Game1.ScreenRatioUpwardsMultiplier.Y), 0, true, this.DrawRect, 1.0f, GetColour());
                if (battledata.SecondaryColour.X != -1) // if we're passing data in then there should be a secondary colour set up
                {
                    if (this is Monster)
                    {
                        Draw(pointspritebatch, SpriteSheet, (vLocation + CameraShakeOffsetToUse), new Vector2(scale * -1, scale * Game1.ScreenRatioUpwardsMultiplier.Y), 0, true, new Rectangle(this.DrawRect.X + this.DrawRect.Width + 1, this.DrawRect.Y, this.DrawRect.Width, this.DrawRect.Height), fAlpha, new Color(battledata.SecondaryColour.X, battledata.SecondaryColour.Y, battledata.SecondaryColour.Z));
                    }
                    else
                    {
                        Draw(pointspritebatch, SpriteSheet, (vLocation + CameraShakeOffsetToUse), new Vector2(scale * -1, scale * Game1.ScreenRatioUpwardsMultiplier.Y), 0, true, new Rectangle(this.DrawRect.X, this.DrawRect.Y - (this.DrawRect.Height + 1), this.DrawRect.Width, this.DrawRect.Height), fAlpha, new Color(battledata.SecondaryColour.X, battledata.SecondaryColour.Y, battledata.SecondaryColour.Z));
                    }
                }
                if (DrawWithGlow)
                {
                    // The glow alpha follows the flashing red channel of
                    // CharacterSelect.FastFlashingLessExtreme, scaled by the sprite's alpha, so
                    // the overlay pulses.
                    Draw(pointspritebatch, SpriteSheet, (vLocation + CameraShakeOffsetToUse), new Vector2(scale * -1, scale * Game1.ScreenRatioUpwardsMultiplier.Y), 0, true, DamageOverLay.DrawRect, CharacterSelect.FastFlashingLessExtreme.fRed * fAlpha, Color.White);
                }
            }
            else
            {
                // The non-opponent branch uses the scalar-scale Draw overload with no
                // ScreenRatioUpwardsMultiplier term and no flip.
                Draw(pointspritebatch, SpriteSheet, (vLocation + CameraShakeOffsetToUse), scale, 0, true);
                if (battledata.SecondaryColour.X != -1) // if we're passing data in then there should be a secondary colour set up
                {
                    if (this is Monster)
                    {
                        Draw(pointspritebatch, SpriteSheet, (vLocation + CameraShakeOffsetToUse), scale, 0, true, new Rectangle(this.DrawRect.X + this.DrawRect.Width + 1, this.DrawRect.Y, this.DrawRect.Width, this.DrawRect.Height), fAlpha, new Color(battledata.SecondaryColour.X, battledata.SecondaryColour.Y, battledata.SecondaryColour.Z));
                    }
                    else
                    {
                        Draw(pointspritebatch, SpriteSheet, (vLocation + CameraShakeOffsetToUse), scale, 0, true, new Rectangle(this.DrawRect.X, this.DrawRect.Y - (this.DrawRect.Height + 1), this.DrawRect.Width, this.DrawRect.Height), fAlpha, new Color(battledata.SecondaryColour.X, battledata.SecondaryColour.Y, battledata.SecondaryColour.Z));
                    }
                }

                if (DrawWithGlow)
                {
                    Draw(pointspritebatch, SpriteSheet, (vLocation + CameraShakeOffsetToUse), scale, 0, true, DamageOverLay.DrawRect, CharacterSelect.FastFlashingLessExtreme.fRed * fAlpha, Color.White);
                }
            }
        }

       
        /// <summary>
        /// Like the other overloads, but the flip comes from the IsOpponnet field and sinOffset is
        /// added to the position of every layer, for example a flight-bobbing offset.
        /// </summary>
        public void SimpleDrawCharacter(SpriteBatch pointspritebatch, Texture2D SpriteSheet, bool UseCameraShake, Vector2 sinOffset)
        {
                Vector2 CameraShakeOffsetToUse = Vector2.Zero; ;
                if (UseCameraShake)
                {
                    CameraShakeOffsetToUse = CameraShake.CameraShakeOffset;
                }
                if (IsOpponnet)
                {
                    Draw(pointspritebatch, SpriteSheet, (this.vLocation + CameraShakeOffsetToUse + sinOffset), new Vector2(this.scale * -1, this.scale * Game1.ScreenRatioUpwardsMultiplier.Y), 0, true, this.DrawRect, this.fAlpha, GetColour());

                    if (battledata.SecondaryColour.X != -1) // if we're passing data in then there should be a secondary colour set up
                    {
                        if (this is Monster)
                        {
                            Draw(pointspritebatch, SpriteSheet, (this.vLocation + CameraShakeOffsetToUse + sinOffset), new Vector2(this.scale * -1, this.scale * Game1.ScreenRatioUpwardsMultiplier.Y), 0, true, new Rectangle(this.DrawRect.X + this.DrawRect.Width + 1, this.DrawRect.Y, this.DrawRect.Width, this.DrawRect.Height), this.fAlpha, new Color(battledata.SecondaryColour.X, battledata.SecondaryColour.Y, battledata.SecondaryColour.Z));
                        }
                        else
                        {
                            Draw(pointspritebatch, SpriteSheet, (this.vLocation + CameraShakeOffsetToUse+ sinOffset), new Vector2(this.scale * -1, this.scale * Game1.ScreenRatioUpwardsMultiplier.Y), 0, true, new Rectangle(this.DrawRect.X, this.DrawRect.Y - (this.DrawRect.Height + 1), this.DrawRect.Width, this.DrawRect.Height), this.fAlpha, new Color(battledata.SecondaryColour.X, battledata.SecondaryColour.Y, battledata.SecondaryColour.Z));
                        }
                    }
                }
                else
                {
                    Draw(pointspritebatch, SpriteSheet, (this.vLocation + CameraShakeOffsetToUse+ sinOffset), this.scale, 0, true);

                    if (battledata.SecondaryColour.X != -1) // if we're passing data in then there should be a secondary colour set up
                    {
                        if (this is Monster)
                        {
                            Draw(pointspritebatch, SpriteSheet, (this.vLocation + CameraShakeOffsetToUse + sinOffset), this.scale, 0, true, new Rectangle(this.DrawRect.X + this.DrawRect.Width + 1, this.DrawRect.Y, this.DrawRect.Width, this.DrawRect.Height), this.fAlpha, new Color(battledata.SecondaryColour.X, battledata.SecondaryColour.Y, battledata.SecondaryColour.Z));
                        }
                        else
                        {
                            Draw(pointspritebatch, SpriteSheet, (this.vLocation + CameraShakeOffsetToUse + sinOffset), this.scale, 0, true, new Rectangle(this.DrawRect.X, this.DrawRect.Y - (this.DrawRect.Height + 1), this.DrawRect.Width, this.DrawRect.Height), this.fAlpha, new Color(battledata.SecondaryColour.X, battledata.SecondaryColour.Y, battledata.SecondaryColour.Z));
                        }
                    }
                }

        }

        //kill fade
        public void SetKillFade()
        {
            // battledata.Dying, set below, is what UpdateOpponents checks, together with an
            // fTargetAlpha of zero, to stop spawn, flight and tap handling while the fade runs.
            SetAlpha(true,0.5f,1.0f,0);
            battledata.characterhealthbar.SetAlpha(true, 0.4f, 1.0f, 0);
            battledata.Dying = true;
            battledata.poisonstatus.SetAlpha(true, 0.3f, 1.0f, 0);

            
        }


        /// <summary>
        /// Runs from the constructor. It creates a highlight quad and an AI controller for every
        /// instance, heroes included.
        /// </summary>
        private void SetUpCustomVariables()
        {
            if (this is Hero)
            {
                CanAnimate = true;
            }
            else
            {
                CanAnimate = false;
            }

            Falling = false;
            highlightquad = new HighlightQuad();
            monsterAIcontroller = new MonsterAIController();
        }

        /// <summary>
        /// Clears the death and poison state and brings health back to (upgrade level + 1) times
        /// the per-level amount, capped at MaxHealth. With upgrade level 2 and 20 per level, that
        /// is 60; with a MaxHealth of 50 it becomes 50.
        /// </summary>
        public void revive()
        {
            CharacterIsWaitingForRevivalFromPoisonMessage = false;
            battledata.CurrentPoisonValue = 0;
            battledata.ReviveRejected_NowPermanentlyDead = false;
            Dead = false;
            battledata.Dead = false;
            battledata.Dying = false;

            int startinghealth = (Player.ShopItems_PheonixUp_UpgradeLevelLevel + 1) * GameBalancing_ItemCosts.PhoenixUp_StartingHealthPerItemLevel; 
            if (startinghealth > battledata.MaxHealth)
            {//don't let the player go above max values
                startinghealth = battledata.MaxHealth;
            }

            battledata.Health = startinghealth;
            // The bar is zeroed first and the new health is then added, so it shows exactly the
            // revived value rather than the old one.
            battledata.characterhealthbar.SetHealthBarToSpecificValue(0);
            battledata.characterhealthbar.AddHealth(battledata.Health);

               // Sets the sprite's alpha values back to 1.0, undoing the fade that SetKillFade
               // started.
               SetAlpha(false, 1.0f,1.0f, 1.0f);

               battledata.characterhealthbar.SetAlpha(true, 0.4f, 0.0f,1.0f);


        }

        //ADD BONUS HEALTH
        public void IncreaseHealth(int ExtraHealth)
        {
            battledata.IncreaseHealth(ExtraHealth);
        }

        /// <summary>
        /// After the dice range is fetched, the current NumberOfDice is added to the turn's running
        /// total. Calling this twice in one turn counts the dice twice.
        /// </summary>
        public void GetDiceValues(out int Low,out int High,System.Random Rnd, int CurrentAttackValue_JustDice, Game1 Game1Instance)
        {
            Low = 0;
            High = 0;
            battledata.GetDiceValues(out Low, out High, Rnd, true, true, CurrentAttackValue_JustDice, Game1Instance);
            this.battledata.TotalDiceSpawnedThisTurn += battledata.NumberOfDice;
        }


        /// <summary>
        /// Each frame, steps vLocation toward TargetWorldPosition at WalkSpeed times FallSpeed, and
        /// snaps onto the target on overshoot or NaN. On arrival it ends the fall, plays the
        /// landing shake and sound, and returns to standing. Example: from (0,0) toward (10,0) at
        /// speed 100 with a delta of 0.016, the step is 1.6. From (9,0), the same step lands on
        /// (10.6,0), the reversed direction gives a dot of -1, and the position snaps to (10,0).
        /// </summary>
        public void UpdateCharacterPosition(float DeltaTime)
        {
          

            // Since && binds tighter than ||, the Walking state alone keeps this block running
            // even when movement is not allowed.
            if (TargetWorldPosition != vLocation && AllowCharacterMovement || animationstate == AnimationState.Walking)
            {
                if (vLocation != TargetWorldPosition || animationstate == AnimationState.Walking)
                {
                    if (this is Hero)
                    {
                        animationstate = AnimationState.Walking;
                    }
                    bool ReachedTargetLocationThisFrame = false;

                        if (Falling)
                        {
                            // For example, after half a second of falling, FallSpeed has risen
                            // from 1 to 2.
                            FallSpeed += DeltaTime * 2.0f;
                        }
                        Vector2 Direction = TargetWorldPosition - vLocation;
                        Direction.Normalize();
                        vLocation += WalkSpeed * Direction * DeltaTime * FallSpeed;

                    //this checks for overshooting
                    Vector2 Direction2 = TargetWorldPosition - vLocation;
                    Direction2.Normalize();
                    float dot = Vector2.Dot(Direction, Direction2);
                    if (dot < 0.0f)
                    {
                        vLocation = TargetWorldPosition;
                    }

                    // When the character is already at the target (entered through the Walking
                    // state), normalizing a zero vector gives NaN. NaN is the only value not equal
                    // to itself.
                    if (dot != dot)// test for NaN 
                    {
                        vLocation = TargetWorldPosition;
                    }

                    if (vLocation == TargetWorldPosition)
                    {
                        ReachedTargetLocationThisFrame = true;
                    }

                    if (ReachedTargetLocationThisFrame)
                    {
                        if (Falling)
                        {
                            Falling = false;

                            if (!BlockScreenShake)
                            {
                                CameraShake.BeginCameraShake(Game1.Rnd, 1.5f, 1.0f, true, true, 1.5f);

                                Game1.PlaySpecificSoundEffect(SoundEffectType.InGame_BossLands);
                            }
                        }

                        // Heroes also reset to frame 0 and their standing rectangle, so the walk
                        // cycle does not stay on a mid-step frame.
                        animationstate = AnimationState.Standing;

                        if (this is Hero)
                        {
                            this.Frame = 0;
                            SetStandingDrawRectangle();
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Tints the damage overlay light green and flashes it.
        /// </summary>
        public void HealthBonusEarned()
        {
            DamageOverLay.SetAllColours(0.4f, 1, 0.4f);
            DamageOverLay.SetAlpha(false, 0.6f, 0.7f, 0);
        }

        /// <summary>
        /// Only Attack damage lowers health and the bar, and health is not clamped, so it can go
        /// negative. Any other type, such as the zero Poison call from DoPoisonDamage, only flashes
        /// the overlay red.
        /// </summary>
        public void TakeDamage(int DamageTaken, DicePointsType attacktype)
        {
            if (attacktype == DicePointsType.Attack)
            {
                battledata.Health -= DamageTaken;

                battledata.characterhealthbar.TakeDamage(battledata.Health,true);
            }

            DamageOverLay.SetAllColours(1, 0, 0);
            DamageOverLay.SetAlpha(false, 0.3f, 1, 0);
        }

      


        /// <summary>
        /// Advances at most one walk frame per call, wrapping 3 back to 0. If more than two frame
        /// periods have piled up, the leftover is dropped. With a 0.12 s delta: 0.12 - 0.05 = 0.07,
        /// which is still over 0.05, so the timer resets to 0.
        /// </summary>
        public void UpdateAnimation(float DeltaTime)
        {
            if (animationstate == AnimationState.Walking)
            {


                    FrameTimer += DeltaTime;
                    if (FrameTimer > FrameRate)
                    {
                        FrameTimer -= FrameRate;

                        if (FrameTimer > FrameRate)//to stop bugs when over-lagging to 0.5 fps on iPhone 3G for example - these can leave some characters animating continuously even though they are standing
                        {
                            FrameTimer = 0;
                        }


                        Frame++;
                        if (Frame > 3)
                        {
                            Frame = 0;
                        }

                        SetAnimationFrame();
                    }
              }
        }

        /// <summary>
        /// The walk frames sit to the right of the standing frame, each Width + 1 pixels apart. For
        /// a standing X of 100 and a width of 16, frame 0 gives 117 and frame 3 gives 168.
        /// </summary>
        public void SetAnimationFrame()
        {
                SetStandingDrawRectangle();
                DrawRect = new Rectangle((DrawRect.Left + DrawRect.Width + 1) + (Frame*(this.DrawRect.Width+1)), DrawRect.Top, DrawRect.Width, DrawRect.Height);
        }

        /// <summary>
        /// For heroes, picks the hero's standing frame for its template and skin, falling back to
        /// entry 2 when the index is out of range. It then anchors the origin at the bottom centre,
        /// so vLocation marks the feet. Non-heroes are left unchanged.
        /// </summary>
        public void SetStandingDrawRectangle()
        {
            
            if (this is Hero)
            {
                DrawRect = HeroData.herodataarray[2].DrawRectangle;//this should never get used
                if (this.TemplateCharacterArrayIndexID < HeroData.herodataarray.Length)
                {
                    DrawRect = Hero.GetHeroRectangle(this.TemplateCharacterArrayIndexID, (this as Hero).skin_Appearance);
                }
                SetDrawOriginToCentre();
                DrawOrigin.Y = DrawRect.Height;

              
            }

            else
            {
				
            }

        }

		/// <summary>
		/// Prepares the character for a new game: full health, a new health bar, fresh selection
		/// and damage overlays, no capture or poison state, and an origin raised by the flight
		/// height. Must run before the updates and any glow draw, since those use the objects
		/// created here.
		/// </summary>
		public void ResetForGame()
        {
			CharacterIsWaitingForRevivalFromPoisonMessage = false;
            battledata.NewXPEarnedThisRound = 0;
            battledata.ResetLevelUpStatsAtGameStart();

            battledata.Health = battledata.MaxHealth;
            CanBeCaught = false;
            HasBeenCaught = false;
            // A new bar is built at full health and then reset against battledata.
            battledata.characterhealthbar = new CharacterHealthBar(battledata.Health);

            MonsterSelected = false;
            highlightquad = new HighlightQuad();
            SelectedRectangleColour_UseRedForAlpha = new GameObject();
            SelectedRectangleColour_UseRedForAlpha.DrawRect = Game1.WhitePixelRect;
            SelectedRectangleColour_UseRedForAlpha.SetDrawOriginToCentre();
            SelectedRectangleColour_UseRedForAlpha.SetAlpha(false, 0, 0.5f, 0.5f);
            SelectedRectangleColour_UseRedForAlpha.scale = this.scale;

            DamageOverLay = new GameObject();
            DamageOverLay.SetAllColours(1.0f, 0.0f, 0.0f);
            DamageOverLay.SetAlpha(false, 0, 0, 0);            
            Dead = false;

            SetDrawOriginToCentre();
            // For example, a 32-pixel frame with a FlightHeight of 10 gives an origin Y of 42, so
            // the sprite sits 10 source pixels, times scale, above vLocation.
            DrawOrigin.Y = DrawRect.Height + FlightHeight;

            DamageOverLay.fAlpha = 0;
            DamageOverLay.fTargetAlpha = 0;

            battledata.SetBooleansUpForDiceList();

            battledata.characterhealthbar.ResetHealthBarForGame(battledata);
            battledata.CurrentPoisonValue = 0;

            if (battledata.MonsterGrowthScale >= 1.0f)
            {
                // The final scale is PixelScale times the growth scale; for example, 4 times 1.5
                // gives 6.
                this.scale = Game1.PixelScale * battledata.MonsterGrowthScale;
            }
            else
            {
                this.scale = Game1.PixelScale * battledata.MonsterGrowthScale;
            }
		}

        /// <summary>
        /// Rolls new bobbing values only for flyers, but always re-centres the origin with the
        /// flight height added.
        /// </summary>
        public void SetFlightAndOrigin()
        {
            if (Flying)
            {
                SetflightValues();
            }
            
            
                SetDrawOriginToCentre();
                DrawOrigin.Y = DrawRect.Height + FlightHeight;
            
        }

        /// <summary>
        /// X rate is 0.80 to 1.09 and Y rate 0.50 to 0.99, since Random.Next excludes the upper
        /// bound. Y multiplier is 3.0 to 5.9 and X multiplier 1.0 to 2.9.
        /// </summary>
        public void SetflightValues()
        {
            FlightSinRateX = Game1.Rnd.Next(80, 110);
            FlightSinRateX = FlightSinRateX * 0.01f;
            FlightSinRateY = Game1.Rnd.Next(50, 100);
            FlightSinRateY = FlightSinRateY * 0.01f;

            FlightSinMultiplierY = Game1.Rnd.Next(30, 60);
            FlightSinMultiplierY = FlightSinMultiplierY * 0.1f;

            FlightSinMultiplierX = Game1.Rnd.Next(10, 30);
            FlightSinMultiplierX = FlightSinMultiplierX * 0.1f;
        }



        /// <summary>
        /// The null check covers the time before ResetForGame creates this overlay.
        /// </summary>
        public void UpdateWhiteOverlayColourCycle(float DeltaTime)
        {
            if (SelectedRectangleColour_UseRedForAlpha != null)
            {
                SelectedRectangleColour_UseRedForAlpha.ColourCycle(0.3f, 0.5f, 0, 0, 0.3f, 0, 0);
                SelectedRectangleColour_UseRedForAlpha.UpdateColours(DeltaTime);
            }
        }

		
		
		

        /// <summary>
        /// The per-frame update shared by all characters. Unlike the selection overlay,
        /// DamageOverLay and the battledata members are not null-checked here.
        /// </summary>
        public void GenericSmartObjectUpdate(float DeltaTime)
        {
            this.UpdateColours(DeltaTime);
            UpdateWhiteOverlayColourCycle(DeltaTime);
            this.DamageOverLay.UpdateColours(DeltaTime);
            this.battledata.characterhealthbar.UpdateHealthBar(DeltaTime);
            this.battledata.capturemessage.UpdateCanCapture(DeltaTime,battledata.CurrentPoisonValue);
            this.UpdateCharacterPosition(DeltaTime);
            this.UpdateAnimation(DeltaTime);

            if (MonsterSelected || Attacking)
            {
                if (this is Hero)
                {
                    // Heroes use their full frame size for the highlight. Other characters use
                    // HeadHeight and CharacterWidth.
                    highlightquad.UpdateHighlightQuad(DeltaTime, scale, vLocation, DrawRect,DrawRect.Height, DrawRect.Width, FlightHeight);
                }
                else
                {
                    highlightquad.UpdateHighlightQuad(DeltaTime, scale, vLocation, DrawRect, HeadHeight, CharacterWidth, FlightHeight);
                }
            }

                battledata.poisonstatus.UpdateCharacterPoisonStatus(DeltaTime, battledata.CurrentPoisonValue,battledata.IsTakingTurnNow,IsOpponnet,MonsterSelected,battledata.ReviveRejected_NowPermanentlyDead);
        }
		
		
		/// <summary>
		/// Applies one tick of poison if the character is alive and poisoned, then decays the
		/// poison. It returns true only when this tick took health to zero or below. Example:
		/// health 5 and poison 12 leave health at -7, so an opponent drops min(50, 7) = 7 coins.
		/// Neutral poison then becomes 6 and any other element 4 (12 × 0.4 = 4.8, truncated). A
		/// poison of 1 decays to 0 either way.
		/// </summary>
		public bool DoPoisonDamage(Game1 Game1Instance, PoisonDeathEffect poisoneffect)
        {

            bool CharacterDied = false;
                if (battledata.CurrentPoisonValue > 0 && (!Dead) && battledata.Health > 0)
                {
                    battledata.Health = battledata.Health - battledata.CurrentPoisonValue;
                    battledata.characterhealthbar.TakeHealthWithPoison(battledata.Health);
                    battledata.poisonstatus.TakeDamage();
                    TakeDamage(0, DicePointsType.Poison);
                    battledata.capturemessage.DiceRolled(battledata.CurrentPoisonValue, true);
                    battledata.capturemessage.AttackPerformed();
                    //the rooms turn - count down poison

                    if (battledata.Health <= 0)
                    {
                        CharacterDied = true;
                        if (IsOpponnet)
                        {
                            if (IsOpponnet)
                            {

                                // Both points lie half the frame height plus the flight height
                                // above vLocation, scaled. The first reaches this by using a
                                // negative scale.
                                Game1Instance.SpawnGameCoinsWithValues(Math.Min(50, -battledata.Health), vLocation + new Vector2(0, (DrawRect.Height * 0.5f + FlightHeight) * -scale));
                                poisoneffect.SpawnPosionDeathEffect(vLocation - new Vector2(0, (DrawRect.Height * 0.5f + FlightHeight) * scale), new Vector3(0.8f, 0.0f, 1.0f));
                            }

                            battledata.Dying = true;
                            // Counts this template as seen this round, indexed by
                            // TemplateCharacterArrayIndexID.
                            Game1Instance.MonstersSeenThisRound_Temp[this.TemplateCharacterArrayIndexID]++;



                            SetKillFade();
                        }
                        else
                        {
                            //REVIVE WITH PHOENIXUP
                            CharacterIsWaitingForRevivalFromPoisonMessage = true;
                        }
                    }

                    if (battledata.ElementType == Element_Or_AttackType.Neutral)
                    {
                        battledata.CurrentPoisonValue = (int)(battledata.CurrentPoisonValue * 0.5f);// silly ints
                    }
                    else
                    {
                        battledata.CurrentPoisonValue = (int)(battledata.CurrentPoisonValue * 0.4f);// silly ints
                    }
                }
            
            return CharacterDied;
        }

        /// <summary>
        /// Tests each active touch (X of 0 or more) against this character. On a hit, the
        /// character's selection is toggled, other monsters are deselected, and the tap is moved
        /// off-screen so later checks ignore it. Returns true on a hit, except on a character with
        /// no health left. In DungeonIntro a hit still returns true but does not toggle anything or
        /// use up the tap.
        /// </summary>
        public bool UpdateSelectionTaps(Vector2[] MultiTouchTapArray, PrilaTro.SmartObject[] monsters, bool MenuMonsters, Vector2 Offset,out bool EnemyWasDeselectedNotSelected)
        {
            EnemyWasDeselectedNotSelected = false;
            bool PlayerAttacking = false;
            for (int i = 0; i < MultiTouchTapArray.Length; i++)
            {
                if (PlayerAttacking == false)// if true a previous finger loop check has already caused a player attack, use this to ignore multitouch for that one frame
                {
                    if (MultiTouchTapArray[i].X >= 0)
                    {
                        if (MenuMonsters)
                        {
                            // Menu mode tests the raw tap plus Offset against the full frame, with
                            // no position or zoom requirement.
                            PlayerAttacking = MathStuff.CheckPointCollision(true, vLocation, scale, DrawRect.Width, DrawRect.Height, MultiTouchTapArray[i] + Offset);
                        }
                        else if (vLocation == TargetWorldPosition)
                        {
                            //this if needs to be here because if they are in the middle of a move around they
                            //they arn't in the right position to be pressed

                            float ytest = this.vLocation.Y - HeadHeight * scale * 0.5f * Game1.ScreenRatioUpwardsMultiplier.Y;
                            // For flyers the box centre is also raised by the flight height, so it
                            // stays on the drawn sprite.
                            if (Flying)
                            {
                                float FlightOffset = FlightHeight*scale * Game1.ScreenRatioUpwardsMultiplier.Y;
                                float HeadHeightOffsetON = (HeadHeight*scale*0.5f) * Game1.ScreenRatioUpwardsMultiplier.Y;
                                // For flying characters ytest is also raised by the flight height,
                                // measured from the character's position like the ground case.
                                ytest = this.vLocation.Y - (FlightOffset + HeadHeightOffsetON);
                            }

                            float WidthIncrease = 1;
                            float HeightIncrease = 10;

                            float scaleX = 1;
                            float scaleY = 1;
                            float DesiredScreenSize = 40.0f;
                            float BaseTapField = 1.0f; 

                            // When zoomed out, a box smaller than 40 screen units is stretched to
                            // 40. Example: CharacterWidth 20 plus 1, times scale 4, times zoom
                            // 0.25 gives 21, so scaleX is 40 / 21, about 1.9. HeadHeight 30 plus
                            // 10 gives 40, which is not below 40, so scaleY stays 1.
                            if (Game1.WorldOriginandScale.Z < BaseTapField)//if we have zoomed out, characters get harder to touch - need to set up compensation by touch point scaling        
                        {
                                float charactertapwidthtest = ((CharacterWidth + WidthIncrease) * scale) * Game1.WorldOriginandScale.Z;
                                if (charactertapwidthtest < DesiredScreenSize)
                                {
                                    scaleX = 1.0f * (DesiredScreenSize / charactertapwidthtest);
                                }

                                charactertapwidthtest = ((HeadHeight + HeightIncrease) * scale) * Game1.WorldOriginandScale.Z;
                                if (charactertapwidthtest < DesiredScreenSize)
                                {
                                    scaleY = 1.0f * (DesiredScreenSize / charactertapwidthtest);
                                }


                            }
                        //we don't allow scale down - but we could?
                        
                        PlayerAttacking = MathStuff.CheckPointCollision(true, new Vector2(this.vLocation.X, ytest), scale, (CharacterWidth + WidthIncrease) * scaleX, (HeadHeight + HeightIncrease) * scaleY, Game1.TranslateInputToWorldOffsetandScale(new Vector2(MultiTouchTapArray[i].X, MultiTouchTapArray[i].Y)));
                        if (PlayerAttacking)
						{
                            

							if (Game1.gameroundstate != GameRoundState.DungeonIntro && this.battledata.Health > 0)
                            {
                                // A tap on an already selected character deselects it and reports
                                // that through EnemyWasDeselectedNotSelected.
                                MonsterSelected = !MonsterSelected;

                                if (MonsterSelected)
                                {
                                    for (int j = 0; j < monsters.Length; j++)
                                    {
                                        if ((monsters[j] != this))
                                        {
                                            if ((monsters[j].MonsterSelected))
                                            {
                                                monsters[j].MonsterSelected = false;
                                            }
                                        }

                                    }

                                }
                                else
                                {
                                    EnemyWasDeselectedNotSelected = true;
                                }
                                // Moves the tap far off-screen so other characters checked with
                                // the same array do not react to it.
                                MultiTouchTapArray[i] = new Vector2(-10000, -10000);//to hide it!
                            }

                            if (this.battledata.Health <= 0)
                            {
                                PlayerAttacking = false;
                            }
                        }
                    }
                }
            }
            }

            return PlayerAttacking;
        }



        /// <summary>
        /// The per-frame opponent update. A dead character only continues its fade while alpha is
        /// nonzero. A dying character with a zero target alpha gets colour and generic updates
        /// only. Otherwise it runs spawn effects, movement and flight, and then tap selection.
        /// Returns whether a tap hit this character.
        /// </summary>
        public bool UpdateOpponents(float DeltaTime, Vector2[] MultiTouchTapArray, SmartObject[] monsters, bool MonsterSelected, GameRoundState gameroundstate, System.Random Rnd, out bool EnemyWasDeselectedNotSelected)
        {
            bool PlayerAttacking = false;
            EnemyWasDeselectedNotSelected = false;
            if (!Dead)
            {
                if (this.battledata.Dying && this.fTargetAlpha == 0)
                {
                    UpdateColours(DeltaTime);
                    GenericSmartObjectUpdate(DeltaTime);
                }
                else
                {

                    UpdatePokeSpawn(DeltaTime);
                    GenericSmartObjectUpdate(DeltaTime);
                    {
                        if (this.AllowCharacterMovement && vLocation == TargetWorldPosition)
                        {
                            FallSpeed = 1.0f;
                            this.AllowCharacterMovement = false;

                        }

                        UpdateFlightSin(DeltaTime);

                        //if statement assessing selection taps if onscreen and option available
                        if (vLocation == TargetWorldPosition && Game1.AllowEnemySelection && gameroundstate != GameRoundState.PlayerRoundOverFromRollingOne)
                        {
                            // Taps count only when the character stands at its target, enemy
                            // selection is allowed, and the round did not end from rolling a one.
                            PlayerAttacking = UpdateSelectionTaps(MultiTouchTapArray, monsters, false, Vector2.Zero, out EnemyWasDeselectedNotSelected);
                        }
                    }
                    }
            }
                else
            {
                //death fade out
                if (this.fTargetAlpha == 0 && this.fAlpha != 0)
                {
                    this.UpdateColours(DeltaTime);
                }
            }


            return PlayerAttacking;


        }

        /// <summary>
        /// Advances the spawn effect while active. With PokeSpawnInsteadOfPokeCapture false, the Y
        /// scale shrinks by 1 per second until it reaches zero. Otherwise the Y scale grows by 6
        /// per second to 1 while alpha falls. Once the timer passes 0.6 s, alpha jumps to 1 and
        /// then drops by 3.5 per second; reaching zero marks the effect complete.
        /// </summary>
        public void UpdatePokeSpawn(float DeltaTime)
        {
            if (this.PokeSpawningActive)
            {
                if (PokeSpawnInsteadOfPokeCapture == false)
                {
                    this.PokeSpawnYScale -= DeltaTime;
                    if (this.PokeSpawnYScale <= 0)
                    {
                        PokeSpawnComplete = true;
                    }
                }
                else
                {

                    if (PokeSpawnYScale < 1.0f)
                    {
                        PokeSpawnYScale += DeltaTime * 6.0f;

                        if (PokeSpawnYScale > 0.5f)
                        {
                            // Alpha falls from 1 to 0 as the Y scale goes from 0.5 to 1. At 0.75,
                            // alpha is 0.5.
                            this.PokeSpawnAlpha = 1.0f -((this.PokeSpawnYScale - 0.5f) * 2.0f);
                        }
                    }
                    else if (PokeSpawnYScale >= 1.0f && PokeSpawnBool == false && PokespawnTimer > 0.6f)
                    {
                        PokeSpawnBool = true;
                        PokeSpawnAlpha = 1.0f;
                    }
                    else
                    {
                        PokeSpawnAlpha -= DeltaTime * 3.5f;
                    }

                    if (PokeSpawnBool)
                    {
                        if (PokeSpawnAlpha <= 0)
                        {
                            PokeSpawnComplete = true;
                        }
                    }
                }

                // The clamps keep both values in 0 to 1, even after overshoot or the flat alpha
                // decrease.
                PokeSpawnYScale = MathHelper.Clamp(PokeSpawnYScale, 0.0f, 1.0f);
                PokeSpawnAlpha = MathHelper.Clamp(PokeSpawnAlpha, 0.0f, 1.0f);

    
                PokespawnTimer += DeltaTime;
            }
        }

        /// <summary>
        /// Rates of zero mean flight values were never rolled, so they are rolled here on first
        /// use.
        /// </summary>
        public void UpdateFlightSin(float DeltaTime)
        {

            if (this.Flying)
            {


                this.FlightSinTimer += DeltaTime;




                if (FlightSinRateX == 0 || FlightSinRateY == 0)
                {
                    SetflightValues();
                }

                FlightSinValueX = MathStuff.OscillateWithSin(FlightSinTimer, FlightSinRateX);
                FlightSinValueY = MathStuff.OscillateWithSin(FlightSinTimer, FlightSinRateY);
            }
        }





    }
}
