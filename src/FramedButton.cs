/*
 * Defines a menu button drawn as a stretched frame between two end caps, with one or two lines of
 * centred text. It slides between an off-screen point and a resting spot, and reports taps on it.
 * The constructor picks the label from the ButtonResult through GetButtonString. When transitions
 * are on, setTargetLocation computes the off-screen point and starts the button there. Each frame
 * UpdateButton moves the button toward ActiveTargetLocation and hit-tests taps only once it sits
 * near TargetLocation. LerpOffScreen points the slide back at the off-screen point.
 */
namespace PrilaTro
{
    using System;
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Graphics;


    /// <summary>
    /// Extends GameObject, which supplies vLocation, scale, fAlpha, colours and Draw; this class
    /// reads only the width and height of DrawRect, for drawn length and hit box.
    /// </summary>
    class FramedButton : GameObject
    {
        /// <summary>
        /// While false, taps are ignored and UpdateButton returns false; SetDisabled, SetToError
        /// and locked level labels clear it.
        /// </summary>
        public bool enabled;
        /// <summary>
        /// Selects the hero label in GetButtonString; for indexes 1–7 it also indexes
        /// localplayer.heroes.
        /// </summary>
        public int HeroIndex;
        /// <summary>
        /// Multiplies the slide step in UpdateButton; the constructor sets 1.
        /// </summary>
        public float LerpSpeedMultiplier;
        /// <summary>
        /// Checked before FlashingText on each update, so the gold colour cycle wins when both are
        /// set.
        /// </summary>
        public bool GoldenFlashingText;

        /// <summary>
        /// One-pixel-wide, 16-high source slices: DrawRectEnd is drawn at both ends and
        /// DrawRectCentre is stretched across the width; SetButtonType picks them.
        /// </summary>
        private Rectangle DrawRectEnd;
        private Rectangle DrawRectCentre;

        internal static Vector3 MainButtonColour = new Vector3(0.4f, 0.2f, 0.1f);
        internal static Vector3 MainButtonColourBlue = new Vector3(0.2313725f, 0.3372549f, 0.4901961f);
        internal static Vector3 MainButtonColourPaleBlue = new Vector3(0, 1f * 0.7764706f, 1f);


        private static float TileWidth = 1f * 8;

        public void SetColoursForHuntingGround()
        {
            this.SetAllColours(1f, 0.8f, 0.2f);
        }

        /// <summary>
        /// setTargetLocation derived OriginalLocation from DrawRect.Width at construction, so after
        /// a later size change the entry point can be shifted here; TargetLocation and the current
        /// position are untouched.
        /// </summary>
        public void ForceAddToOrigin_ForButtonSizesSetAfterCreation(Vector2 Offset)
        {
            this.OriginalLocation += Offset;
        }

        public void SetToGreen()
        {
            this.SetAllColours(0.4f, 0.8f, 0.4f);
        }

        public void SetToYellow()
        {
            this.SetAllColours(0.8f, 0.8f, 0.2f);
        }

        /// <summary>
        /// Blue uses the slices at x 250 and 253, grey those at 243 and 247. DrawRect.Height is set
        /// to the slice height of 16, which is the hit-box height (times scale) used in
        /// UpdateButton.
        /// </summary>
        public void SetButtonType(bool BlueInsteadOfGrey)
        {
            if (BlueInsteadOfGrey)
            {
                DrawRectEnd = new Rectangle(250, 22, 1, 16);
                DrawRectCentre = new Rectangle(253, 22, 1, 16);
            }
            else
            {
                DrawRectEnd = new Rectangle(243, 22, 1, 16);
                DrawRectCentre = new Rectangle(247, 22, 1, 16);
            }

            DrawRect.Height = DrawRectEnd.Height;
        }

        public void SetIconButton(Rectangle DrawRectangle)
        {

        }

        /// <summary>
        /// Passed to MathStuff.LerpVector on each update as the ease-in and ease-out values of the
        /// slide.
        /// </summary>
        public void SetEaseInandOutToDefaults()
        {
            this.EaseInSpeed = 0.5f;
            this.EaseOutSpeed = 0.2f;
        }

        /// <summary>
        /// When true, DrawButton draws ButtonName and ButtonNameLine2 above and below the centre
        /// instead of ButtonName alone.
        /// </summary>
        private bool DualLineText;

        /// <summary>
        /// Only stores the strings and the layout flag; drawing reads them every frame, so a change
        /// shows on the next draw.
        /// </summary>
        public void SetButtonText(bool TwoLines, string Line1, string Line2 = "")
        {
            this.DualLineText = TwoLines;
            this.ButtonName = Line1;
            this.ButtonNameLine2 = Line2;
        }

