/*
 * Drives one icon on the character and monster select grid: it keeps the icon's position and
 * scale, animates them toward a target, turns taps into a touched result, and draws the icon in
 * one of several looks. A caller sets the icon up with SetUpStatus, optionally followed by
 * SetOverridePortraitRectangle, then calls UpdateIcon and one of the DrawCharacterSelectIcon
 * overloads each frame. LocationAndScale packs X, Y and scale; UpdateIcon lerps it toward
 * TargetLocationAndScale, copies it into the inherited vLocation and scale, and hit-tests taps
 * only on frames where the two vectors are equal. Drawing picks one branch from the flags in a
 * fixed priority: portrait, monster portrait, coming soon, locked, then hot-selected, selected or
 * plain. The static DrawFrame and DrawStaminaLives helpers draw through whichever GameObject they
 * are handed, so other screens can reuse them.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System;
namespace PrilaTro
{
    internal class CharacterSelectIcon : GameObject
    {
        #region SubButton 

        /// <summary>
        /// Created in the constructor and given the icon type in SetUpStatus. UpdateIcon updates it
        /// and the non-portrait draw path draws it, both only while
        /// Game1.Feature_Enhance_FuseDisabled is false. Its result becomes the TouchedEnhance out
        /// value.
        /// </summary>
        CharacterSelectIcon_Boost_SubButton BoostButton;



        #endregion



        /// <summary>
        /// Only clears UpdateIcon's return value after hit-testing. The boost button has already
        /// been updated by then, so TouchedEnhance can still come back true while this is set.
        /// </summary>
        public bool DisableTaps;

        /// <summary>
        /// Set from SetUpStatus. In portrait mode it adds the full stamina bar (DrawStaminaTime);
        /// in the small-icon branches it calls DrawStaminaTimeMini.
        /// </summary>
        public bool HasStaminaTimer;
        /// <summary>
        /// Vertical distance below the icon's location at which the stamina bar, its life segments
        /// and its text are placed; the static DrawStaminaLives reads it too.
        /// </summary>
        static float StaminaOffset = 45;

        /// <summary>
        /// Stored by SetUpStatus and only passed on to DrawStaminaLives.
        /// </summary>
        int HeroID_ifthisisahero;



        /// <summary>
        /// When true, drawing uses DrawRect, DrawOrigin and GetColour with no frame, and UpdateIcon
        /// sets no touch from a tap. SetUpStatus clears it, so it has to be set after setup.
        /// </summary>
        public bool PortraitMode;
        /// <summary>
        /// Checked before the other modes in the non-portrait paths of both UpdateIcon and drawing.
        /// The hit area then is the 24x24 HighResFrameRect at CharacterSelect.Largescale * 0.5.
        /// </summary>
        public bool MonsterPortraitMode;
        /// <summary>
        /// Selects frame colour 2 (fast flashing) in DrawFrame and the full-brightness portrait;
        /// also passed to the boost button update.
        /// </summary>
        public bool HotSelected;
        /// <summary>
        /// Set by SetUpStatus for the five locked icon types, which also swap DrawRect to the
        /// padlock; routes drawing to the locked branch.
        /// </summary>
        public bool LockedCharacter;
        public bool ExclaimSelected;
        bool OverrideSmallRect;
        Rectangle OverrideSMallFaceDrawRectangle;

        public bool ComingSoon;

        /// <summary>
        /// Sprite-sheet source for the exclamation mark. It doubles as DrawRect for empty slots and
        /// as the symbol DrawFrame draws for symbol index 1.
        /// </summary>
        internal static Rectangle ExclaimRect = new Rectangle(209, 17, 2, 8);

        /// <summary>
        /// Low-resolution 12x12 frame; DrawFrame draws it around its centre, origin (6, 6).
        /// </summary>
        internal static Rectangle FrameRect = new Rectangle(192, 16, 12, 12);
        /// <summary>
        /// 24x24 frame used with origin (12, 12). Its size also sets the monster portrait hit area
        /// and the width handed to the boost button.
        /// </summary>
        internal static Rectangle HighResFrameRect = new Rectangle(212, 0, 24, 24);



        /// <summary>
        /// Only created, as a new bar each time, by SetUpProgressBarForLockedHero.
        /// </summary>
        internal GenericDrawableBar Unlockprogressbar;

        /// <summary>
        /// Static, so one text is shared by every icon; DrawLockedHeroInfo draws it under the
        /// locked description.
        /// </summary>
        public static string UnlockedTargetString = string.Empty;
        /// <summary>
        /// Current animated state: X and Y are the position, Z is the scale. UpdateIcon copies it
        /// into vLocation and scale while it differs from the target.
        /// </summary>
        public Vector3 LocationAndScale;
        /// <summary>
        /// Destination of the animation. While it equals LocationAndScale the icon counts as at
        /// rest and taps are hit-tested.
        /// </summary>
        public Vector3 TargetLocationAndScale;
        public bool Selected;

        /// <summary>
        /// Reset to 0 by LerpOnToSCreen and LerpToSpecificPoint so each new move starts its ease
        /// from the beginning; MathStuff.LerpVector3 advances it by reference.
        /// </summary>
        internal float LerpTimer;
        /// <summary>
        /// Both fixed at 0.5 in the constructor and passed unchanged to MathStuff.LerpVector3.
        /// </summary>
        float EaseIn, EaseOut;
        /// <summary>
        /// Home grid position; LerpOnToSCreen uses it as the target when bringing the icon back on
        /// screen.
        /// </summary>
        public Vector2 OriginalGridLocation;

        /// <summary>
        /// Built in SetUpStatus from the character's sprite rectangle, offset beside it (monsters)
        /// or above it (heroes), and drawn tinted with SecondaryColour.
        /// </summary>
        public Rectangle OverlayRectangle;
        public Rectangle HiResOverlayRectangle;
        /// <summary>
        /// True only when SecondaryColour.X is zero or more; a negative X is the "no overlay"
        /// value.
        /// </summary>
        public bool DrawWithOverLay;
        /// <summary>
        /// Overlay tint. Its components go straight into the float Color constructor, so 0 to 1 is
        /// full range; the locked and plain branches halve them to dim the overlay.
        /// </summary>
        public Vector3 SecondaryColour;
        public bool IsHero;

        /// <summary>
        /// The Z of the argument is the scale. Setting the target equal to the start puts the icon
        /// at rest, so it accepts taps from the first UpdateIcon.
        /// </summary>
        public CharacterSelectIcon(Vector3 TheLocationAndScale)
        {
            LocationAndScale = TheLocationAndScale;
            TargetLocationAndScale = LocationAndScale;

            vLocation = new Vector2(TheLocationAndScale.X, TheLocationAndScale.Y);
            scale = TheLocationAndScale.Z;
            OriginalGridLocation = vLocation;
            EaseIn = 0.5f;
            EaseOut = 0.5f;
            // Scales DeltaTime before it reaches LerpVector3, so the lerp runs three times faster
            // than DeltaTime alone.
            LerpMultiplier = 3f;


            BoostButton = new CharacterSelectIcon_Boost_SubButton();
            

        }


        public void SetToComingSoon()
        {
            ComingSoon = true;
        }


        /// <summary>
        /// Moves all four copies of X to 300 together, so X has nothing left to animate and later
        /// lerps only change Y and scale. Example: target (500, 200, 2) becomes (300, 200, 2).
        /// </summary>
        public void SetUpLockedInfo()
        {
            var NewX = 300f;

            LocationAndScale.X = NewX;
            TargetLocationAndScale.X = NewX;
            vLocation.X = NewX;
            OriginalGridLocation.X = NewX;
        }

        // Note based on the CharacterSelect : Largescale * 9
        public float GetMonsterPortraitScale()
        {
            // With Largescale at 5 the reserved box is 45. A 15x30 DrawRect gives min(45/15,
            // 45/30) = min(3, 1.5) = 1.5, so the taller side fills the box exactly. The division
            // is in float, so a zero side gives infinity and the other side decides.
            float ReservedWidthAndHeight = CharacterSelect.Largescale * 9;

            // Get the smallest of the two scales to fit monster Portraits into a 45x45 pixel space
            var MaxScale = Math.Min(ReservedWidthAndHeight / DrawRect.Width, ReservedWidthAndHeight / DrawRect.Height);


            // We want them to scale with the scale but not resolution
            return MaxScale;

        }




        public float LerpMultiplier;
        /// <summary>
        /// Chooses the lock state in SetUpStatus, the drawing branch, and which taps the tutorial
        /// lets through in UpdateIcon.
        /// </summary>
        internal CharacterSelectIconType IconType;
        public void SetUpProgressBarForLockedHero(int HeroIndex)
        {
            Unlockprogressbar = new GenericDrawableBar();

            
        }


        /// <summary>
        /// Updates the icon, takes in the currently selected hero (which it might local update if the  hero is selected.
        /// Returns a bool is the icon has been touched
        /// </summary>
        /// <returns></returns>
        /// 
        public int PetMonsterControllerID;
        /// <summary>
        /// Set to true by every SetUpStatus call.
        /// </summary>
        public bool IsOnPVPScreen;

        /// <summary>
        /// Called every frame. Taps are MultiTouchTapArray points, and an entry with negative X
        /// counts as empty. Offset is added to vLocation for both the boost button and the hit
        /// test, so pass the same offset given to DrawCharacterSelectIcon or the tap area and the
        /// drawing will not line up. The return value is true only if a tap hit the settled icon
        /// and none of the filters below cleared it.
        /// </summary>
        public bool UpdateIcon(CharacterSlectScreenMode characterSelectScreenMode, 
            ref int SelectedHeroID, float DeltaTime, Vector2[] MultiTouchTapArray, out bool ResetStamina, out bool TouchedEnhance
            ,Vector2 Offset
            )
        {
       

            // Setup the out bool

            bool TouchedIcon = false;
            ResetStamina = false; // set it down below.
            TouchedEnhance = false;


            // Runs before the movement check, so the boost button still reacts while the icon is
            // lerping.
            if(
                 // NOTE the sub button is small on this screen 
                !Game1.Feature_Enhance_FuseDisabled
                )


            TouchedEnhance = BoostButton.UpdateCharacterBoostButton(DeltaTime, MultiTouchTapArray, HotSelected, IconType,
              MultiTouchTapArray,vLocation + Offset  , CharacterSelect.Largescale * 0.5f,HighResFrameRect.Width);



            // Runs every frame, moving or not.
            UpdateColours(DeltaTime);

            // An exact Vector3 comparison. On any frame where the icon has not yet landed on its
            // target, the tap loop below is skipped entirely, so a moving icon cannot be touched.
            if (TargetLocationAndScale != LocationAndScale)
            {
                // Update LerpTime and LS
                MathStuff.LerpVector3(DeltaTime * LerpMultiplier, EaseIn, EaseOut, ref  LerpTimer,
                    TargetLocationAndScale, ref LocationAndScale);

                // Mirrors the lerped vector into the inherited fields that the Draw calls use.
                vLocation = new Vector2(LocationAndScale.X, LocationAndScale.Y);
                scale = LocationAndScale.Z;
            }
            else
            {
                for (int i = 0; i < MultiTouchTapArray.Length; i++)
                {
                    // Negative-X entries are skipped, and testing stops after the first hit.
                    // Monster portraits test the HighResFrameRect area at Largescale * 0.5;
                    // non-portrait icons test 14 by 15 * ScreenRatioUpwardsMultiplier.Y at the
                    // current scale; portrait mode sets no touch.
                    if (MultiTouchTapArray[i].X >= 0 && TouchedIcon == false && ResetStamina == false)
                    {
                        // Monsters - Check it is this regardless of the current mode
                        if (MonsterPortraitMode)
                            TouchedIcon = MathStuff.CheckPointCollision(true, vLocation + Offset, CharacterSelect.Largescale * .5f, HighResFrameRect.Height, HighResFrameRect.Width, MultiTouchTapArray[i]);

                        else if (PortraitMode) // Heroes
                        {
                            if (HasStaminaTimer && TouchedIcon == false && ResetStamina == false && Game1.Feature_SP_Stamina_Disabled == false)
                            {
                            }
                        }
                        else // non portrait
                            TouchedIcon = MathStuff.CheckPointCollision(true, vLocation + Offset, scale, 14, 15 * Game1.ScreenRatioUpwardsMultiplier.Y, MultiTouchTapArray[i]);
                    }
                }
            }

            // Filters applied in order after hit-testing; each can only turn a touch off, never
            // on.
            if (DisableTaps) TouchedIcon = false;


            // While this static flag on CharacterSelect_MonsterSwapButtons is set, every grid icon
            // discards its tap.
            if (TouchedIcon && CharacterSelect_MonsterSwapButtons.UnnasigningMonster_VisuallyLerping_BlockGridTaps)
            {
                TouchedIcon = false;
            }


            // During the Menu_AssignMonster04_TapBuzzoMonsterSlot tutorial step only
            // BackUpMonster_Full and MonsterSlotActiveEmpty icons keep their touch; every other
            // type is cleared.
            if (
                TouchedIcon
                && Game1.tutorialmode == ActiveTutorialMode.Menu_AssignMonster04_TapBuzzoMonsterSlot
                && (IconType != CharacterSelectIconType.BackUpMonster_Full)
                && (IconType != CharacterSelectIconType.MonsterSlotActiveEmpty)
                ) TouchedIcon = false;





            if (TouchedIcon)
            {
                TouchedIcon = true;

            }
                
                

            return TouchedIcon;
        }

        /// <summary>
        /// Clears both selection flags, so the next draw uses the dim unselected branch.
        /// </summary>
        public void Deselect()
        {
            Selected = false;
            HotSelected = false;
        }



        /// <summary>
        /// True snaps vLocation and scale to the target without touching LocationAndScale; if the
        /// two still differ, the next UpdateIcon lerp step overwrites vLocation again. False copies
        /// the current animated values instead.
        /// </summary>
        public void SetProertiesFromLocationAndScaleVector3(bool CopyTargetToV2Location, bool CopyCUrrentToV2Location)
        {
            if (CopyTargetToV2Location)
            {


                vLocation = new Vector2(TargetLocationAndScale.X, TargetLocationAndScale.Y);
                scale = TargetLocationAndScale.Z;
            }
            else
            {
                vLocation = new Vector2(LocationAndScale.X, LocationAndScale.Y);
                scale = LocationAndScale.Z;
            }
        }

        // **** New way to intialise, a sort of generic way to set the stats of this icon during setup

        public void SetUpStatus
            (
            Rectangle DrawRectangleForCharacter, 
            CharacterSelectIconType CharacterSelectIconIconType, 
            int Pet_monsterControllerID, 
            int HeroArrayID, // this becomes meaningless if its a monster?
            bool HeroNotMonster_WillDrawStamina,
             Vector3 _SecondaryColour,
             bool _IsHero
            )
        {
            // Sets the icon's whole state from one call and must come before
            // SetOverridePortraitRectangle, because it clears that override and PortraitMode at
            // the end.
            SecondaryColour = _SecondaryColour;
            OverlayRectangle = DrawRectangleForCharacter;
            IsHero = _IsHero;

            if (!IsHero)
            {
                // Monsters take the overlay from just right of the sprite with a one-pixel gap,
                // heroes from just above it. Example with rect (40, 60, 10, 10): a monster's
                // overlay X becomes 51; a hero's Y becomes 60 - 11 = 49.
                OverlayRectangle.X += OverlayRectangle.Width + 1;
               
            }
            else
            {
                OverlayRectangle.Y -= OverlayRectangle.Height + 1;
            }

            // Copied after the shift, so the hi-res overlay uses the same adjusted source.
            HiResOverlayRectangle = OverlayRectangle;


            // SetToEmptyActiveMonsterSlot uses new Vector3(-1) to reach the false branch here.
            if (SecondaryColour.X >= 0)
                DrawWithOverLay = true;
            else DrawWithOverLay = false;

            IsOnPVPScreen = true;


            HeroID_ifthisisahero = HeroArrayID;
            HasStaminaTimer = HeroNotMonster_WillDrawStamina;
            PetMonsterControllerID = Pet_monsterControllerID;

            IconType = CharacterSelectIconIconType;
            
            // The boost button receives the new type on every setup, not only on construction.
            BoostButton.LerpOnNew(CharacterSelectIconIconType);


            LockedCharacter = false;

            // All five locked types show the padlock sprite in place of the character. The draw
            // code then tells them apart by IconType (active slot, premium, backup and so on).
            if (CharacterSelectIconIconType == CharacterSelectIconType.HeroLocked
                || CharacterSelectIconIconType == CharacterSelectIconType.BackUpMonster_Locked
                || CharacterSelectIconIconType == CharacterSelectIconType.MonsterSlotActiveLocked
                || CharacterSelectIconIconType == CharacterSelectIconType.HeroLocked_Info
                || CharacterSelectIconIconType == CharacterSelectIconType.BackUpMonsterSlotPremium
                )
            {
                DrawRect = Dice.PadlockRect;
                LockedCharacter = true;

            }
            else if ( CharacterSelectIconIconType == CharacterSelectIconType.BackUpMonster_Empty || CharacterSelectIconIconType == CharacterSelectIconType.BackUpMonster_Empty)
            {
                // Empty backup slots show the exclamation sprite as their picture.
                DrawRect = ExclaimRect;
            }
            else
                DrawRect = DrawRectangleForCharacter;

                // The else above has no braces, so this and the lines below run for every icon
                // type. Whatever X SetDrawOriginToCentre gives, Y is then replaced with
                // DrawRect.Height, which anchors portrait drawing at the bottom edge of the
                // sprite.
                SetDrawOriginToCentre();

                DrawOrigin.Y = DrawRect.Height;
              
                PortraitMode = false;
                OverrideSmallRect = false;

        }

        /// <summary>
        /// The replacement rectangle is drawn in place of the computed face panel in the three
        /// unlocked branches. The origin is still worked out from DrawRect's clamped size, not from
        /// this rectangle.
        /// </summary>
        public void SetOverridePortraitRectangle(Rectangle faceRect_10X10)
        {
            OverrideSmallRect = true;
            OverrideSMallFaceDrawRectangle = faceRect_10X10;
        }

        /// <summary>
        /// Scale is never changed here: every branch keeps the previous target's Z. Moving on from
        /// the top places the icon 700 above its home. Moving on from below adds 700 to wherever it
        /// currently is, so X and scale lerp from their current values.
        /// </summary>
        public void LerpOnToSCreen(bool LerpFromTop,bool LerpOnToSCreen)
        {
            LerpTimer = 0;

            if (LerpFromTop)
            {
                if (LerpOnToSCreen)
                {

                    TargetLocationAndScale = new Vector3(OriginalGridLocation.X, OriginalGridLocation.Y, TargetLocationAndScale.Z);
                    LocationAndScale = TargetLocationAndScale;
                    // Start point is directly above home, so the icon drops straight down into
                    // place.
                    LocationAndScale.Y -= 700;

                    vLocation = new Vector2(LocationAndScale.X, LocationAndScale.Y);
                }
                else
                {
                    // Leaving toward the top lifts the target by 0.8 of the reference screen
                    // height; with a 720-high reference that is 576.
                    TargetLocationAndScale = new Vector3(TargetLocationAndScale.X, TargetLocationAndScale.Y - Game1.ReferenceScreenRes.Y * 0.8f, TargetLocationAndScale.Z);
                }
            }
            else
            {
                
                if (LerpOnToSCreen)
                {
                   
                    TargetLocationAndScale = new Vector3(OriginalGridLocation.X, OriginalGridLocation.Y, TargetLocationAndScale.Z);
                    // Both copies shift together so the next UpdateIcon frame starts from the
                    // lowered point rather than snapping.
                    vLocation.Y += 700;
                    LocationAndScale.Y += 700;
                }
                else
                {
                    // Leaving toward the bottom mirrors the top case, adding 0.8 of the reference
                    // height to the target Y.
                    TargetLocationAndScale = new Vector3(TargetLocationAndScale.X, TargetLocationAndScale.Y + Game1.ReferenceScreenRes.Y * 0.8f, TargetLocationAndScale.Z);
                }
            }
        }

        /// <summary>
        /// Restarts the ease from zero toward the given point. For HeroLocked_Info, X is then
        /// forced to 300 at once, so only Y and scale animate.
        /// </summary>
        public void LerpToSpecificPoint(Vector3 targetlocationandscale)
        {
            TargetLocationAndScale = targetlocationandscale;
            LerpTimer = 0;

            if (IconType == CharacterSelectIconType.HeroLocked_Info)
            {
                SetUpLockedInfo();
            }


        }



        /// <summary>
        /// Draws only for HeroLocked_Info icons: the locked description 200 above and 100 right of
        /// the icon, and the shared UnlockedTargetString 60 below that.
        /// </summary>
        public void DrawLockedHeroInfo(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont, Player localplayer, int selectedplayerID)
        {
            if (IconType == CharacterSelectIconType.HeroLocked_Info)
            {
                TextFunctions.DrawTextWithDropShadow(AllGameText.Dice_DescriptionLOCKED, 6, new Vector2(vLocation.X + 100, vLocation.Y - 200), Color.White, 0.8f, GameFont, pointspritebatch, Game1.ReferenceScreenRes, false, false); 
                TextFunctions.DrawTextWithDropShadow(UnlockedTargetString, 4, new Vector2(vLocation.X + 100, vLocation.Y - 140), Color.White, 0.8f, GameFont, pointspritebatch,Game1.ReferenceScreenRes, false, false); 

            }
        }
        /// <summary>
        /// Turns the icon into an empty active monster slot in place. Scale is written straight to
        /// the inherited field, not to LocationAndScale.Z, so a lerp still in progress replaces it
        /// on the next UpdateIcon. PetMonsterControllerID -1 marks the slot as having no monster.
        /// </summary>
        public void SetToEmptyActiveMonsterSlot()
        {
                DrawRect = ExclaimRect;
            SecondaryColour = new Vector3(-1);
            DrawWithOverLay = false;
                HotSelected = false;

                IconType = CharacterSelectIconType.MonsterSlotActiveEmpty;
                MonsterPortraitMode = false;
                scale = CharacterSelect.Largescale * Game1.ScreenRationReductionMultiplier.Y;
                PetMonsterControllerID = -1;

            HotSelected = false;
                Selected = false;
        }

        /// <summary>
        /// Overloads differ only in where the offset goes; the one without an offset uses
        /// Vector2.Zero.
        /// </summary>
        public void DrawCharacterSelectIcon(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont, Player localplayer, int SelectedHeroID,Vector2 offset)
        {
            DrawCharacterSelectIcon(pointspritebatch, SpriteSheet,offset, GameFont, localplayer, SelectedHeroID);
        }

        public void DrawCharacterSelectIcon(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont, Player localplayer, int SelectedHeroID)
        {
            DrawCharacterSelectIcon(pointspritebatch,SpriteSheet,Vector2.Zero,GameFont, localplayer, SelectedHeroID);
        }

        /// <summary>
        /// The branch is chosen from the flags in a fixed order. Every non-portrait branch draws
        /// relative to vLocation + Offset, and the exclamation check runs after all of them.
        /// </summary>
        public void DrawCharacterSelectIcon(SpriteBatch pointspritebatch, Texture2D SpriteSheet,Vector2 Offset, SpriteFont GameFont, Player localplayer,int selectedHeroID)
        {
            // Portrait mode skips frames and the boost button and uses the DrawOrigin set in
            // SetUpStatus. Scale is also multiplied by ScreenRationReductionMultiplier.Y, which
            // the other branches do not apply to the sprite.
            if (PortraitMode)
            {
                Draw(pointspritebatch, SpriteSheet, 
                    vLocation + Offset, scale* Game1.ScreenRationReductionMultiplier.Y,
                    0, true, DrawRect,
                    fAlpha * CharacterSelect.AlphaOverrideForIcons.fAlpha, GetColour(),
                    DrawOrigin);

                if (HasStaminaTimer)
                {
                    DrawStaminaTime(localplayer, pointspritebatch, GameFont, vLocation + Offset, this, SpriteSheet, selectedHeroID);
                }
            }
            else
            {
                // Draw Boost Button and UIRect
                if(
                    !Game1.Feature_Enhance_FuseDisabled
                    )
                    BoostButton.DrawBoostButton(pointspritebatch, GameFont, SpriteSheet, vLocation + Offset, CharacterSelect.Largescale * 0.5f, 24);



                #region Variables that affect the Gy Offset, let say its a hand, if the hand is is. then the hand is digging in the box to find a portrait. The offsets (width/height diff)/aka how many cm from the right we are from the intial hand position

                // So, Wide is determined by how wide the portrait is. say 4 then the hand starts 3pixels from the right, puts its hand in to grab it. the hand returns to slot 0? then the number is on screen still being offset the number of pixels that the image was wide.

                //w x h-= variables that affect the x y offset
                int PortraitWide = System.Math.Min(DrawRect.Width, 10);
                // Only the top-left area of up to 10x10 pixels of DrawRect is used as the small
                // face panel; larger sprites are cropped to it.
                int PortraitTall = System.Math.Min(DrawRect.Height, 10);


                // Centres the clamped panel inside a 10x10 cell: the origin drawn is (5 - X, 5 -
                // Y). Example: a 6x7 rect gives X = floor(2) = 2 and Y = ceil(1.5) = 2, so origin
                // (3, 3); a 10x10 or larger rect gives (5, 5).
                float YourCarefullyFormulatedFunctionThatTakesInExactly2Things_Width_YesHeightNo_YourPixelCoordinatesRange1_10_X
                     = (int)System.Math.Floor((10 - PortraitWide) * 0.5f);

                float YourCarefullyFormulatedFunctionThatTakesInExactly2Things_Width_YesHeightNo_YourPixelCoordinatesRange1_10_Y
                     = (int)System.Math.Ceiling((10 - PortraitTall) * 0.5f);

                #endregion


                #region Monster Hi Res Portrait Mode, Dissmiss this.............


                // The hi-res frame is drawn at 0.7 alpha with the slow flash; when hot-selected a
                // second, fainter fast-flash copy goes on top. The sprite sits lower by
                // ScreenRatioUpwardsMultiplier.Y * Largescale * 5, at the icon's own scale, with a
                // bottom-centre origin.
                if (MonsterPortraitMode)
                {
                    // When approaches 1 the size has shrunk

                    // (9*9) stregth/intelect pages
                    Draw(pointspritebatch, SpriteSheet, vLocation + Offset, CharacterSelect.Largescale * 0.5f, 0, true, HighResFrameRect,
                        fAlpha * 0.7f * CharacterSelect.AlphaOverrideForIcons.fAlpha,
                        CharacterSelect.SlowerFlashingForSelect.GetColour(), new Vector2(12, 12)
                        );

                    // might as well go at 40 x 40 now 9*6
                    if (HotSelected)
                    {

                        Draw(pointspritebatch, SpriteSheet, vLocation + Offset, CharacterSelect.Largescale * 0.5f, 0, true, HighResFrameRect,
                            fAlpha * 0.7f * CharacterSelect.AlphaOverrideForIcons.fAlpha * 0.6f,
                            CharacterSelect.FastFlashingForSelect.GetColour(), new Vector2(12, 12)
                            );
                    }


                    // So we take the origin to draw the drawrect, include an offset for the little monster feet. Add it equally to the scale, the lowest monster icon on the screen, shuold be about 45x45 (@ zerio offset).
                    Draw(pointspritebatch, SpriteSheet, vLocation + Offset + new Vector2(0, Game1.ScreenRatioUpwardsMultiplier.Y * CharacterSelect.Largescale * 5f), scale, 0, true, DrawRect,
                        fAlpha * CharacterSelect.AlphaOverrideForIcons.fAlpha, Color.White, new Vector2(DrawRect.Width * 0.5f, DrawRect.Height));

                    if (DrawWithOverLay)
                    {
                        // The overlay reuses DrawRect's bottom-centre origin so it lands on the
                        // same pixels as the sprite under it.
                        Draw(pointspritebatch, SpriteSheet, vLocation + Offset + new Vector2(0, Game1.ScreenRatioUpwardsMultiplier.Y * CharacterSelect.Largescale * 5f), scale, 0, true, HiResOverlayRectangle,
                                fAlpha * CharacterSelect.AlphaOverrideForIcons.fAlpha, new Color(SecondaryColour.X, SecondaryColour.Y, SecondaryColour.Z), new Vector2(DrawRect.Width * 0.5f, DrawRect.Height));

                    }
                }

                #endregion

                #region Draw Heroes and fully loaded backup monsters etc

                else if (ComingSoon)
                {
                    // Coming-soon icons draw only a frame with the question-mark symbol (index 3):
                    // bright flashing when hot, dark grey otherwise.
                    if (HotSelected)
                    {
                        DrawFrame(false, 2, 3, pointspritebatch, SpriteSheet, vLocation + Offset, this, scale); // 2 for white, not grey..
                    }
                    else
                    {
                        DrawFrame(false, 0, 3, pointspritebatch, SpriteSheet, vLocation + Offset, this, scale);
                    }
                    
                }
                else
                if (LockedCharacter)
                {

                    // The locked active slot dims the padlock to half grey at 0.7 scale whether
                    // hot or not; only the frame colour shows selection.
                    if (IconType == CharacterSelectIconType.MonsterSlotActiveLocked)
                    {

                        // Its all drawn in one go due to the activeness
                        if (HotSelected)
                        {
                            DrawFrame(false, 2, 0, pointspritebatch, SpriteSheet, vLocation + Offset, this, scale); // 2 for white, not grey..

                        }
                        else
                        {
                            DrawFrame(false, 0, 0, pointspritebatch, SpriteSheet, vLocation + Offset, this, scale);
                           
                        }


                        Draw(pointspritebatch, SpriteSheet, vLocation + Offset, scale * 0.7f, 0, true, DrawRect, fAlpha * CharacterSelect.AlphaOverrideForIcons.fAlpha, new Color(0.5f, 0.5f, 0.5f), new Vector2(8, 8));

                        if (DrawWithOverLay)
                        {
                            // Uses DrawRect's size at the overlay position, with the tint halved
                            // to match the dimmed padlock.
                            Draw(pointspritebatch, SpriteSheet, vLocation + Offset, scale * 0.7f, 0, true,
                                new Rectangle(OverlayRectangle.X, OverlayRectangle.Y, DrawRect.Width, DrawRect.Height),
                                fAlpha * CharacterSelect.AlphaOverrideForIcons.fAlpha,
                                new Color(SecondaryColour.X * 0.5f, SecondaryColour.Y * 0.5f, SecondaryColour.Z * 0.5f), new Vector2(8, 8));
                        }

                    }
                    else
                    {

                        if (HotSelected)
                        {
                            // Hot locked icons show a full-brightness padlock at 0.7 scale, gold
                            // for premium backup slots and white for the rest.
                            if (IconType == CharacterSelectIconType.BackUpMonsterSlotPremium)
                            {
                                DrawFrame(false, 2, 0, pointspritebatch, SpriteSheet, vLocation + Offset, this, scale); // 2 for white, not grey..
                                Draw(pointspritebatch, SpriteSheet, vLocation + Offset, scale * 0.7f, 0, true, DrawRect, fAlpha * CharacterSelect.AlphaOverrideForIcons.fAlpha, Color.Goldenrod, new Vector2(8, 8));
                            }
                            else
                            {
                                DrawFrame(false, 2, 0, pointspritebatch, SpriteSheet, vLocation + Offset, this, scale); // 2 for white, not grey..
                                Draw(pointspritebatch, SpriteSheet, vLocation + Offset, scale * 0.7f, 0, true, DrawRect, fAlpha * CharacterSelect.AlphaOverrideForIcons.fAlpha, Color.White, new Vector2(8, 8));
                            }

                        }
                        else
                        {
                            // Unselected locked icons use a smaller 0.5 padlock: grey for locked
                            // backups, half-alpha gold for premium, and for the other locked types
                            // a white padlock inside a slow-flashing frame.
                            if (IconType == CharacterSelectIconType.BackUpMonster_Locked)
                            {
                                DrawFrame(false, 0, 0, pointspritebatch, SpriteSheet, vLocation + Offset, this, scale);
                                Draw(pointspritebatch, SpriteSheet, vLocation + Offset, scale * 0.5f, 0, true, DrawRect, fAlpha * CharacterSelect.AlphaOverrideForIcons.fAlpha, new Color(0.5f, 0.5f, 0.5f), new Vector2(8, 8));
                            }
                            else if (IconType == CharacterSelectIconType.BackUpMonsterSlotPremium)
                            {
                                DrawFrame(false, 0, 0, pointspritebatch, SpriteSheet, vLocation + Offset, this, scale);
                                Draw(pointspritebatch, SpriteSheet, vLocation + Offset, scale * 0.5f, 0, true, DrawRect, fAlpha * CharacterSelect.AlphaOverrideForIcons.fAlpha * 0.5f, Color.Goldenrod, new Vector2(8, 8));
                            }
                            else
                            {
                                DrawFrame(false, 1, 0, pointspritebatch, SpriteSheet, vLocation + Offset, this, scale);
                                Draw(pointspritebatch, SpriteSheet, vLocation + Offset, scale * 0.5f, 0, true, DrawRect, fAlpha * CharacterSelect.AlphaOverrideForIcons.fAlpha, Color.White, new Vector2(8, 8));
                            }
                        }
                    }

                }
                else
                {
                    // Unlocked hot-selected icons: fast-flashing frame, full-colour face panel,
                    // tinted overlay (except on empty backup slots), then the mini stamina call.
                    if (HotSelected)
                    {
                        DrawFrame(false, 2, 0, pointspritebatch, SpriteSheet, vLocation + Offset, this, scale); // 2 for white, not grey..

                        // Uses only DrawRect's position, with the clamped size computed above, so
                        // the 10x10 centring origin matches this rectangle.
                        Rectangle HeroPanelRectangle = new Rectangle(DrawRect.X, DrawRect.Y, PortraitWide, PortraitTall);

                        if(OverrideSmallRect) // Used to override draw and origin positions for flip book
                        {
                            HeroPanelRectangle = OverrideSMallFaceDrawRectangle;
                        }

                        Draw(pointspritebatch, SpriteSheet, vLocation + Offset, scale, 0, true, HeroPanelRectangle, fAlpha * CharacterSelect.AlphaOverrideForIcons.fAlpha, Color.White
                            , new Vector2(5 - YourCarefullyFormulatedFunctionThatTakesInExactly2Things_Width_YesHeightNo_YourPixelCoordinatesRange1_10_X, 5 - YourCarefullyFormulatedFunctionThatTakesInExactly2Things_Width_YesHeightNo_YourPixelCoordinatesRange1_10_Y)
                            );


                        if (DrawWithOverLay && IconType != CharacterSelectIconType.BackUpMonster_Empty)
                        {
                            Draw(pointspritebatch, SpriteSheet, vLocation + Offset, scale, 0, true, 
                                new Rectangle(OverlayRectangle.X, OverlayRectangle.Y, HeroPanelRectangle.Width, HeroPanelRectangle.Height),
                                fAlpha * CharacterSelect.AlphaOverrideForIcons.fAlpha, new Color(SecondaryColour.X, SecondaryColour.Y, SecondaryColour.Z)
                                , new Vector2(5 - YourCarefullyFormulatedFunctionThatTakesInExactly2Things_Width_YesHeightNo_YourPixelCoordinatesRange1_10_X, 5 - YourCarefullyFormulatedFunctionThatTakesInExactly2Things_Width_YesHeightNo_YourPixelCoordinatesRange1_10_Y)
                                );
                        }

                        if (HasStaminaTimer)
                        {
                            DrawStaminaTimeMini(localplayer, pointspritebatch, GameFont, vLocation + Offset);

                        }
                    }
                    else if (Selected)
                    {
                        // Selected but not hot: same layers as the hot case but with the
                        // slow-flashing frame.
                        DrawFrame(false, 1, 0, pointspritebatch, SpriteSheet, vLocation + Offset, this, scale);

                        Rectangle HeroPanelRectangle = new Rectangle(DrawRect.X, DrawRect.Y, PortraitWide, PortraitTall);
                        if (OverrideSmallRect) // Used to override draw and origin positions for flip book
                        {
                            HeroPanelRectangle = OverrideSMallFaceDrawRectangle;
                        }

                        Draw(pointspritebatch, SpriteSheet, vLocation + Offset, scale, 0, true, HeroPanelRectangle, fAlpha * CharacterSelect.AlphaOverrideForIcons.fAlpha
                            , Color.White
                            , new Vector2(5 - YourCarefullyFormulatedFunctionThatTakesInExactly2Things_Width_YesHeightNo_YourPixelCoordinatesRange1_10_X, 5 - YourCarefullyFormulatedFunctionThatTakesInExactly2Things_Width_YesHeightNo_YourPixelCoordinatesRange1_10_Y)

                            );

                        if (DrawWithOverLay && IconType != CharacterSelectIconType.BackUpMonster_Empty)
                        {
                            Draw(pointspritebatch, SpriteSheet, vLocation + Offset, scale, 0, true,
                                new Rectangle(OverlayRectangle.X, OverlayRectangle.Y, HeroPanelRectangle.Width, HeroPanelRectangle.Height),
                                fAlpha * CharacterSelect.AlphaOverrideForIcons.fAlpha, new Color(SecondaryColour.X, SecondaryColour.Y, SecondaryColour.Z)
                                , new Vector2(5 - YourCarefullyFormulatedFunctionThatTakesInExactly2Things_Width_YesHeightNo_YourPixelCoordinatesRange1_10_X, 5 - YourCarefullyFormulatedFunctionThatTakesInExactly2Things_Width_YesHeightNo_YourPixelCoordinatesRange1_10_Y)
                                );
                        }

                        if (HasStaminaTimer)
                        {
                            DrawStaminaTimeMini(localplayer, pointspritebatch, GameFont, vLocation + Offset);

                        }
                    }
                    else
                    {
                        // Unselected: the face and its overlay are drawn at half brightness, and
                        // the dark grey frame is drawn after them, so it sits on top. An active
                        // locked slot reaching this branch draws only the frame.
                        if (IconType == CharacterSelectIconType.MonsterSlotActiveLocked)
                        {
                        }
                        else
                        {


                            Rectangle HeroPanelRectangle = new Rectangle(DrawRect.X, DrawRect.Y, PortraitWide, PortraitTall);

                            if (OverrideSmallRect) // Used to override draw and origin positions for flip book
                            {
                                HeroPanelRectangle = OverrideSMallFaceDrawRectangle;
                            }

                            Draw(pointspritebatch, SpriteSheet, vLocation + Offset, scale, 0, true, HeroPanelRectangle, fAlpha * CharacterSelect.AlphaOverrideForIcons.fAlpha, new Color(.5f, .5f, .5f)
                                , new Vector2(5 - YourCarefullyFormulatedFunctionThatTakesInExactly2Things_Width_YesHeightNo_YourPixelCoordinatesRange1_10_X, 5 - YourCarefullyFormulatedFunctionThatTakesInExactly2Things_Width_YesHeightNo_YourPixelCoordinatesRange1_10_Y)
                                );

                            if (DrawWithOverLay && IconType != CharacterSelectIconType.BackUpMonster_Empty)
                            {
                                Draw(pointspritebatch, SpriteSheet, vLocation + Offset, scale, 0, true,
                                new Rectangle(OverlayRectangle.X, OverlayRectangle.Y, HeroPanelRectangle.Width, HeroPanelRectangle.Height),
                                fAlpha * CharacterSelect.AlphaOverrideForIcons.fAlpha, new Color(SecondaryColour.X * 0.5f, SecondaryColour.Y * 0.5f, SecondaryColour.Z * 0.5f)
                                , new Vector2(5 - YourCarefullyFormulatedFunctionThatTakesInExactly2Things_Width_YesHeightNo_YourPixelCoordinatesRange1_10_X, 5 - YourCarefullyFormulatedFunctionThatTakesInExactly2Things_Width_YesHeightNo_YourPixelCoordinatesRange1_10_Y)
                                );

                            }
                        }
                        DrawFrame(false, 0, 0, pointspritebatch, SpriteSheet, vLocation + Offset, this, scale);
                        if (HasStaminaTimer)
                        {
                            DrawStaminaTimeMini(localplayer, pointspritebatch, GameFont, vLocation + Offset);

                        }
                    }


                }

                #endregion

                // Drawn last, over whichever non-portrait branch ran, and only while the shared
                // screen mode is LevelSelect.
                if (ExclaimSelected && CharacterSelect.characterSelectScreenMode == CharacterSlectScreenMode.LevelSelect)
                {

                    Exclaimation_Yellow.DrawExclaim(pointspritebatch, SpriteSheet, vLocation + Offset, scale);

                }
            }


        }


        /// <summary>
        /// The full Stamina Time option used by PortraitMode, The Miniature version is used for the Small Icons
        /// </summary>
        /// <param name="localplayer"></param>
        /// <param name="pointspritebatch"></param>
        /// <param name="GameFont"></param>
        /// <param name="Location"></param>
        /// <param name="anygameobject"></param>
        /// <param name="SpriteSheet"></param>
        /// <param name="selectedHeroID"></param>
        private void DrawStaminaTime(Player localplayer, SpriteBatch pointspritebatch, SpriteFont GameFont, Vector2 Location, GameObject anygameobject, Texture2D SpriteSheet, int selectedHeroID)
        {
            // Everything here is skipped while the single-player stamina feature is disabled.
            if (Game1.Feature_SP_Stamina_Disabled == false)
            {
                Color StaminaFrameColour = Color.White; // the same.

                if (localplayer.Refreshed_WithBattleStamina == false)
                {
                    StaminaFrameColour = Color.White;
                }

                float BarWidth = 248;
                float spacer = 2;


                // A side effect during drawing: once the life count falls below the maximum, the
                // player's refreshed flag is cleared.
                if (Player.StaminaLifeCount_SinglePlayer < GameBalanceStats.StaminaLives)
                {
                    localplayer.Refreshed_WithBattleStamina = false;
                }



                if (localplayer.Refreshed_WithBattleStamina)
                {
                    // Draws a 255x56 cyan panel, then a 248x48 dark blue panel inside it, both by
                    // stretching the white pixel, placed StaminaOffset below the icon; the life
                    // segments and text go over them.
                    anygameobject.Draw(pointspritebatch, SpriteSheet, Location + new Vector2(0, StaminaOffset), new Vector2(255, 56), 0, true, Game1.WhitePixelRect, 1f, new Color(0, 226, 255));
                    anygameobject.Draw(pointspritebatch, SpriteSheet, Location + new Vector2(0, StaminaOffset), new Vector2(BarWidth, 48), 0, true, Game1.WhitePixelRect, 1f, new Color(59, 86, 125));

                    DrawStaminaLives(BarWidth, pointspritebatch, SpriteSheet, Location, localplayer, GameFont, anygameobject, spacer, selectedHeroID,HeroID_ifthisisahero,true);


                }
                else
                {
                    anygameobject.Draw(pointspritebatch, SpriteSheet, Location + new Vector2(0, StaminaOffset), new Vector2(255, 56), 0, true, Game1.WhitePixelRect, 1f, new Color(0, 226, 255));
                    anygameobject.Draw(pointspritebatch, SpriteSheet, Location + new Vector2(0, StaminaOffset), new Vector2(BarWidth, 48), 0, true, Game1.WhitePixelRect, 1f, new Color(59, 86, 125));



                    DrawStaminaLives(BarWidth, pointspritebatch, SpriteSheet, Location, localplayer, GameFont, anygameobject, spacer, selectedHeroID, HeroID_ifthisisahero, true);
                    
                }
            }
        }

        internal static void DrawStaminaLives(float BarWidth, SpriteBatch pointspritebatch, Texture2D SpriteSheet, Vector2 Location, Player localplayer, SpriteFont GameFont, GameObject anygameobject, float spacer, int selectedHeroID, int HeroID_ifthisisahero, bool IncudeFatugueInString)
        {
            // Segments are centred on Location.X. Example with 248 width and 4 lives: each slot is
            // 62, drawn 60 wide with spacer 2, at X offsets -93, -31, 31 and 93, on a 12-high
            // backing strip at the same height.
            var BarSingleWidth = BarWidth / GameBalanceStats.StaminaLives;

            anygameobject.Draw(pointspritebatch, SpriteSheet, Location + new Vector2(0, StaminaOffset - 2 - 13), new Vector2(BarWidth, 12), 0, true, Game1.WhitePixelRect, 1f, new Color(10, 10, 80));


            var stamcolour = new Color(10, 120, 10);
            for (int i = 0; i < GameBalanceStats.StaminaLives; i++)
            {
                    // stamcolour is not reset inside the loop, so once i reaches the current life
                    // count every remaining segment stays black.
                    if (i >= Player.StaminaLifeCount_SinglePlayer)
                        stamcolour = Color.Black;

                    anygameobject.Draw(pointspritebatch, SpriteSheet, Location + new Vector2(0, StaminaOffset - 2) + new Vector2(BarSingleWidth * GameBalanceStats.StaminaLives * -.5f + BarSingleWidth * 0.5f, -13) + new Vector2(BarSingleWidth * i, 0), new Vector2(BarSingleWidth - spacer, 8), 0, true, Game1.WhitePixelRect, 1f, stamcolour);
                
            }

            // Chooses between the full refresh-time string and the number-only form; both are
            // drawn in dark grey StaminaOffset + 8 below the location.
            if (IncudeFatugueInString)
            {
                TextFunctions.DrawJustifiedText(localplayer.TimeToRefresh_StaminaString, 3, Location + new Vector2(0, StaminaOffset + 8), Color.DarkGray, 1f, GameFont, pointspritebatch, true);
            }
            else
            {
                TextFunctions.DrawJustifiedText(localplayer.TimeToRefresh_StaminaString_JustNumber, 3, Location + new Vector2(0, StaminaOffset + 8), Color.DarkGray, 1f, GameFont, pointspritebatch, true);
            }
        }


        /// <summary>
        /// Draws The Stamina Time for small icons.
        /// </summary>
        /// <param name="localplayer"></param>
        /// <param name="pointspritebatch"></param>
        /// <param name="GameFont"></param>
        /// <param name="Location"></param>
        private void DrawStaminaTimeMini(Player localplayer, SpriteBatch pointspritebatch, SpriteFont GameFont, Vector2 Location)
        {
            if (localplayer.Refreshed_WithBattleStamina)
            {
            }
            else
            {
                if (Player.StaminaLifeCount_SinglePlayer <= 0)
                {
                }
            }

        }


        ///Draw the Frame for important two circumstances. code is told with string if the frame is empty, or full, castomized using the offset based on the character select icons tap registered.
        /// circumstance is if the circle frame for characterslectnew, or monster selecter, all remaining calls do are calles to make these 2 calls here make.
        public static void DrawFrame(bool HDFrame, int point2grey_Green_Flashing_point5Grey, int Empty_Exclaim_Locked_QuestionMark, SpriteBatch pointspritebatch, Texture2D SpriteSheet, Vector2 Location, GameObject AnyOldGameObject, float ThisScale)
        {

            // Defaults to the 12x12 frame around its centre. The symbol shade is 0.7 grey unless
            // colour index 2 brightens it.
            Rectangle RectangleToUse = FrameRect;
            Vector2 Origin = new Vector2(6, 6);

            Color ExclaimShade = new Color(0.7f, 0.7f, 0.7f);


            if (HDFrame)
            {
                RectangleToUse = HighResFrameRect;
                Origin = new Vector2(12, 12);
            }



            //2, Selected Flashing thats actually red/rings grey
            Color DrawColorWithFlash = new Color(.2f, 0.2f, 0.2f);


            // Colour index: 1 slow flash; 2 fast flash; 3 mid grey; any other value keeps dark
            // grey 0.2. During the Menu_AssignMonster_TapMonsterSlot tutorial, index 2 at
            // Location.Y above 300 also stays dark grey.
            if (point2grey_Green_Flashing_point5Grey == 1) //1
            {
                DrawColorWithFlash = CharacterSelect.SlowerFlashingForSelect.GetColour();
            }
            else if (point2grey_Green_Flashing_point5Grey == 2)//2
            {

                if (Game1.tutorialmode == ActiveTutorialMode.Menu_AssignMonster_TapMonsterSlot && Location.Y > 300) // hes hard coded the actvie at 240, we want to ahve a look which one is the top one though, this wont wrok on tiny screens (320 pixle high screens nto supported at all).
                {
                    // dont set other wise
                }
                else
                {
                    DrawColorWithFlash = CharacterSelect.FastFlashingForSelect.GetColour();
                }
            }
            else if (point2grey_Green_Flashing_point5Grey == 3)//3
            {
                DrawColorWithFlash = new Color(0.5f, 0.5f, 0.5f);
            }


            // The frame's alpha comes only from the shared icon alpha override times 0.7, not from
            // the passed object's own fAlpha.
            AnyOldGameObject.Draw(pointspritebatch, SpriteSheet, Location, ThisScale, 0, true, RectangleToUse
                , CharacterSelect.AlphaOverrideForIcons.fAlpha * 0.7f, DrawColorWithFlash, Origin);



            // Scale grows only after the frame is drawn, so for index 2 just the inner symbol gets
            // bigger: 1.1 times for the exclamation, 1.3 for the other symbols.
            if (point2grey_Green_Flashing_point5Grey == 2)
            {


                if (Empty_Exclaim_Locked_QuestionMark == 1)
                {
                    ThisScale *= 1.1f;
                }
                else
                {
                    ThisScale *= 1.3f;
                }

                ExclaimShade = Color.White;
            }




            // Symbol index 0 (or any value other than 1 to 3) draws no symbol. The exclamation
            // uses the frame's own flashing colour; the padlock (half scale) and question mark
            // (0.26 scale) use ExclaimShade. All three are drawn around their centres.
            if (Empty_Exclaim_Locked_QuestionMark == 1)
            {
 



                AnyOldGameObject.Draw(pointspritebatch, SpriteSheet, Location, ThisScale, 0, true, ExclaimRect

                    // Mimmic the above code for exclamtions to match the selected states correctly
                    , CharacterSelect.AlphaOverrideForIcons.fAlpha * 0.7f, DrawColorWithFlash,
                    new Vector2(ExclaimRect.Width * 0.5f,
                    ExclaimRect.Height * 0.5f));
                //1 Shows Exclaim, actually always shows that exclaim. this is an empty setting
            }
            else if (Empty_Exclaim_Locked_QuestionMark == 2)
            {
                // Locked 6X4 rectangle padlock
                AnyOldGameObject.Draw(pointspritebatch, SpriteSheet, Location, ThisScale * 0.5f, 0, true, 
                    
                    Dice.PadlockRect, // the width is 6

                    // Mimmic the above code for exclamtions to match the selected states correctly
                    CharacterSelect.AlphaOverrideForIcons.fAlpha * 0.7f, ExclaimShade
                    ,
                    new Vector2(
                        ((Dice.PadlockRect.Width -1)* 0.5f),
                        Dice.PadlockRect.Height * 0.5f));
            }
            else if (Empty_Exclaim_Locked_QuestionMark == 3)
            {
                // Unknown GlassedMonster Mode - all not unlocked in bestriary = questionMark Rect


                AnyOldGameObject.Draw(pointspritebatch, SpriteSheet, Location, ThisScale * 0.26f, 0, true,

                   MonsterPediaMonster.QuestionMarkRectangle,

                    // Mimmic the above code for exclamtions to match the selected states correctly
                    CharacterSelect.AlphaOverrideForIcons.fAlpha * 0.7f, ExclaimShade
                    ,
                    new Vector2(
                        (MonsterPediaMonster.QuestionMarkRectangle.Width * 0.5f),
                      MonsterPediaMonster.QuestionMarkRectangle.Height * 0.5f));


            }

        }




    }

}
