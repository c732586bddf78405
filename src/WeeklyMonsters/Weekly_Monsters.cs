/*
 * Runs the weekly-monsters screen: a button that slides on and off the world map, and a manager
 * that waits for the server's time reply before it lets the hero start or stop a hunt.
 * TextBoxManager holds one shop-style text box, filled with a randomly picked waiting or chooser
 * line, and passes update and draw calls to it. WeeklyMonstersManager takes one of two paths,
 * fixed at construction. With no free monster slot it only runs a text controller; otherwise it
 * drives the countdown timer, main display, go-hunting button and portraits each frame. Its back
 * button works on both paths, and several lerpers supply the horizontal and vertical slide offsets
 * used when drawing.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
namespace PrilaTro.WeeklyMonsters
{
    class TextBoxManager
    {
        /// <summary>
        /// Null until SetForServerWaiting or SetForChoosingMonster runs; UpdateTextBoxManager and
        /// DrawTextBoxManager call it directly, so one of those must run first.
        /// </summary>
        private PrilaTro.ShopInterirors.ShopTextBox shoptextbox;
        /// <summary>
        /// Added to the caller's offset at draw time, placing the box 50 pixels lower.
        /// </summary>
        private Vector2 ShopBoxOffset;

        public TextBoxManager()
        {
            ShopBoxOffset = new Vector2(0f, 50f);
        }
        /// <summary>
        /// Picks one waiting line at random and replaces the current text box with a box showing
        /// it.
        /// </summary>
        public void SetForServerWaiting(SpriteFont GameFont)
        {
            int i = Game1.Rnd.Next(0, 8);
            string S = TransitionalText.WaitForServer01;
            // Only values 1 to 6 have a case; any other value of i, including 0 and 7, keeps
            // WaitForServer01.
            switch (i)
            {
                case 1:
                    S = TransitionalText.WaitForServer02; break;
                case 2:
                    S = TransitionalText.WaitForServer03; break;
                case 3:
                    S = TransitionalText.WaitForServer04; break;
                case 4:
                    S = TransitionalText.WaitForServer05; break;
                case 5:
                    S = TransitionalText.WaitForServer06; break;
                case 6:
                    S = TransitionalText.WaitForServer07; break;

            }
            NewTextBox(S, GameFont);
        }
        /// <summary>
        /// Uses the same scheme as the waiting text, over fourteen chooser lines.
        /// </summary>
        public void SetForChoosingMonster(SpriteFont GameFont)
        {
            int i = Game1.Rnd.Next(0, 14);
            string S = TransitionalText.WeeklyMonsterGuy01;
            switch (i)
            {
                case 1:
                    S = TransitionalText.WeeklyMonsterGuy02; break;
                case 2:
                    S = TransitionalText.WeeklyMonsterGuy03; break;
                case 3:
                    S = TransitionalText.WeeklyMonsterGuy04; break;
                case 4:
                    S = TransitionalText.WeeklyMonsterGuy05; break;
                case 5:
                    S = TransitionalText.WeeklyMonsterGuy06; break;
                case 6:
                    S = TransitionalText.WeeklyMonsterGuy07; break;
                case 7:
                    S = TransitionalText.WeeklyMonsterGuy08; break;
                case 8:
                    S = TransitionalText.WeeklyMonsterGuy09; break;
                case 9:
                    S = TransitionalText.WeeklyMonsterGuy10; break;
                case 10:
                    S = TransitionalText.WeeklyMonsterGuy11; break;
                case 11:
                    S = TransitionalText.WeeklyMonsterGuy12; break;
                case 12:
                    S = TransitionalText.WeeklyMonsterGuy13; break;
                case 13:
                    S = TransitionalText.WeeklyMonsterGuy14; break;

            }
            NewTextBox(S, GameFont);
        }
        private void NewTextBox(string S, SpriteFont GameFont)
        {
            // Each call builds a fresh box, so the text shown is always the one from the latest
            // SetFor call.
            shoptextbox = new PrilaTro.ShopInterirors.ShopTextBox(GameFont, S, false);

        }

        public void UpdateTextBoxManager(float DeltaTime, Vector2[] MultiTouchTapArray, Player localplayer)
        {
            shoptextbox.UpdateShopTextBox(DeltaTime, MultiTouchTapArray, localplayer);
        }

        public void DrawTextBoxManager(SpriteBatch pointspritebatchtoplayer,SpriteFont GameFont, Vector2 Offset, Texture2D HUDSheet)
        {
            shoptextbox.DrawShopTextBox(pointspritebatchtoplayer, GameFont, Offset + ShopBoxOffset,HUDSheet);
        }
    }

    /// <summary>
    /// Shows the back/OK button for weekly monsters and slides it horizontally with a lerper, so it
    /// sits at rest in map view and is pushed 1024 pixels aside in quest view.
    /// </summary>
    class WeeklyMonstersButtonManager
    {
        /// <summary>
        /// Static, so every instance shares it; each constructor sets it true and then false when
        /// there is no internet, so the last instance built decides.
        /// </summary>
        private static bool WeeklyMonsterFeatureAllowed = false;
        BackOKButton backbutton;
        LerpHandler_Float lerper;
        bool ServerDateTimeIsUpdated;
        public WeeklyMonstersButtonManager(Player localplayer)
        {
            WeeklyMonsterFeatureAllowed = true;
            lerper = new LerpHandler_Float();
            // This is only the starting state; UpdateWeeklyMonstersButton re-targets the lerper
            // every frame.
            lerper.SetLerp(true,0f, 1024f, 3f);
            backbutton = new BackOKButton(localplayer);
            backbutton.BackOKButtonForWeeklyMonsters(localplayer);
            // Without internet, the button is neither updated nor drawn.
            if (!PlatformState.InternetIsAvailable)
            {
                WeeklyMonsterFeatureAllowed = false;
            }
        }

        public bool UpdateWeeklyMonstersButton(Vector2[] MultiTouchTapArray, float DeltaTime,Vector2 Offset)
        {
            bool toreturnreal = false;
            // While the feature is off or the new-area reveal screen is active, nothing updates
            // and false is returned.
            if (WeeklyMonsterFeatureAllowed && !PrilaTro.WorldMapNewAreaReveal.WorldMapReveal.ScreenIsActive)
            {
                lerper.UpdateLerpHandler(DeltaTime);

                // Map view aims the slide at 0 and quest view at 1024. The TargetValue checks stop
                // SetLerp from being called again every frame, which would restart the lerp.
                if (WorldMap.ViewingMapNotQuests)
                {
                    if (lerper.TargetValue != 0f) { lerper.SetLerp(false, 0f, 0f, 3f); }

                }
                else
                {
                if(lerper.TargetValue != 1024f){lerper.SetLerp(false, 1024f, 1024f, 3f);} 

                }
                // Taps count only when both the caller's offset and the slide are exactly 0, so a
                // button that is still moving ignores them.
                if (Offset.X == 0f && lerper.Value == 0f)
                {
                    toreturnreal = backbutton.UpdateBackOKButton(MultiTouchTapArray, DeltaTime);
                }

            }
            return toreturnreal;
        }

        public void DrawWeeklyMonstersButton(SpriteBatch pointspritebatchtoplayer, Texture2D SpriteSheet, SpriteFont GameFont, Vector2 Offset)
        {
            if (WeeklyMonsterFeatureAllowed && !PrilaTro.WorldMapNewAreaReveal.WorldMapReveal.ScreenIsActive)
            {
                // The slide value adds to X, so at 1024 the button is drawn 1024 pixels right of
                // where it rests.
                backbutton.DrawBackOKButton(pointspritebatchtoplayer,SpriteSheet,GameFont, Offset + new Vector2(lerper.Value, 0f));
            }
        }
    }

    class WeeklyMonstersManager
    {
        BackOKButton backbutton;
        private bool Exiting;
        private LerpHandler_Float ButtonLerper;
        private CountDownTimer countdowntimer;
        MainDisplayManager mainisplaymanager;
        PrilaTro.MonsterHunter.GoHuntingScreen gohuntingscreenbutton;
        LerpHandler_Float ServerConnectedLerper;
        LerpHandler_Float EntireScreenLerper;
        /// <summary>
        /// True when at least one unlocked slot holds no monster. It is decided once in the
        /// constructor and selects the path that Update and Draw take.
        /// </summary>
        public bool HasFreeSlots;
        private PrilaTro.MonsterHunter.MonsterHunterSubScreenTextBoxManager textcontroller;
        private PrilaTro.MonsterHunter.NoSlotsScreen noslotsscreen;

        private PrilaTro.PVP_Mode.TimeOutOverlay timeoutoverlay;
        /// <summary>
        /// Seconds spent waiting for the server. It grows only on the free-slot path, so the
        /// no-slot path never reaches the overlay threshold.
        /// </summary>
        private float TimeOutTimer;
        private float TimeOutThreshold;

        private Portraits portraits;
        
        bool WaitingForServer;
        public WeeklyMonstersManager(Player localplayer, SpriteFont GameFont, int SelectedLocalPlayerID)
        {
            portraits = new Portraits(localplayer.heroes[SelectedLocalPlayerID]);
            TimeOutTimer = 0f;
            // After 4 seconds without a server reply, the time-out overlay is updated and drawn.
            TimeOutThreshold = 4f;
            WaitingForServer = true;
            timeoutoverlay = new PrilaTro.PVP_Mode.TimeOutOverlay(localplayer);
            EntireScreenLerper = new LerpHandler_Float();
            mainisplaymanager = new MainDisplayManager(GameFont);
            countdowntimer = new CountDownTimer();
            ButtonLerper = new LerpHandler_Float();
            ButtonLerper.SetLerp(true, 0f, -1024f, 3f);
            Exiting = false;
            backbutton = new BackOKButton(localplayer);
            backbutton.Back_OKButton.SetButtonType(true);
            ServerConnectedLerper = new LerpHandler_Float();
            HasFreeSlots = false;
            // Only the first NumberOfBackUpMonsterSlotsUnlocked + PremiumMonsterSlotsPurchased
            // slots count, and a MonsterID of -1 marks one as empty. For example, 2 unlocked plus
            // 1 premium checks indices 0 to 2, and PetMonsters[1].MonsterID == -1 sets
            // HasFreeSlots.
            for (int i = 0; i < localplayer.heroes[SelectedLocalPlayerID].PetMonsters.Length; i++)
            {
                if (i < localplayer.heroes[SelectedLocalPlayerID].NumberOfBackUpMonsterSlotsUnlocked + localplayer.heroes[SelectedLocalPlayerID].PremiumMonsterSlotsPurchased)
                {
                    if (localplayer.heroes[SelectedLocalPlayerID].PetMonsters[i].MonsterID == -1)
                    {
                        HasFreeSlots = true;
                    }
                }
            }
            textcontroller = new PrilaTro.MonsterHunter.MonsterHunterSubScreenTextBoxManager(HasFreeSlots,GameFont, false);
            if (!HasFreeSlots)
            {
                //create textbox for no slots
                noslotsscreen = new PrilaTro.MonsterHunter.NoSlotsScreen(localplayer);
            }
        }

        /// <summary>
        /// Returns true only on the frame the back button starts the exit.
        /// </summary>
        public bool UpdateWeeklyMonsterManager(float DeltaTime, Vector2[] MultiTouchTapArray, Player localplayer, SpriteFont GameFont, Vector2[] MultiTouchTouchLocations, int SelectedLocalPlayerID)
        {
            // Portraits and the button slide advance on both paths.
            portraits.UpdatePortraits(DeltaTime);
            bool toreturnreal = false;
            ButtonLerper.UpdateLerpHandler(DeltaTime);
            if (!HasFreeSlots)
            {
                textcontroller.UpdateMonsterTextBox(DeltaTime, MultiTouchTapArray, localplayer);
            }
            else
            {
                bool DateTimeResultsReceivedAndUpdated=false;

                EntireScreenLerper.UpdateLerpHandler(DeltaTime);
                ServerConnectedLerper.UpdateLerpHandler(DeltaTime);
                // Through the out flag, the timer reports whether server date/time results arrived
                // this frame.
                countdowntimer.UpdateCountDownTimer(DeltaTime,out DateTimeResultsReceivedAndUpdated);

                // The overlay is updated only while no reply has come and only once the 4-second
                // threshold has passed.
                if (WaitingForServer)
                {
                    TimeOutTimer += DeltaTime;
                    if (TimeOutTimer > TimeOutThreshold)
                    {
                        timeoutoverlay.UpdateTimeOutOverLay(DeltaTime, true, MultiTouchTapArray);
                    }
                }


                // When the reply arrives: stop the time-out, tell the portraits, load the main
                // display, create the go-hunting button and start the slide for the waiting
                // notice.
                if (DateTimeResultsReceivedAndUpdated)
                {
                    WaitingForServer = false;
                    portraits.ConnectionMade();
                    mainisplaymanager.ServerLoaded(GameFont);
                    gohuntingscreenbutton = new PrilaTro.MonsterHunter.GoHuntingScreen(localplayer);//now we can let our user go hunting
                    ServerConnectedLerper.SetLerp(true, 0f, 1024f, 3f);//slide out our offline waiting notification text
                }

                // Stays null until the server replies, so nothing can be pressed before then.
                if (gohuntingscreenbutton != null)
                {
                    // It receives EntireScreenLerper.Value, so it moves with the rest of the
                    // screen.
                    bool GoButtonPressed = gohuntingscreenbutton.UpdateGoHuntingScreen(MultiTouchTapArray, DeltaTime, EntireScreenLerper.Value);
                    if (GoButtonPressed) { 
                        EntireScreenLerper.SetLerp(false, -1024f, 0f, 3f); 
                        mainisplaymanager.ActivateMonsyerGriView(GameFont, localplayer,SelectedLocalPlayerID); 
                        portraits.GoHuntStage1(); 
                    }
                }
                bool gohunting;
                bool stophunting;
                // One call yields three results: the returned close-cross tap and the gohunting
                // and stophunting out flags.
                bool TappedCloseCrossLocationForMonsterActionScreenActivationOnAnotherPlayer = mainisplaymanager.UpdateMainDisplayManager(DeltaTime, MultiTouchTapArray, localplayer, GameFont, EntireScreenLerper.Value, MultiTouchTouchLocations, SelectedLocalPlayerID, out gohunting, out stophunting);
                // The timer is told first; the portrait and whole-screen changes for the same flag
                // follow further down.
                if (gohunting)
                {
                    countdowntimer.BegineHunt();
                }
                if (stophunting)
                {//update timer when hunt is called off
                    countdowntimer.BringBack();
                }
                // Closing the action screen re-targets the whole-screen lerper with 0 and 0 and
                // puts the portraits back in their connected state.
                if (TappedCloseCrossLocationForMonsterActionScreenActivationOnAnotherPlayer)
                {//if they click the close cross on this monster action screen
                    EntireScreenLerper.SetLerp(false, 0f, 0f, 3f);

                    portraits.ConnectionMade();
                }
                if (gohunting)
                {
                    portraits.GoHunt();
                    EntireScreenLerper.SetLerp(false, -2048f, 0f, 3f);
                }
            }
            // Checked on both paths, so the player can leave even without free slots or a server
            // reply.
            bool Backbuttontapped = backbutton.UpdateBackOKButton(MultiTouchTapArray, DeltaTime);
            if (Backbuttontapped)
            {
                // Exit needs the buttons fully slid in (value 0) and no exit already under way;
                // the Exiting flag makes this fire only once.
                if ((!Exiting) && (ButtonLerper.Value == 0f))
                {
                    Exit();

                    toreturnreal = true;
                }
            }
            return toreturnreal;
        }

        /// <summary>
        /// Starts the outward slides for the buttons and the server notice, lets the portraits run
        /// their own exit, and marks the manager as exiting.
        /// </summary>
        void Exit()
        {
            portraits.Exit();
            ButtonLerper.SetLerp(false, -1024, 0f, 3f);
            ServerConnectedLerper.SetLerp(false, 1024f, 0f, 3f);
            Exiting = true;
        }

        public void DrawWeeklyMonsterManager(SpriteBatch pointspritebatchtoplayer, Texture2D SpriteSheet, SpriteFont GameFont, Texture2D HUDSheet, Player localplayer, int SelectedLocalPlayerID, Texture2D DungeonTiles)
        {
            // Portraits are drawn before every other element.
            portraits.DrawPortraits(pointspritebatchtoplayer, SpriteSheet);

            Vector2 EntireScreenOFfset = new Vector2(EntireScreenLerper.Value, 0f);
            if (!HasFreeSlots)
            {
                // The text box uses the negated button slide, so it moves opposite to the back
                // button.
                textcontroller.DrawMonsterTextBox(GameFont, pointspritebatchtoplayer, HUDSheet, -ButtonLerper.Value);
            }
            else
            {
                if (gohuntingscreenbutton != null)
                {
                    // Its horizontal position is the sum of the notice slide and the whole-screen
                    // slide.
                    gohuntingscreenbutton.DrawGoHuntingScreen(pointspritebatchtoplayer, SpriteSheet, GameFont, ServerConnectedLerper.Value + EntireScreenOFfset.X);
                }
                // The main display moves vertically with the button slide and horizontally with
                // the whole screen; the countdown timer below takes only the vertical part.
                mainisplaymanager.DrawMainDisplayManager(pointspritebatchtoplayer, GameFont, HUDSheet, new Vector2(0f, ButtonLerper.Value) + EntireScreenOFfset, SpriteSheet, localplayer, SelectedLocalPlayerID,DungeonTiles);
                countdowntimer.DrawCountDownTimer(pointspritebatchtoplayer, GameFont, new Vector2(0f, ButtonLerper.Value));
               
            }
            // Uses the same condition as Update, so the overlay appears only after the threshold
            // while still waiting.
            if (WaitingForServer && TimeOutTimer > TimeOutThreshold)
            {
                timeoutoverlay.DrawTimeOutOverLay(pointspritebatchtoplayer, GameFont, SpriteSheet);
            }
            // The back button is drawn last, shifted horizontally by both the button slide and the
            // whole-screen slide.
            backbutton.DrawBackOKButton(pointspritebatchtoplayer, SpriteSheet, GameFont, new Vector2(ButtonLerper.Value,0f) + EntireScreenOFfset);
        }
    }
}