        /// <summary>
        /// Each case sets the DrawRect width, which is the drawn length and hit-box width here.
        /// Values outside 0–4 keep the 119-by-49 rectangle and origin set first. Case 0 also
        /// multiplies scale by 4, which compounds if called again; a scale assigned afterwards
        /// replaces it.
        /// </summary>
        public void SetToAlternateButtonSize(int Small_LargeMedium_NewMedium_newLong_NotSoLong)
        {
            DrawRect = new Rectangle(202, 824, 119, 49);
            DrawOrigin = new Vector2(57f, 20.5f);


            if (Small_LargeMedium_NewMedium_newLong_NotSoLong == 0)
            {
                DrawRect = new Rectangle(576, 992, 27, 16);

                SetDrawOriginToCentre();
                this.scale *= 4f;
            }
            else if (Small_LargeMedium_NewMedium_newLong_NotSoLong == 1)
            {
                //source rectangle
                DrawRect = new Rectangle(603, 992, 57, 16);
                SetDrawOriginToCentre();
            }
            else if (Small_LargeMedium_NewMedium_newLong_NotSoLong == 2)
            {
                DrawRect = new Rectangle(336, 992, 36, 16);
                SetDrawOriginToCentre();
            }
            else if (Small_LargeMedium_NewMedium_newLong_NotSoLong == 3)
            {
                DrawRect = new Rectangle(372, 992, 204, 16);
                SetDrawOriginToCentre();
            }
            else if (Small_LargeMedium_NewMedium_newLong_NotSoLong == 4)
            {
                DrawRect = new Rectangle(660, 992, 113, 16);
                SetDrawOriginToCentre();
            }

        }

        /// <summary>
        /// Scale sets the frame scale, and four times Scale sets the text scale. With
        /// bTransitiononandoffscreen the button starts unclickable at its off-screen point. Without
        /// it, the button rests at location, active, with all three location fields equal.
        /// </summary>
        public FramedButton(ButtonResult btnr, Vector2 location, bool Toggleable, int tilecount, float Scale, bool bTransitiononandoffscreen, int thisLevelIndex, bool slideOnFromSide, bool SlideOnFromTop, bool NearestSideForOrigin, bool LeftOrTop, Player localplayer)
        {
            this.DrawUpperCase = true;
            this.DrawWithDropShadow = true;

            this.FlashingText = false;
            this.enabled = true;
            this.LerpSpeedMultiplier = 1f;

            this.DrawRect = new Rectangle(0, 824, 198, 48);
            this.DrawOrigin = new Vector2(1f * 96f, 1f * 20f);

            this.LevelIndex = thisLevelIndex;

            this.Transitiononandoffscreen = bTransitiononandoffscreen;
            this.buttonresult = btnr;
            this.vLocation = location;
            this.CanToggle = Toggleable;
            this.ToggledOn = false;

            // Separate object that holds the text's scale and colours; the text itself is drawn at
            // this button's vLocation.
            this.ButtonText = new GameObject();
            this.ButtonText.scale = Scale * 4f;
            this.TileCount = tilecount;

            this.DrawtoRectangle = true;

            this.scale = Scale;
            // Transition buttons stay unclickable until UpdateButton sees them within 30 units of
            // TargetLocation.
            this.CanClick = false;
            this.LerpTimer = 0f;

            if (Transitiononandoffscreen)
            {
                if (this.LevelIndex != 0)
                {
                    // Runs before SetDefaults and GetButtonString, using the 198-wide DrawRect and
                    // the given Scale to work out how far off-screen to start.
                    setTargetLocation(Game1.ReferenceScreenRes, slideOnFromSide, SlideOnFromTop, NearestSideForOrigin, LeftOrTop);
                }
                else
                {
                    setTargetLocation(Game1.ReferenceScreenRes, slideOnFromSide, SlideOnFromTop, NearestSideForOrigin, LeftOrTop);
                }


            }
            else
            {
                this.bActive = true;
                this.TargetLocation = this.vLocation;
                this.OriginalLocation = this.vLocation;
                this.ActiveTargetLocation = this.vLocation;
            }

            ButtonText.SetDefaults();
            this.SetDefaults();
            // HeroIndex is still 0 here, so hero buttons get hero 0's label; calling
            // GetButtonString again after setting HeroIndex relabels them.
            GetButtonString(localplayer);
            // Aims the slide at the resting spot; in both branches above TargetLocation already
            // holds the given location.
            ActiveTargetLocation = TargetLocation;


            // Runs after GetButtonString, so a level button greyed there gets its frame colour
            // reset, while its enabled flag and text colour stay as GetButtonString left them.
            setButtonColoursTodefaults(true, false);

            this.SetEaseInandOutToDefaults();

            // Selects the blue slices and a hit height of 16; calling SetButtonType(false)
            // afterwards switches to grey.
            this.SetButtonType(true);

        }

        /// <summary>
        /// As above, then a given Line1 (with Line2 as a second line) replaces the button's own
        /// label and given colours replace the default text and frame colours; nulls keep them.
        /// </summary>
        public FramedButton(ButtonResult btnr, Vector2 location, bool Toggleable, int tilecount, float Scale, bool bTransitiononandoffscreen, int thisLevelIndex, bool slideOnFromSide, bool SlideOnFromTop, bool NearestSideForOrigin, bool LeftOrTop, Player localplayer, string Line1, string Line2, Color? TextColour, Color? FrameColour)
            : this(btnr, location, Toggleable, tilecount, Scale, bTransitiononandoffscreen, thisLevelIndex, slideOnFromSide, SlideOnFromTop, NearestSideForOrigin, LeftOrTop, localplayer)
        {
            // A non-null Line2, even an empty one, switches to the two-line layout.
            if (Line1 != null)
            {
                SetButtonText(Line2 != null, Line1, Line2);
            }
            if (TextColour.HasValue)
            {
                ButtonText.SetColoursToXNAColours(false, TextColour.Value);
            }
            if (FrameColour.HasValue)
            {
                SetColoursToXNAColours(false, FrameColour.Value);
            }
        }


