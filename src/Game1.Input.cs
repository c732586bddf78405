/*
 * Handles the game-loop plumbing for this partial class. It converts between reference and screen
 * coordinates, creates the content managers, sprite batches and shared random source, and turns
 * raw mouse, gamepad and keyboard reads into per-frame input state. SetUpAllInputData runs in a
 * fixed order: controller and keyboard states, then mobile buttons, then SetUpInputLocation,
 * DragArray, GetDrag and GetDirectionSwipes, each reading fields the step before it wrote. Pointer
 * positions are kept in reference-resolution coordinates, and negative sentinel values such as
 * -1000 mark an empty slot or no touch. InitializeInput builds the arrays these steps use, and
 * LoadSFX fills the sound fields through the manager that InitializeVariables creates.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;


namespace PrilaTro
{
    public partial class Game1 : Game
    {
        /////////////////////////////////////////////////////////////////
        //
        //          Override:   RescaleOnY
        //
        /////////////////////////////////////////////////////////////////

        //Rescales a float value on the y direction;
        public static float RescaleOnY(float scale)
        {
            // Maps a length from the reference height to the current screen height; for example,
            // with a reference height of 768 and a screen height of 1536, 100 becomes (100 / 768)
            // * 1536 = 200.
            scale = (scale / ReferenceScreenRes.Y) * ScreenResolution.Y; 
            return scale; 
        }

        /////////////////////////////////////////////////////////////////
        //
        //          Override:   Vector2 VectorScaleUniform
        //
        /////////////////////////////////////////////////////////////////

        //Scales a Vector 2 uniformly
        public static Vector2 VectorScaleUniform(Vector2 Position,Boolean ScaleonX)
        {
            Vector2 Newscale= Vector2.Zero; 
            // Both components are divided and multiplied by the ratio of one axis, so the vector
            // keeps its proportions; with a reference width of 1024, a screen width of 2048 and
            // ScaleonX true, (10, 20) becomes (20, 40). With ScaleonX false the height ratio is
            // used instead.
            if (ScaleonX)
            {
                 Newscale = (Position / ReferenceScreenRes.X) * ScreenResolution.X;
            }
            else
            {
                Newscale = (Position / ReferenceScreenRes.Y) * ScreenResolution.Y;
            }
            return Newscale;
        }
     
        /////////////////////////////////////////////////////////////////
        //
        //          Override:   InitializeVariables
        //
        /////////////////////////////////////////////////////////////////
        //Set Up variables required each loop of the game
        public void InitializeVariables()
        {
            MusicManager.SetUpCustomSOundtrack(); //Load up1 the custom player soundtrack if habve it saved on device

            // Default volumes are assigned on every call, replacing any earlier values.
            MusicVolume = 0.7f;
            SFXVolume = 1.0f;

            // Three managers share the same Content root; keeping them separate lets splash, sound
            // and music assets be unloaded independently, because ContentManager.Unload releases
            // everything a single manager has loaded.
            SplashMngr = new ContentManager(Services, "Content");
            SFXMngr = new ContentManager(Services, "Content");
            MusicMngr = new ContentManager(Services, "Content");

            // One Random instance is shared through GlobalInstances.RandomObject, so draws through
            // either reference advance the same sequence.
            Rnd = new System.Random();
            GlobalInstances.RandomObject = Rnd;
        }

        /////////////////////////////////////////////////////////////////
        //
        //          Override:   OnFirstLoopDoThis
        //
        /////////////////////////////////////////////////////////////////
        //Functions that must be called on first loop up of the program before anything is loade 
        //Sets up variables, camera and load in player characters for various game modes
        // Depending on game state; certain modes required.

        public void OnFirstLoopDoThis()
        {
            GetScreenResolution();
            SetUpScreenRatio();

            // The world and zoom origins start at the centre of the reference resolution; for a
            // 1024x768 reference that is (512, 384). The Vector3 packs that origin into X and Y
            // with a scale of 1 in Z, and the current value starts equal to the target.
            WorldOrigin = ReferenceScreenRes * 0.5f;
            ZoomOrigin = ReferenceScreenRes * 0.5f;
            TargetWorldOriginandScale = new Vector3(WorldOrigin.X, WorldOrigin.Y, 1f);
            WorldOriginandScale = TargetWorldOriginandScale;

           Player.SetUpPlayerArray();
            // InitializeInput builds the touch, mobile-button and gamepad state from scratch;
            // OnSecondLoopDoThis calls it again, which rebuilds those objects and re-enables every
            // swipe direction.
            InitializeInput();

            //Mobile Platform always true on iPad
            Platform_IsMobile =  true;
        }

        /////////////////////////////////////////////////////////////////
        //
        //          Override:   OnSecondLoopDoThis
        //
        /////////////////////////////////////////////////////////////////

        public void OnSecondLoopDoThis()
        {
            // Rebuilds all input state a second time, discarding anything gathered during the
            // first loop and turning all four swipe directions back on.
            InitializeInput();
        }

        /////////////////////////////////////////////////////////////////
        //
        //          Invoke:   loadcontentariables
        //
        /////////////////////////////////////////////////////////////////

        //Initalize SpriteBatch Content for custom screen ratio
        public void loadcontentvariables()
        {
            // Each SpriteBatch needs the GraphicsDevice, so this must run once the device exists;
            // each call replaces the previous batches with new instances.
            blendbatch = new SpriteBatch(GraphicsDevice);
            spriteBatch = new SpriteBatch(GraphicsDevice); //Set's up the spiritebatch variable
            spritebatchtoplayer = new SpriteBatch(GraphicsDevice);
            pointspritebatch = new SpriteBatch(GraphicsDevice);
            pointspritebatchtoplayer = new SpriteBatch(GraphicsDevice);
            pointspritebacthHUDlayer = new SpriteBatch(GraphicsDevice);
            pointblendbatch = new SpriteBatch(GraphicsDevice); //Set's up the spiritebatch variable
        }
        /////////////////////////////////////////////////////////////////
        //
        //         Override:   SetUpAllInputData
        //
        /////////////////////////////////////////////////////////////////
        //Passes in player input object to all objects
        public void SetUpAllInputData()
        {
            // Lazily builds one pre-mapped gamepad state per player, so SetUpControllerInput can
            // index slots 0 to MaxNumberOfPlayers - 1 even if InitializeInput has not run.
            if (gamepadstates_premapped == null)

            {
                gamepadstates_premapped = new GamePadState_PreMap[MaxNumberOfPlayers];
                for (int i = 0; i < gamepadstates_premapped.Length; i++)
                {
                    gamepadstates_premapped[i] = new GamePadState_PreMap();
                }
            }
            // Player one's pad is read once and handed to both the controller mapping and the
            // mobile buttons, so both see the same snapshot this frame.
            GamePadState currentStateP1 = GamePad.GetState(PlayerIndex.One);

            //Set up the ocntroller we recieved from above
            SetUpControllerInput(currentStateP1); 

            PC_KeyState.SetUpKeyboardState(); 
            //Set up the Mobile Buttons; We don't need any fancy controller data for these; instead we create a prebaked state for our on-screen buttons.
            SetUpMobileButtons(currentStateP1);

            //Set up Point input for tap and drag maths
            SetUpInputLocation();
            // These three run after SetUpInputLocation because they read the TouchLocation and
            // TouchStartLocation it has just updated. The release test in SetUpInputLocation
            // therefore still sees the previous frame's TotalDragLength before GetDrag zeroes it.
            DragArray();
            GetDrag();
            GetDirectionSwipes(); 

            // SetUpInputLocation calls EmptyInput_EachFrame partway through, which sets this flag
            // to true, so this final assignment is what leaves it false after a normal frame.
            InputHasBeenCleared = false;
        }

        //Allows us to disable the Swipes for certain situations
        internal static void DisableOrEneableSwipes(Boolean Left, Boolean Right,Boolean Up,Boolean Down)
        {
                // A disabled direction is still measured by GetDirectionSwipes, but its flag stays
                // false and the touch timestamp is not pushed past the limit, so the touch is not
                // consumed and can still count as a tap on release.
                SwipeUpEnabled = Up;
                SwipeDownEnabled = Down; 
                SwipeLeftEnabled = Left;
                SwipeRightEnabled = Right;
        }
        /////////////////////////////////////////////////////////////////
        //
        //          Override:   SetUpMobileButtons
        //
        /////////////////////////////////////////////////////////////////
        public void SetUpMobileButtons(GamePadState currentStateP1)
        {
            // Mobile_Buttonstate is created in InitializeInput; until then the mobile buttons are
            // skipped rather than updated.
            if (Mobile_Buttonstate != null)
            {
                Mobile_Buttonstate.SetNewState(currentStateP1);
            }

        }

        /////////////////////////////////////////////////////////////////
        //
        //         Override:   SetUpControllerInput
        //
        /////////////////////////////////////////////////////////////////

        //Method called each loop of the game to retre8eve the current state of all connected controllers
        public void SetUpControllerInput(GamePadState currentStateP1)
        {
            // When gamepads are not supported nothing is written, so the pre-mapped states keep
            // whatever they last held.
            if (Platform_GamePadSupported)
            {
                gamepadstates_premapped[0].SetNewState(currentStateP1);

                GamePadState currentStateCurrentController; 

                // Extra pads are read only for slots that exist, since the array has
                // MaxNumberOfPlayers entries; with 2 players only PlayerIndex.Two is read and
                // slots 2 and 3 are left alone. Values above 4 read no further pads.
                if (MaxNumberOfPlayers > 1)
                {
                    currentStateCurrentController = GamePad.GetState(PlayerIndex.Two);
                    gamepadstates_premapped[1].SetNewState(currentStateCurrentController);
                }        if (MaxNumberOfPlayers > 2)

                {
                    currentStateCurrentController = GamePad.GetState(PlayerIndex.Three);
                    gamepadstates_premapped[2].SetNewState(currentStateCurrentController);
                }
                if (MaxNumberOfPlayers > 3)
                {
                    currentStateCurrentController = GamePad.GetState(PlayerIndex.Four);
                    gamepadstates_premapped[3].SetNewState(currentStateCurrentController);
                }

            }
        }


        /////////////////////////////////////////////////////////////////
        //
        //          Override:   InitializeInput (Task)
        //
        /////////////////////////////////////////////////////////////////

        //Initialize the input arrays and input objects; this is essentially the alternative to first call override
        public void InitializeInput()
        {           
            // Every slot starts at the (-10000, -10000) sentinel, so no previous-frame touch is
            // seen before real input arrives.
            MultiTouchLocationsArrayLastFrame = new Vector2[TouchLocationArrayLength];
            for (int i = 0; i < TouchLocationArrayLength; i++)
            {
                MultiTouchLocationsArrayLastFrame[i] = new Vector2(-10000f, -10000f);
            }

            // New objects replace any earlier ones, so any state they held is dropped.
            Mobile_Buttonstate = new MobileButtonState_PreMap();

            //Set up the controller state; the controller state consists of arrays that hold which buttons are beign pressed, which are released, being held down, or even rubbed; No need to gather raw data; we do this on first loop of the game for each object where requirerd
            gamepadstates_premapped = new GamePadState_PreMap[MaxNumberOfPlayers];
            for (int i = 0; i < MaxNumberOfPlayers; i++)
            {
                gamepadstates_premapped[i] = new GamePadState_PreMap();
            }

            // Every call restores all four swipe directions, undoing any earlier
            // DisableOrEneableSwipes restriction.
            DisableOrEneableSwipes(true, true, true, true);
        }
        /////////////////////////////////////////////////////////////////
        //
        //          Override:   EmptyInput_EachFrame
        //
        /////////////////////////////////////////////////////////////////

        //Function to empty all input at the end of each loop after all input has been passed in
        public void EmptyInput_EachFrame()
        {
            // SetUpInputLocation also calls this before reading the mouse, so every per-frame
            // array starts empty before the new frame's input is written.
            InputHasBeenCleared = true; 
            CurrentNumberofTouchesThisFrame = 0;
            GestureTapLocation = new Vector2(-10000f, -10000f);
            // Resetting slot 0 makes a tap release visible for one frame only: SetUpInputLocation
            // writes it after calling this method, and the next call clears it.
            ReleaseTapArray[0] = new Vector2(-1000, -1000);

            // Fresh arrays are allocated rather than cleared. SetUpInputLocation copies the old
            // locations into MultiTouchLocationsArrayLastFrame before calling here, which keeps
            // the previous frame's points.
            MultiTouchTapArray = new Vector2[TouchLocationArrayLength];
            MultTouchTouchLocations = new Vector2[TouchLocationArrayLength];
            TapLocationCounter = 0;
            Touchlocationcntr = 0;
            for (int i = 0; i < TouchLocationArrayLength; i++)
            {
                MultiTouchTapArray[i] = new Vector2(-1000, -1000);
                MultTouchTouchLocations[i] = new Vector2(-1000, -1000);
            }

        }

        /////////////////////////////////////////////////////////////////
        //
        //          Override:   EmaptyAllInput_CancelDrags
        //
        /////////////////////////////////////////////////////////////////

        //If the quit button has been pressed; we empty input from all objects; as well as tap and drags
        public void EmaptyAllInput_CancelDrags()
        {
            InputHasBeenCleared = true;

            EmptyInput_EachFrame();
            // The next release that qualifies as a tap is swallowed instead of being written to
            // ReleaseTapArray, and SetUpInputLocation clears the flag when that happens. Releases
            // that fail the tap test leave the flag set.
            CancelNextTapRelease = true; 
            // GetDrag does not reset DragVector when a touch ends, so it is zeroed here along with
            // the per-frame drag.
            DragVector = Vector2.Zero;
            DragVectorThisFrame = Vector2.Zero; 
        }
        /////////////////////////////////////////////////////////////////
        //
        //          Override:   SetUpInputLocation[;
        //
        /////////////////////////////////////////////////////////////////

        //This method is called every loop; it gathers the location of the mouse or finger contact on screen for each device connected
        public void SetUpInputLocation()
        {

            // The previous frame's points are copied slot by slot before EmptyInput_EachFrame
            // replaces MultTouchTouchLocations; Vector2 is a struct, so the copies are independent
            // of the new array.
            for (int i = 0; i < MultiTouchLocationsArrayLastFrame.Length; i++)
            {
                if (MultTouchTouchLocations != null)

                    MultiTouchLocationsArrayLastFrame[i] = MultTouchTouchLocations[i];
            }

            EmptyInput_EachFrame();
            for (int i = 0; i < 4; i++)
            {
                MultiTouchTapArray[i] = new Vector2(-1000, -1000);
                MultTouchTouchLocations[i] = new Vector2(-1000, -1000);
               
            }

            // Only the mouse is read, and only into slot 0, so CurrentNumberofTouchesThisFrame is
            // at most 1 here.
            MouseState MS = Mouse.GetState();
            TouchCounter = 0;

            // Three cases follow: button up, which ends any touch and may record a tap release;
            // the first frame down, which records the start point; and held, which tracks the
            // moving point.
            if (MS.LeftButton != ButtonState.Pressed)
            {

                // A release counts as a tap when the press lasted under 1.5 time units, the button
                // was down last frame and the drag stayed under 50 reference units. A detected
                // swipe pushes TouchTimeStamp past this limit, so a swiped touch never also taps.
                if (TouchTimeStamp < 1.5f && mousedownlastframe && (TotalDragLength < 50))
                {
                    if (!CancelNextTapRelease)
                    {
                        // TouchLocation is already in reference coordinates, so the tap release
                        // needs no conversion.
                        ReleaseTapArray[0] = TouchLocation;
                    }
                    else


                        CancelNextTapRelease = false;
                }
                // All touch fields go back to the -1000 sentinel, so DragArray, GetDrag and
                // GetDirectionSwipes see no touch this frame.
                mouseButtonDown = false;
                TouchStartLocation = new Vector2(-1000, -1000);
                TouchLocation = new Vector2(-1000, -1000);
                TouchTimeStamp = 0.0f;  
                mousedownlastframe = false;
                DragHasCollided = false; 
            }
            else if (mouseButtonDown != true)
            {
                mouseButtonDown = true;
                TouchStartLocation = new Vector2(MS.X, MS.Y);
                // Screen pixels become reference units component by component; with a 2048x1536
                // screen and a 1024x768 reference, (1024, 768) becomes (512, 384).
                TouchStartLocation = (TouchStartLocation / ScreenResolution) * ReferenceScreenRes;
                TouchLocation = new Vector2(MS.X, MS.Y);
                TouchLocation = (TouchLocation / ScreenResolution) * ReferenceScreenRes;
                TouchTimeStamp += DeltaTime;
                mousedownlastframe = true; 
                // The gesture and slot-0 values stay in screen pixels here, and the block after
                // the branches converts them. On this first frame the start and current points are
                // equal, so GetDrag sees no drag yet, and CurrentNumberofTouchesThisFrame stays at
                // 0.
                GestureTapLocation = new Vector2(MS.X, MS.Y);
                MultiTouchTapArray[0] = GestureTapLocation;
                MultTouchTouchLocations[0] = GestureTapLocation;
             
            }
            else
            {
                CurrentNumberofTouchesThisFrame = 1;
            
                TouchTimeStamp += DeltaTime;
               
                TouchLocation = new Vector2(MS.X, MS.Y);
                // Slot 0 is stored before TouchLocation is converted, so it holds screen pixels
                // and the loop below converts it once; storing it after the conversion would scale
                // it twice.
                MultTouchTouchLocations[0] = TouchLocation;
                TouchLocation = (TouchLocation / ScreenResolution) * ReferenceScreenRes;
                mousedownlastframe = true; 
            }

            // Only non-negative values are converted, so sentinels keep their exact negative
            // values and later X >= 0 tests still treat them as empty.
            if (GestureTapLocation.X >= 0)
            {
                GestureTapLocation = (GestureTapLocation / ScreenResolution) * ReferenceScreenRes;
            }
            for (int i = 0; i < TouchLocationArrayLength; i++)
            {
                if (MultTouchTouchLocations[i].X >= 0)
                {
                    MultTouchTouchLocations[i] = (MultTouchTouchLocations[i] / ScreenResolution) * ReferenceScreenRes;
                }
                if (MultiTouchTapArray[i].X >= 0)
                {
                    MultiTouchTapArray[i] = (MultiTouchTapArray[i] / ScreenResolution) * ReferenceScreenRes;
                }
            }
        }

        /////////////////////////////////////////////////////////////////
        //
        //          Override:   DragArray
        //
        /////////////////////////////////////////////////////////////////
        private void DragArray()
        {
            // Up to six positions are kept, newest at index 0, and one is sampled every 0.05 time
            // units while touching, so a full history spans about 0.3 of DeltaTime's units.
            int TouchHistoryLength = 6; 

            // X <= 0 counts as not touching, which covers the -1000 sentinel and also a real touch
            // exactly on the left edge at X = 0.
            if (TouchLocation.X <= 0)
            {
                Boolean Temp = false; 
                // On the first idle frame after a touch the flag is false, so the else branch
                // resets the history at once. The flag is then set, and later idle frames rebuild
                // the array only if slot 0 holds a real point, which avoids allocating a new array
                // every idle frame.
                if (TouchHistory.Length > 0 && waitaframetoslearhistory)
                {
                    if (TouchHistory[0].X >= 0)
                    { Temp = true; }
                }
                else
                { Temp = true; }

                if (Temp)
                {
                    // Zeroing the timer makes the first touched frame sample immediately, because
                    // 0 minus DeltaTime is below zero.
                    TouchHistoryTimer = 0.0f;
                    TouchHistory = new Vector2[TouchHistoryLength];
                    for (int i = 0; i < TouchHistoryLength; i++)
                    {
                        TouchHistory[i] = new Vector2(-1000f, -1000f);
                    }
                }

                if (waitaframetoslearhistory == false)
                {
                    waitaframetoslearhistory = true;}
            }

            else
            {

                TouchHistoryTimer -= DeltaTime;
                if (TouchHistoryTimer < 0.0f && TouchHistory != null)
                {
                    // Shifts the entries one place toward the end, dropping the oldest in slot 5
                    // and freeing slot 0 for the current point.
                    for (int i = (TouchHistoryLength - 1); i > 0; i--)
                    {
                        if (TouchHistory.Length > 0)
                        {
                            TouchHistory[i] = TouchHistory[i - 1];
                        } 

                    }
                    if (TouchHistory.Length > 0)
                    {
                        TouchHistory[0] = TouchLocation;
                    }
                    TouchHistoryTimer = 0.05f;


                }

                // Clearing the flag arms the history reset for the next idle frame.
                waitaframetoslearhistory = false;
            }
        }

        /////////////////////////////////////////////////////////////////
        //
        //          Override:   GetDrag
        //
        /////////////////////////////////////////////////////////////////

        //Method called each loop of the game to retrieve any drag properties between user's input locations from this frame and the previous frame of the game
        private void GetDrag()
        {

            // A drag needs a real touch that has left its start point. On the first pressed frame
            // both points are equal, and a touch that returns exactly to its start counts as no
            // drag for that frame.
            if (TouchStartLocation != TouchLocation && TouchLocation.X >= 0)
            {
                // Movement is measured only when the previous frame also had a real point, so the
                // first moved frame just stores its position and the drag figures start on the
                // frame after.
                if (TouchLocationLastFrame.X >= 0)
                {
                    // For example, with start (100, 100), last frame (110, 100) and now (130,
                    // 100), DragVectorThisFrame is (20, 0) and DragSpeed is 20. DragVector is then
                    // overwritten with the total (30, 0), and TotalDragLength is 30.
                    DragVectorThisFrame = TouchLocation - TouchLocationLastFrame;
                    DragVector = TouchLocation - TouchLocationLastFrame;
                    DragSpeed = DragVector.Length();
                    DragVector = TouchLocation - TouchStartLocation; 
                    TotalDragLength = DragVector.Length();
                    DragActive = true; 
                }
                TouchLocationLastFrame = TouchLocation; 
            }
            else
            {
                
                // The sentinel puts X below zero, so the next drag waits one frame for a valid
                // previous point; DragVector and DragSpeed keep their last values.
                TouchLocationLastFrame = new Vector2(-10000, -100000);
                DragVectorThisFrame = Vector2.Zero;
                TotalDragLength = 0; 
                DragActive = false;
                DragUsedAsSwipe = false;   }


            


        }
        /////////////////////////////////////////////////////////////////
        //
        //          Override:   GetDirectionSwipes
        //
        /////////////////////////////////////////////////////////////////
        //This method is called once every loop and determines if a drag was actually a swipe
        //If the drag is deemed as a swipe; the movement is cancelled for objects and we can use it for swiping animations and to  turn pages for example; such as the first town screen or for turning pages in the story mode book
        private void GetDirectionSwipes()
        {
            // The flags are cleared every frame, so a swipe is reported only on the frame it is
            // detected.
            SwipeUp = false;
            SwipeRight = false;
            SwipeDown = false;
            SwipeLeft = false;
            // The length threshold comes from the screen width in pixels; on a 2048-pixel-wide
            // screen a swipe needs a distance above 64.
            float DragLengthNeeded = ScreenResolution.X / 32;
            //Adjust the acceptable length of the swipe to the screen resolution on a per pixel basis
            float DragTimeNeeded = ScreenResolution.X / 10;
            //Notice how big this number is, that's because swipes takes a long time to do on mobile devices, they're not quick like on a mouse device.
            float TimeStampMax = 1.9f; 

            // The distance is the difference between the two points' distances from the origin,
            // not the length between them; for start (100, 0) and now (200, 0) it is 100. With no
            // active touch both points are (-1000, -1000), which gives 0, so no swipe fires.
            float TotalDistance = TouchLocation.Length() - TouchStartLocation.Length(); 
            TotalDistance = Math.Abs(TotalDistance);
            if (TotalDistance > DragLengthNeeded  && TouchTimeStamp < TimeStampMax)
            {
                // The axis with the larger movement decides the direction, and an exact tie goes
                // to the horizontal branch. Y grows downward on screen, so a larger Y means a
                // downward swipe.
                if (Math.Abs(TouchLocation.X - TouchStartLocation.X) < Math.Abs(TouchLocation.Y - TouchStartLocation.Y))
                {
                    if (TouchLocation.Y > TouchStartLocation.Y)
                    {
                        if (SwipeDownEnabled)
                        { 
                              
                        SwipeDown = true;
                        // Pushing the timestamp past the limit stops the same touch from firing
                        // again on later frames and keeps its release from counting as a tap.
                        TouchTimeStamp = TimeStampMax + 1;
                        }
                    }
                    else
                    {
                        if (SwipeUpEnabled)
                     {
                         SwipeUp = true;
                         TouchTimeStamp = TimeStampMax + 1;
                        }
                    }
                }
                else
                {
                    if (TouchLocation.X > TouchStartLocation.X)
                    {
                        if (SwipeRightEnabled)
                     {
                            SwipeRight = true;
                            TouchTimeStamp = TimeStampMax + 1;
                        }
                    }
                    else
                    {
                        if (SwipeLeftEnabled)
                     {
                            SwipeLeft = true;
                            TouchTimeStamp = TimeStampMax + 1; 
                    }
                    }
                }
            }
        }
        /////////////////////////////////////////////////////////////////
        //
        //          Override:   LoadSFX
        //
        /////////////////////////////////////////////////////////////////
        public void LoadSFX()
        {
            // Every sound goes through SFXMngr, so InitializeVariables must have created it first.
            // Some fields load the same asset name, and because ContentManager caches assets by
            // name, those fields share one SoundEffect instance.
            SFX_New_DiceMoveBuilder = SFXMngr.Load<SoundEffect>("SFX/New_DiceMoveBuilder");
            SFX_DiceBirth2 = SFXMngr.Load<SoundEffect>("SFX/dicebirth2");
            SFX_New_DiceBeginSpin = SFXMngr.Load<SoundEffect>("SFX/New_DiceBuiltA");
            SFX_New_DiceBuil1 = SFXMngr.Load<SoundEffect>("SFX/New_DiceBuil1");
            SFX_Money = SFXMngr.Load<SoundEffect>("SFX/MoneySFX");
            SFX_BTN_Back = SFXMngr.Load<SoundEffect>("SFX/BTN_Back");
            SFX_BTN_Nav = SFXMngr.Load<SoundEffect>("SFX/BTN_Navigate");
            SFX_BTN_Conf = SFXMngr.Load<SoundEffect>("SFX/BTN_Confirm");
            SFX_BTN_Wrong = SFXMngr.Load<SoundEffect>("SFX/BTN_Wrong");
            SFX_BTN_MicroConfirm = SFXMngr.Load<SoundEffect>("SFX/BTN_MicroConfirm");
            SFX_BTN_MicroCancel = SFXMngr.Load<SoundEffect>("SFX/BTN_MicroCancel");
            SFX_BTN_Prev = SFXMngr.Load<SoundEffect>("SFX/BTN_MicroConfirm");
            SFX_BTN_Next = SFXMngr.Load<SoundEffect>("SFX/BTN_MicroCancel");
            SFX_BTN_Smash = SFXMngr.Load<SoundEffect>("SFX/BTN_Confirm");
            SFX_BTN_Kaching= SFXMngr.Load<SoundEffect>("SFX/double");
            SFX_LevelUp = SFXMngr.Load<SoundEffect>("SFX/double");
            SFX_Defeated = SFXMngr.Load<SoundEffect>("SFX/Death1");
            SFX_Revive = SFXMngr.Load<SoundEffect>("SFX/double");

            SFX_Dice_1 = SFXMngr.Load<SoundEffect>("SFX/dice_one");
            SFX_Dice= SFXMngr.Load<SoundEffect>("SFX/dice");
            SFX_DiceSix = SFXMngr.Load<SoundEffect>("SFX/dice_6");
            SFX_AIDice = SFXMngr.Load<SoundEffect>("SFX/dice_AI");
            SFX_Double = SFXMngr.Load<SoundEffect>("SFX/double");

            SFX_Select = SFXMngr.Load<SoundEffect>("SFX/select");
            SFX_AIDice = SFXMngr.Load<SoundEffect>("SFX/dice_AI");

            SFX_BossLand = SFXMngr.Load<SoundEffect>("SFX/BossLands");
            SFX_InGame_MonsterCaptured = SFXMngr.Load<SoundEffect>("SFX/monstercapture");
            SFX_Ingame_PoisonDamage  = SFXMngr.Load<SoundEffect>("SFX/PoisonDamage");

            SFX_TreasureChestNoiseOpen = SFXMngr.Load<SoundEffect>("SFX/treasrererchectsdgopen");

            SFX_InGame_Subdue = SFXMngr.Load<SoundEffect>("SFX/SubdyeSFX");

            SFX_PVP_BreakLock = SFXMngr.Load<SoundEffect>("SFX/BreakLock"); 
            SFX_PVP_OpenCrate = SFXMngr.Load<SoundEffect>("SFX/CrateLid"); 

            SFX_CycleCriticle = SFXMngr.Load<SoundEffect>("SFX/cyclecritical"); 

            SFX_InGame_MonsterDead = SFXMngr.Load<SoundEffect>("SFX/Death1");
            SFX_InGame_MonsterDead2 = SFXMngr.Load<SoundEffect>("SFX/death2");
            SFX_InGame_MonsterDead3 = SFXMngr.Load<SoundEffect>("SFX/Death3");
            SFX_InGame_MonsterDead4 = SFXMngr.Load<SoundEffect>("SFX/Death4");
            SFX_InGame_MonsterDead5 = SFXMngr.Load<SoundEffect>("SFX/Death5");
            SFX_InGame_MonsterDead6 = SFXMngr.Load<SoundEffect>("SFX/Death6");
            SFX_InGame_MonsterDead7 = SFXMngr.Load<SoundEffect>("SFX/Death7");
            SFX_InGame_MonsterDead8 = SFXMngr.Load<SoundEffect>("SFX/Death8");
            SFX_InGame_MonsterDead9 = SFXMngr.Load<SoundEffect>("SFX/Death9");
            SFX_InGame_MonsterDead10 = SFXMngr.Load<SoundEffect>("SFX/Death10");
            SFX_InGame_MonsterDead11 = SFXMngr.Load<SoundEffect>("SFX/Death11");
            SFX_InGameMonsterDeadFlare = SFXMngr.Load<SoundEffect>("SFX/flare");


            SFX_ATK_Boulder = SFXMngr.Load<SoundEffect>("SFX/SFX_Attk_Meteor");
            SFX_ATK_FireBall = SFXMngr.Load<SoundEffect>("SFX/SFX_Attk_FireBall");
            SFX_ATK_Sword = SFXMngr.Load<SoundEffect>("SFX/SFX_Attk_Sword");
            SFX_WobbleFireballAttack = SFXMngr.Load<SoundEffect>("SFX/wobblefireball");
            SFX_ATK_SpinnyThing = SFXMngr.Load<SoundEffect>("SFX/spinnything");
            SFX_ATK_MeteorShower = SFXMngr.Load<SoundEffect>("SFX/Meteor");
            SFX_ATK_Lightning = SFXMngr.Load<SoundEffect>("SFX/lightning");

            SFX_ATK_Spikes_UpwardsAttack = SFXMngr.Load<SoundEffect>("SFX/Spikes");

            SFX_Attack_Drip = SFXMngr.Load<SoundEffect>("SFX/WaterDrip");
            SFX_Attack_Splash = SFXMngr.Load<SoundEffect>("SFX/Splash");

            SFX_ATKStart_BoulderJump = SFXMngr.Load<SoundEffect>("SFX/BoulderJump");
            SFX_AttkBoulderLand = SFXMngr.Load<SoundEffect>("SFX/SFX_BoulderLand");
            SFX_ATKStart_FireBall = SFXMngr.Load<SoundEffect>("SFX/SFX_Attk_Meteor");
            SFX_ATKStart_Sword = SFXMngr.Load<SoundEffect>("SFX/swordcharge");
            SFX_WobbleFireballAttackStart = SFXMngr.Load<SoundEffect>("SFX/SFX_WobbleFireBallStart");
            SFX_ATKStart_SpinnyThings = SFXMngr.Load<SoundEffect>("SFX/spinnythingsstart");
            SFX_ATK_StartMeteorShower = SFXMngr.Load<SoundEffect>("SFX/SmallJumpMeteroShower");

            


            // These last fields reuse asset names also loaded above, such as CrateLid and
            // swordcharge, so they share those cached sounds.
            TreasureChestOpen = SFXMngr.Load<SoundEffect>("SFX/chestopen");
            
            CoinBounce = SFXMngr.Load<SoundEffect>("SFX/CoinSpawn");
            RepairBuilding = SFXMngr.Load<SoundEffect>("SFX/CrateLid");
            SwipeToTown = SFXMngr.Load<SoundEffect>("SFX/swordcharge");
        }
    }
}