        public bool FlashingText;
        public bool ToggledOn;
        public float EaseInSpeed;
        public float EaseOutSpeed;

        /// <summary>
        /// GetButtonString overwrites ButtonName, so custom text has to be set after any call to
        /// it.
        /// </summary>
        public string ButtonName;
        public string ButtonNameLine2;

        public GameObject ButtonText;


        public ButtonResult buttonresult;
        /// <summary>
        /// Seconds to wait before the slide starts; UpdateButton counts it down by DeltaTime only
        /// while the button is away from ActiveTargetLocation.
        /// </summary>
        public float spawndelay;
        public float spawndelaydefault;
        /// <summary>
        /// Passed only to the single-line text draw.
        /// </summary>
        public bool DrawUpperCase;
        public int LevelIndex;
        private int TileCount;

        public bool DrawWithDropShadow;

        /// <summary>
        /// Toggleable flag from the constructor; in this class only setButtonColoursTodefaults
        /// reads it.
        /// </summary>
        private bool CanToggle;
        /// <summary>
        /// Slide progress passed by reference to MathStuff.LerpVector; LerpOffScreen resets it to 0
        /// so the exit eases from its start.
        /// </summary>
        private float LerpTimer;

        /// <summary>
        /// When false, taps are accepted without waiting for CanClick.
        /// </summary>
        private bool Transitiononandoffscreen;
        /// <summary>
        /// TargetLocation is the resting on-screen spot, OriginalLocation the off-screen point the
        /// button enters from and leaves to, and ActiveTargetLocation whichever of those the slide
        /// is heading for.
        /// </summary>
        public Vector2 TargetLocation;
        public Vector2 OriginalLocation;
        public Vector2 ActiveTargetLocation;

        /// <summary>
        /// Set by UpdateButton within 30 units of TargetLocation and cleared by setTargetLocation.
        /// LerpOffScreen leaves it set, but the 8-unit check in UpdateButton stops clicks once the
        /// button moves away.
        /// </summary>
        public bool CanClick;

        /// <summary>
        /// Red frame and disabled; the text colour and label are left as they are.
        /// </summary>
        public void SetToError()
        {
            this.SetAllColours(1f, 0.1f, 0.10f);
            this.enabled = false;

        }


        public void SetDisabled()
        {
            this.SetDisabled(false, string.Empty);
        }

        /// <summary>
        /// Greys the frame and text to 0.3 and stops flashing. With SetString true, st replaces
        /// ButtonName, and ButtonNameLine2 is kept.
        /// </summary>
        public void SetDisabled(bool SetString, string st)
        {
            this.SetAllColours(0.3f, 0.3f, 0.3f);
            this.enabled = false;
            this.ButtonText.SetAllColours(0.3f, 0.3f, 0.3f);
            this.FlashingText = false;

            if (SetString)
            {
                this.ButtonName = st;
            }

        }

        /// <summary>
        /// Restores white text and the default frame colour, but leaves FlashingText off and does
        /// not bring back a label replaced by SetDisabled.
        /// </summary>
        public void SetEnabled()
        {
            this.enabled = true;
            this.ButtonText.SetAllColours(1f, 1f, 1f);
            this.setButtonColoursTodefaults(true, false);
        }

        /// <summary>
        /// With instant, SetAllColours sets the colours at once. Otherwise the colours go through
        /// SetColours with true first and 0.2 or 0.5 second. ToggledOnState selects the toggled-on
        /// colours.
        /// </summary>
        public void setButtonColoursTodefaults(bool instant, bool ToggledOnState)
        {
            if (instant)
            {
                if (ToggledOnState)
                {
                    this.SetAllColours(1f, 1f, 1f);
                }
                else
                {
                    if (this.CanToggle)
                    {
                        this.SetAllColours(0.8f, 0.8f, 0.8f);
                    }

                    this.SetAllColours(1f, 1f, 1f);
                }
            }
            else
            {

                if (ToggledOnState)
                {
                    this.SetColours(true, 0.2f, 0f, 0f, 0f, 1f, 1f, 1f);
                    this.SetColours(true, 0.2f, 0f, 0f, 0f, 0.6f, 0.6f, 1f);
                }
                else
                {
                    if (this.CanToggle)
                    {
                        this.SetColours(true, 0.2f, 0f, 0f, 0f, 0.5f, 0.5f, 0.5f);
                    }

                    this.SetColours(true, 0.5f, 0f, 0f, 0f, 1f, 1f, 1f);
                }
            }
        }

        /// <summary>
        /// Reads vLocation as the resting spot, so it has to be called while vLocation holds that
        /// spot. It then makes the button inactive and unclickable, moves it to the computed
        /// off-screen point and aims the slide back at the resting spot.
        /// </summary>
        public void setTargetLocation(Vector2 ScreenResolution, bool slideOnFromSide, bool SlideOnFromTop, bool NearestSideForOrigin, bool LeftOrTop)
        {
            this.bActive = false;
            CanClick = false;
            Vector2 DirectionFromCenter = Microsoft.Xna.Framework.Vector2.Zero;

            // Side entry comes from the nearer horizontal edge when NearestSideForOrigin is set;
            // otherwise LeftOrTop chooses left and false chooses right.
            if (slideOnFromSide)
            {
                    if (NearestSideForOrigin)
                    {
                        if (this.vLocation.X < ScreenResolution.X * 0.5f)
                        {
                            DirectionFromCenter = new Vector2(-1f, 0f);
                        }
                        else 
                        {
                            DirectionFromCenter = new Vector2(1f, 0f);
                        }
                        
                    }
                    else
                    {

                        if (LeftOrTop)
                        {
                            DirectionFromCenter = new Vector2(-1f, 0f);
                        }
                        else
                        {
                            DirectionFromCenter = new Vector2(1f, 0f);
                        }
                    }
            }
            else if (SlideOnFromTop)
            {

                // Top entry: LeftOrTop gives up, false gives down.
                if (LeftOrTop)
                {
                    DirectionFromCenter = new Vector2(0f, -1f);
                }
                else
                {
                    DirectionFromCenter = new Vector2(0f, 1f);
                }
            }
            else
            {
                // Neither flag set: the button enters along the line from the screen centre,
                // falling back to straight down when it sits exactly at the centre, so Normalize
                // gets a nonzero vector.
                DirectionFromCenter = vLocation - ScreenResolution * 0.5f;

                if (DirectionFromCenter == Vector2.Zero)
                {
                    DirectionFromCenter = new Vector2(0f, 1f);
                }
            }
            DirectionFromCenter.Normalize();

            TargetLocation = this.vLocation;
            if (slideOnFromSide)
            {
                this.OriginalLocation = this.vLocation;
                // The distance is the button's own X plus its scaled width plus 50. Example: X
                // 200, scale 1, width 198, left edge gives 200 − (200 + 198 + 50) = −248.
                this.OriginalLocation.X = this.vLocation.X + DirectionFromCenter.X * (vLocation.X + (scale * this.DrawRect.Width + 50f));
            }
            else if (SlideOnFromTop)
            {
                this.OriginalLocation = this.vLocation;
                // Same rule vertically, using Y and the scaled height.
                this.OriginalLocation.Y = this.vLocation.Y + DirectionFromCenter.Y * (vLocation.Y + (scale * this.DrawRect.Height + 50f));
            }
            else
            {
                // Offset is 0.6 of the screen size per axis along the unit direction; a button
                // straight right of centre on a 1024-wide screen starts 614.4 further right.
                this.OriginalLocation = this.vLocation + DirectionFromCenter * (ScreenResolution * 0.6f);
            }

            ActiveTargetLocation = this.vLocation;
            this.vLocation = this.OriginalLocation;
        }

        /// <summary>
        /// Aims the slide back at the off-screen point, where UpdateButton moves it at speed 1.3
        /// instead of 0.8; the next slide step starts from a reset timer.
        /// </summary>
        public void LerpOffScreen()
        {
            this.LerpTimer = 0f;
            this.ActiveTargetLocation = this.OriginalLocation;
        }

        /// <summary>
        /// Maps buttonresult to a label, leaving "NULL STRING" for results not listed. Hero and
        /// level buttons read localplayer, which must be non-null for them. Level buttons may also
        /// change buttonresult, enabled and colours.
        /// </summary>
        public void GetButtonString(Player localplayer)
        {

            this.ButtonName = "NULL STRING";

            // Separate from the chain below; since none of the chain's tests match Quests, "Map"
            // stays.
            if (this.buttonresult == ButtonResult.Quests)
            {
                this.ButtonName = "Map";
            }
            if (this.buttonresult == ButtonResult.Heroes)
            {
                this.ButtonName = AllGameText.Menu_Heroes;
            }
            else if (this.buttonresult == ButtonResult.Monsters)
            {
                this.ButtonName = AllGameText.Menu_Monsters;
            }
            else if (this.buttonresult == ButtonResult.Options)
            {
                this.ButtonName = AllGameText.Menu_Options;
            }
            else if (this.buttonresult == ButtonResult.More)
            {
                this.ButtonName = AllGameText.Menu_More;

                // The web build shows this button as "Controls".
                if (Game1.Platform_WebPlayer)
                {
                    ButtonName = "Controls";
                }
            }
            else if (this.buttonresult == ButtonResult.OK_FromAddHealth || buttonresult == ButtonResult.OK_FromDiceCustomization)
            {
                this.ButtonName = AllGameText.Menu_OK;
            }
            else if (this.buttonresult == ButtonResult.GoBack || buttonresult == ButtonResult.GoBackFromCustomzeCharacter)
            {
                this.ButtonName = AllGameText.Menu_Back;
            }
            else if (this.buttonresult == ButtonResult.HeroSelect || this.buttonresult == ButtonResult.CustomizeCharacter)
            {
                // The label is set in steps: the customise text, then hero 0's text, then a
                // per-index override for 1–7. An index outside 0–7 keeps the earlier text.
                if (buttonresult == ButtonResult.CustomizeCharacter)
                {
                    this.ButtonName = AllGameText.Menu_HeroesCustomize;
                }


                if (this.HeroIndex == 0)
                {
                    this.ButtonName = AllGameText.Menu_HeroesSelect01;

                    if (this.buttonresult == ButtonResult.CustomizeCharacter)
                    {
                        this.ButtonName = AllGameText.Menu_HeroesCustomize;
                    }
                }
                float OtherFloat; bool OtherBool;

                // For indexes 1–7 a CustomizeCharacter button always fails the first test, which
                // needs HeroSelect, so it ends with the calculator's string whether or not the
                // hero is unlocked. localplayer.heroes must hold more than HeroIndex entries.
                if (this.HeroIndex == 1)
                {
                    if (localplayer.heroes[this.HeroIndex].IsUnlocked && this.buttonresult == ButtonResult.HeroSelect)
                    {
                        this.ButtonName = AllGameText.Menu_HeroesSelect02;
                    }
                    else
                    {
                        this.ButtonName = AllGameText.Menu_HeroesLocked;

                        if (this.buttonresult == ButtonResult.CustomizeCharacter)
                        {
                            // Only the returned string is used; the out values are discarded.
                            this.ButtonName = CharactersUnlockedCalculator.GetStringAndCheckThisHeroForUnlock(HeroIndex, localplayer, out OtherBool, out OtherFloat, false, out OtherBool);
                        }
                    }
                }
                if (this.HeroIndex == 2)
                {
                    if (localplayer.heroes[this.HeroIndex].IsUnlocked && this.buttonresult == ButtonResult.HeroSelect)
                    {
                        this.ButtonName = AllGameText.Menu_HeroesSelect02;
                    }
                    else
                    {
                        this.ButtonName = AllGameText.Menu_HeroesLocked;

                        if (this.buttonresult == ButtonResult.CustomizeCharacter)
                        {
                            this.ButtonName = CharactersUnlockedCalculator.GetStringAndCheckThisHeroForUnlock(HeroIndex, localplayer, out OtherBool, out OtherFloat, false, out OtherBool);
                        }
                    }
                }
                if (this.HeroIndex == 3)
                {
                    if (localplayer.heroes[this.HeroIndex].IsUnlocked && this.buttonresult == ButtonResult.HeroSelect)
                    {
                        this.ButtonName = AllGameText.Menu_HeroesSelect03;
                    }
                    else
                    {
                        this.ButtonName = AllGameText.Menu_HeroesLocked;

                        if (this.buttonresult == ButtonResult.CustomizeCharacter)
                        {
                            this.ButtonName = CharactersUnlockedCalculator.GetStringAndCheckThisHeroForUnlock(HeroIndex, localplayer, out OtherBool, out OtherFloat, false, out OtherBool);
                        }
                    }
                }
                if (this.HeroIndex == 4)
                {
                    if (localplayer.heroes[this.HeroIndex].IsUnlocked && this.buttonresult == ButtonResult.HeroSelect)
                    {
                        this.ButtonName = AllGameText.Menu_HeroesSelect04;
                    }
                    else
                    {
                        this.ButtonName = AllGameText.Menu_HeroesLocked;
                        if (this.buttonresult == ButtonResult.CustomizeCharacter)
                        {
                            this.ButtonName = CharactersUnlockedCalculator.GetStringAndCheckThisHeroForUnlock(HeroIndex, localplayer, out OtherBool, out OtherFloat, false, out OtherBool);
                        }
                    }
                }

                if (this.HeroIndex == 5)
                {
                    if (localplayer.heroes[this.HeroIndex].IsUnlocked && this.buttonresult == ButtonResult.HeroSelect)
                    {
                        this.ButtonName = AllGameText.Menu_HeroesSelect05;
                    }
                    else
                    {
                        this.ButtonName = AllGameText.Menu_HeroesLocked;

                        if (this.buttonresult == ButtonResult.CustomizeCharacter)
                        {
                            this.ButtonName = CharactersUnlockedCalculator.GetStringAndCheckThisHeroForUnlock(HeroIndex, localplayer, out OtherBool, out OtherFloat, false, out OtherBool);
                        }
                    }
                }
                if (this.HeroIndex == 6)
                {
                    if (localplayer.heroes[this.HeroIndex].IsUnlocked && this.buttonresult == ButtonResult.HeroSelect)
                    {
                        this.ButtonName = AllGameText.Menu_HeroesSelect06;
                    }
                    else
                    {
                        this.ButtonName = AllGameText.Menu_HeroesLocked;

                        if (this.buttonresult == ButtonResult.CustomizeCharacter)
                        {

                            this.ButtonName = CharactersUnlockedCalculator.GetStringAndCheckThisHeroForUnlock(HeroIndex, localplayer, out OtherBool, out OtherFloat, false, out OtherBool);
                        }
                    }
                }
                if (this.HeroIndex == 7)
                {
                    if (localplayer.heroes[this.HeroIndex].IsUnlocked && this.buttonresult == ButtonResult.HeroSelect)
                    {
                        this.ButtonName = AllGameText.Menu_HeroesSelect07;
                    }
                    else
                    {
                        this.ButtonName = AllGameText.Menu_HeroesLocked;
                        if (this.buttonresult == ButtonResult.CustomizeCharacter)
                        {
                            this.ButtonName = CharactersUnlockedCalculator.GetStringAndCheckThisHeroForUnlock(HeroIndex, localplayer, out OtherBool, out OtherFloat, false, out OtherBool);

                        }
                    }
                }
            }
            else if (this.buttonresult == ButtonResult.ConvertMonsters)
            {
                this.ButtonName = AllGameText.Menu_More;
            }
            else if (this.buttonresult == ButtonResult.Store_AddHealth)
            {
                this.ButtonName = AllGameText.Store_AddHealth;
            }
            else if (this.buttonresult == ButtonResult.Store_SelectDice)
            {
                this.ButtonName = AllGameText.Store_SelectDice;
            }
            else if (this.buttonresult == ButtonResult.Store_SelectItems)
            {
                this.ButtonName = AllGameText.Store_SelectItems;
            }
            else if (this.buttonresult == ButtonResult.Store_SelectMonsters)
            {
                this.ButtonName = AllGameText.Store_SelectMonsters;
            }
            else if (this.buttonresult == ButtonResult.PurchaseScreeb_Confirm)
            {
                this.ButtonName = AllGameText.PurchaseScreen_Confirm;
            }
            else if (this.buttonresult == ButtonResult.PurchaseScreen_Cancel)
            {
                this.ButtonName = AllGameText.PurchaseScreen_Cancel;
            }
            else if (this.buttonresult == ButtonResult.SelectMonster)
            {
                this.ButtonName = AllGameText.Menu_SelectMonster;
            }
            else if (buttonresult == ButtonResult.SwapMonster)
            {
                ButtonName = AllGameText.Menu_SwapMonster;
            }
            else if (buttonresult == ButtonResult.CancelSwitchMonster)
            {
                ButtonName = AllGameText.Menu_Cancel;
            }
            else if (buttonresult == ButtonResult.SwapItems)
            {
                ButtonName = AllGameText.AssignItem;
            }
            else if (buttonresult == ButtonResult.ConfirmSwitchMonster)
            {
                ButtonName = AllGameText.Menu_ConfirmMonsterSelected;
            }
            else if (this.buttonresult == ButtonResult.Upgrade_BuyHealth)
            {
                this.ButtonName = AllGameText.Menu_BuyHealth;
            }
            else if (this.buttonresult == ButtonResult.MonsterPediaSellCapturedMonster)
            {
                this.ButtonName = AllGameText.MonsterPediaTradeCapturedMonster;
            }
            else if (buttonresult == ButtonResult.MonsterPediaChanceCapturedMonster)
            {
                ButtonName = AllGameText.MonsterPediaChanceCapturedMonster;
            }
            else if (this.buttonresult == ButtonResult.MonsterPedia_BuyMonster)
            {
                this.ButtonName = AllGameText.MonsterPediaIAPbuyMonster;
            }
            else if (buttonresult == ButtonResult.MonsterPedia_AllMonsters)
            {
                ButtonName = AllGameText.MonsterPediaAll;
            }
            else if (buttonresult == ButtonResult.MonsterPedia_CollectedMonsters)
            {
                ButtonName = AllGameText.MonsterPediaCaptured;
            }
            else if (buttonresult == ButtonResult.MonsterPedia_SeenMonsters)
            {
                ButtonName = AllGameText.MonsterPediaSeen;
            }
            else if (buttonresult == ButtonResult.MonsterPedia_NextPage)
            {
                ButtonName = ">";
            }

            else if (buttonresult == ButtonResult.MonsterPedia_PreviousPage)
            {
                ButtonName = "<";
            }
            else if (this.buttonresult == ButtonResult.DeleteSave)
            {
                this.ButtonName = AllGameText.Menu_Options_DeleteSave;
            }

            // Separate from the chain above. The dungeon name arrives through the out parameter,
            // and the returned flag marks a level to disable.
            if (this.buttonresult == ButtonResult.StartLevel || buttonresult == ButtonResult.StartLevel_SpecialLocked || buttonresult == ButtonResult.StartLevel_Special_GateUnlocked || buttonresult == ButtonResult.StartLevel_DailyDungeon || buttonresult == ButtonResult.StartLevelPVP)
            {
                this.ButtonName = AllGameText.DungeaonName001;
                bool tutorialCombat = DungeonNames.GetUnlockedDungeonAndNameString(this.LevelIndex, out this.ButtonName);


                float requirementLeft;
                string unlockstring;
                ButtonResult TesterButtonresult;
                // TesterButtonresult reports the level's special-lock state; the returned bool is
                // not read.
                bool SpecialLocked = LevelUnlockingCalculator.CheckSpecialSpecialLevelLockedRequirements(this.LevelIndex, localplayer, out requirementLeft, out unlockstring, out TesterButtonresult);
                // Locked special level: the button is disabled, shows the unlock requirement as
                // its label in white text, and switches its result. tutorialCombat is cleared so
                // SetDisabled below does not grey that text.
                if (TesterButtonresult == ButtonResult.StartLevel_SpecialLocked)
                {
                    tutorialCombat = false;

                    this.enabled = false;
                    this.setButtonColoursTodefaults(true, false);
                    this.ButtonName = unlockstring;
                    this.buttonresult = ButtonResult.StartLevel_SpecialLocked;
                    this.ButtonText.SetColours(false, 1f, 1f, 1f, 1f, 1f,1f,1f);
                }
                // From here on the button reports StartLevel_Special_GateUnlocked instead of its
                // original start result.
                if (TesterButtonresult == ButtonResult.StartLevel_Special_GateUnlocked)
                {
                    this.buttonresult = TesterButtonresult;
                }

                if (tutorialCombat)
                {
                    this.SetDisabled();
                }
            }
        }


        /// <summary>
        /// Default form: no hit-box offset, and the 8-unit resting check stays on.
        /// </summary>
        public virtual bool UpdateButton(Vector2[] MultiTouchTapArray, float DeltaTime)
        {
            bool rstart = this.UpdateButton(MultiTouchTapArray, DeltaTime, Vector2.Zero);

            return rstart;
        }

        public bool UpdateButton(Vector2[] MultiTouchTapArray, float DeltaTime, bool IgnoreTargetLoationOverride)
        {
            return this.UpdateButton(MultiTouchTapArray, DeltaTime, Vector2.Zero, IgnoreTargetLoationOverride);
        }

        public bool UpdateButton(Vector2[] MultiTouchTapArray, float DeltaTime, Vector2 Offset)
        {
            bool rstart = this.UpdateButton(MultiTouchTapArray, DeltaTime, Offset, false);
            return rstart;
        }

        /// <summary>
        /// Each frame this advances text colour cycling and colour fades, slides toward
        /// ActiveTargetLocation, then hit-tests taps. It returns true only for a tap inside the hit
        /// box of an enabled, clickable, resting button. Offset shifts only the hit box, not the
        /// drawing, and IgnoreTargetLoationOverride drops the resting check.
        /// </summary>
        public bool UpdateButton(Vector2[] MultiTouchTapArray, float DeltaTime, Vector2 Offset, bool IgnoreTargetLoationOverride)
        {
            bool rstart = false;

            if (this.GoldenFlashingText)
            {
                this.ButtonText.ColourCycle(0.2f, 0.8549f, 0.64705f, 0.1254f, 1f, 0.8f, 0.4f);
            }
            else if (this.FlashingText)
            {
                this.ButtonText.ColourCycle(0.2f, 0.6f, 0.6f, 0.6f, 1f, 1f, 1f);
            }

            // Colour fades started by SetColours progress only while this runs.
            this.ButtonText.UpdateColours(DeltaTime);
            base.UpdateColours(DeltaTime);

            if (this.vLocation != this.ActiveTargetLocation)
            {
                if (spawndelay <= 0f)
                {
                    float Speed = 0.8f;

                    // Heading to OriginalLocation (leaving) uses 1.3 and arriving uses 0.8, both
                    // multiplied by LerpSpeedMultiplier.
                    if (ActiveTargetLocation == OriginalLocation)
                    {
                        Speed = 1.3f;
                    }

                    // Advances LerpTimer and moves vLocation toward ActiveTargetLocation through
                    // the ref arguments.
                    MathStuff.LerpVector(DeltaTime * Speed * LerpSpeedMultiplier, EaseInSpeed, EaseOutSpeed, ref this.LerpTimer, this.ActiveTargetLocation, ref this.vLocation);

                    Vector2 DifferenceInOriginAndOriginal = TargetLocation - vLocation;

                    // Within 30 units of the resting spot clicks are enabled, but the tap test
                    // below still needs 8 units unless overridden.
                    if (DifferenceInOriginAndOriginal.Length() <30f)
                    {
                        CanClick = true;
                    }
                }
                else
                {
                    spawndelay -= DeltaTime;
                }
            }

            if (enabled)
            {
                // Buttons created without transitions skip the CanClick requirement.
                if (CanClick || Transitiononandoffscreen == false)
                {
                    if (((vLocation - TargetLocation)).Length() < 8f || (IgnoreTargetLoationOverride))
                    {
                        // Entries with negative X are empty slots. Only the first hit counts, and
                        // that tap is overwritten with (−2000, −2000) so buttons updated after
                        // this one in the same frame do not see it.
                        for (int i = 0; i < MultiTouchTapArray.Length; i++)
                        {
                            if (MultiTouchTapArray[i].X >= 0f && rstart == false)
                            {
                                // Tested by MathStuff.CheckPointCollision against the DrawRect
                                // size at the current scale.
                                rstart = MathStuff.CheckPointCollision(true, vLocation + Offset, this.scale, DrawRect.Width, DrawRect.Height, MultiTouchTapArray[i]);
                                if (rstart)
                                {
                                    MultiTouchTapArray[i] = new Vector2(-2000f, -2000f);
                                }
                            }
                        }

                        if (rstart && enabled)
                        {
                            this.UpdateButtonAction();
                        }
                    }
                }
            }

            if (enabled == false)
            {
                rstart = false;
            }

            return rstart;
        }

        public void UpdateButtonAction()
        {
        }

        /// <summary>
        /// Draws the frame with its drop shadow, then the text.
        /// </summary>
        public virtual void DrawButton(SpriteBatch pointspritebatch, Texture2D TileSheet, SpriteFont GameFont, Texture2D SpriteSheet, SpriteBatch spritebatch, Vector2 AdditionalOffsetForTransitions)
        {
            this.DrawButton(pointspritebatch, TileSheet, GameFont, SpriteSheet, spritebatch, AdditionalOffsetForTransitions, true, true);
        }

        /// <summary>
        /// LerpOffsetX slides the button sideways on top of the offset, as lerped screens do.
        /// </summary>
        public void DrawButton(SpriteBatch pointspritebatch, Texture2D TileSheet, SpriteFont GameFont, Texture2D SpriteSheet, SpriteBatch spritebatch, Vector2 AdditionalOffsetForTransitions, float LerpOffsetX)
        {
            this.DrawButton(pointspritebatch, TileSheet, GameFont, SpriteSheet, spritebatch, AdditionalOffsetForTransitions + new Vector2(LerpOffsetX, 0f));
        }

        /// <summary>
        /// DrawButton and DrawText select the frame and the text independently. The shadow is drawn
        /// before the frame so the frame covers it.
        /// </summary>
        public void DrawButton(SpriteBatch pointspritebatch, Texture2D TileSheet,SpriteFont GameFont, Texture2D SpriteSheet, SpriteBatch spritebatch, Vector2 AdditionalOffsetForTransitions, bool DrawButton, bool DrawText)
        {
            if (DrawButton)
            {
                if (this.DrawWithDropShadow)
                {
                    this.DrawTiledButton(pointspritebatch, TileSheet, AdditionalOffsetForTransitions, true);
                }
                this.DrawTiledButton(pointspritebatch, TileSheet, AdditionalOffsetForTransitions, false);
            }

            if (DrawText)
            {
                // Each line is moved by oy = 4 × text scale from a shared centre 4 ×
                // ScreenRationReductionMultiplier.Y below vLocation; with text scale 4 the lines
                // sit 16 up and 16 down. Only this layout multiplies the text size by
                // ScreenRationReductionMultiplier.Y.
                if (DualLineText)
                {
                    float oy = 4f*ButtonText.scale;
                    TextFunctions.DrawJustifiedText(this.ButtonName, this.ButtonText.scale*Game1.ScreenRationReductionMultiplier.Y, this.vLocation + new Vector2(0f, 4f * Game1.ScreenRationReductionMultiplier.Y - oy) + AdditionalOffsetForTransitions, this.ButtonText.GetColour(), this.fAlpha, GameFont, pointspritebatch, true, true);
                    TextFunctions.DrawJustifiedText(this.ButtonNameLine2, this.ButtonText.scale * Game1.ScreenRationReductionMultiplier.Y, this.vLocation + new Vector2(0f, 4f * Game1.ScreenRationReductionMultiplier.Y + oy) + AdditionalOffsetForTransitions, this.ButtonText.GetColour(), this.fAlpha, GameFont, pointspritebatch, true, true);
                }
                else
                {
                    // A single line centred 4 × ScreenRationReductionMultiplier.Y below vLocation,
                    // with DrawUpperCase passed through.
                    TextFunctions.DrawJustifiedText(this.ButtonName, this.ButtonText.scale, this.vLocation + new Vector2(0f, 4f * Game1.ScreenRationReductionMultiplier.Y) + AdditionalOffsetForTransitions, this.ButtonText.GetColour(), this.fAlpha, GameFont, pointspritebatch, true, this.DrawUpperCase);
                }


            }
        }

        /// <summary>
        /// The centre slice is stretched to (DrawRect.Width − 1) × scale wide and scale ×
        /// ScreenRatioUpwardsMultiplier.Y high. One end slice sits at each edge, DrawRect.Width / 2
        /// × scale from the centre. With width 198 and scale 1 the centre spans 197 and the caps
        /// sit at ±99.
        /// </summary>
        private void DrawTiledButton(SpriteBatch pointspritebatch, Texture2D TileSheet, Vector2 AdditionalOffsetForTransitions, bool DrawAsShadow)
        {
            // (0.5, 8) is the middle of a 1-by-16 slice, so each piece centres on its position;
            // this local hides the base DrawOrigin.
            Vector2 DrawOrigin = new Vector2(0.5f, 8f);
            Color ThisDrawColour = GetColour();
            Vector2 shadow = Vector2.Zero;
            float CurrentAlpha = this.fAlpha;


            if (DrawAsShadow)
            {
                // The shadow is offset by (5, 5), drawn black at 60% of the current alpha.
                shadow = new Vector2(5f, 5f);
                ThisDrawColour = Color.Black;
                CurrentAlpha = this.fAlpha * 0.6f;
            }

            Draw(pointspritebatch, TileSheet, shadow + vLocation + AdditionalOffsetForTransitions , new Vector2((float)((this.DrawRect.Width - 1) * this.scale), this.scale * (float)Game1.ScreenRatioUpwardsMultiplier.Y), 0f, true, this.DrawRectCentre, CurrentAlpha, ThisDrawColour, DrawOrigin);
            Draw(pointspritebatch, TileSheet, shadow + vLocation + AdditionalOffsetForTransitions - new Vector2(this.DrawRect.Width * 0.5f * this.scale, 0f), this.scale, 0f, true, this.DrawRectEnd, CurrentAlpha, ThisDrawColour, DrawOrigin);
            Draw(pointspritebatch, TileSheet, shadow +vLocation + AdditionalOffsetForTransitions + new Vector2(this.DrawRect.Width * 0.5f * this.scale, 0f), this.scale, 0f, true, this.DrawRectEnd, CurrentAlpha, ThisDrawColour, DrawOrigin);
        }

    }
}
