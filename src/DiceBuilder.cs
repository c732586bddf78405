/*
 * Runs the screen where the player turns shard counts into a new die. CreateNewDiceBuilder must
 * run first: it builds the lerp offsets and the smash button, picks a mode from the die's status,
 * and in Build mode loads the recipe and the player's shards and compares them. Each frame
 * UpdateDiceBuilder and DrawDiceBuilder both check DrawingBuilder_Not_BuiltRewardsScreen to choose
 * between the builder view and the reward screen. Inside the builder view, a button press starts
 * one of two slides: sideways off screen toward the smasher overlay, or the recipe sliding down
 * until a DiceBuilder_BuiltDiceReward takes over. When that reward screen reports done, the recipe
 * is rewritten so that shortfalls are paid in very rare shards, the die is granted, the recipe is
 * subtracted, and the game may autosave. Several fields are static, so every builder instance and
 * other screens share them.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PrilaTro
{
    class DiceBuilder : GameObject
    {
        /// <summary>
        /// Recipe of the die being built. SetUpDiceBuilder_Build replaces it, and UpdateDiceBuilder
        /// overwrites it with ModifyDiceRecipe's result just before subtracting it from the
        /// player's shards.
        /// </summary>
        DiceRecipe_InventoryCount dicerecipeforthisdice = new DiceRecipe_InventoryCount();
        /// <summary>
        /// Set by the Build button. While it is true, new button input is ignored and
        /// UpdateBuilderView polls CheckTransitionsComplete each frame until the reward screen is
        /// created.
        /// </summary>
        bool ScreenTransitioningToBuilt;
        /// <summary>
        /// Set by a Cancel result. Once it is true, DoButtonResultForBuilder ignores every later
        /// result, so Cancel cannot fire twice during the exit slide.
        /// </summary>
        public bool ScreenConcelling = false;

        /// <summary>
        /// Used for the recipe lookup, the title text and the reward screen, so it must be set
        /// before SetUpDiceBuilder_Build runs.
        /// </summary>
        DiceType diceTypeToBuild;

        /// <summary>
        /// Vertical slide of the player's shard panel. SetUpDiceBuilder_Build configures it to go
        /// from (0, -600) to (0, 100).
        /// </summary>
        Lerp_OffsetManager PlayerInventoryOffset;
        /// <summary>
        /// Vertical slide of the recipe panel, from (0, -400) to (0, 300). The Build button pushes
        /// it a further 400 down, and the reward screen waits for that slide to end.
        /// </summary>
        Lerp_OffsetManager RecipeInvOffset;
        /// <summary>
        /// Player's current shard counts, one InventoyValues slot per shard kind. Slot 6 is the
        /// ultra or very rare slot that shortfalls are handled against.
        /// </summary>
        DiceShardInventory diceshardinventroy;
        /// <summary>
        /// Recipe counts laid out in the same slots as the player inventory, so the two can be
        /// compared index by index.
        /// </summary>
        DiceShardInventory RecipeInventory;

        /// <summary>
        /// True from the smash press until the sideways slide passes X = -1024. At that point the
        /// overlay switches to the smasher setup.
        /// </summary>
        bool ScreenTransitionintToSmashDice;
        public SmashUncutDiceButton smashuncutbutton;
        /// <summary>
        /// Picks the builder view (true) or the reward screen (false) in both update and draw.
        /// CheckTransitionsComplete clears it once the recipe slide finishes.
        /// </summary>
        public bool DrawingBuilder_Not_BuiltRewardsScreen = true;
        DiceBuilder_BuiltDiceReward DiceBuiltScreen;
        int DiceIndexFromBackUpDiceList;

        /// <summary>
        /// Added to every drawn position in the builder view, so sliding it moves the whole screen
        /// sideways. It is static, so it is shared by every DiceBuilder instance and by other
        /// screens.
        /// </summary>
        internal static Lerp_OffsetManager Lerp_LateralOffsetForDiceSmasher;
        internal static bool ZoomBackToMapFromBuildDice;
        /// <summary>
        /// True when every slot is covered, or when ValidateButtonString finds that very rare
        /// shards cover the shortfall. DrawBuildScreen reads it to decide whether to show the
        /// not-enough text.
        /// </summary>
        bool EnoughItemsinInventoryToBuild;

        DiceBuilder_FramedButtons builderbuttons;
        /// <summary>
        /// Sum of shortfalls over every slot except 6, computed by ValidateButtonString. It stays 0
        /// when the player already has enough, and DrawUltraBox shows it.
        /// </summary>
        internal static int UltraRareDiceRequired;
        /// <summary>
        /// True only when the player is short but has enough very rare shards to cover the
        /// shortfall plus the recipe's own slot 6 count. This is what enables the ultra box.
        /// </summary>
        bool CanBuildUsingUltraRareShards;
        Color FrontClr;
        Color BackClr;
        /// <summary>
        /// Output of DoesPlayerHaveEnoughSardsToBuildThisDice, kept in a static so it can be read
        /// without a builder instance.
        /// </summary>
        internal static int ShortByThisManyShardsPlusUltrasInThisRecipe;

        public DiceBuilder()
            : base()
        {
        }

        /// <summary>
        /// Static, so the last builder created sets the mode for all instances. A status that
        /// matches none of the branches in CreateNewDiceBuilder keeps the previous value.
        /// </summary>
        static DiceBuilderMode dicebuildermode = DiceBuilderMode.Build;

        /// <summary>
        /// Resets the per-screen flags and lerps, rebuilds the smash button, and chooses a mode
        /// from the die's status. Only the Build branch calls SetUpDiceBuilder_Build, so the
        /// inventories and builder buttons are created only there. Update and draw in Build mode
        /// depend on that setup having run.
        /// </summary>
        public void CreateNewDiceBuilder(
            DiceStatusObject dicestatus, DiceType _dicetypetoBuild,
            Player localplayer, Element_Or_AttackType element)
        {
            // A fresh sideways lerp, forced to finish at once, so the builder starts settled
            // rather than mid-slide. Other code reads the static to slide the screen.
            Lerp_LateralOffsetForDiceSmasher = new Lerp_OffsetManager();
            Lerp_LateralOffsetForDiceSmasher.LerpOnScreenToTargetPointZero(new Vector2(-1500, 0));
            Lerp_LateralOffsetForDiceSmasher.ForceLerpToCOmplete();
            // Remembers the slot the shop had selected for the plan purchase when this builder was
            // opened.
            DiceIndexFromBackUpDiceList = DiceShopController.SelectedDiceSlotForPlansPurchase;
            ScreenTransitioningToBuilt = false;
            DrawingBuilder_Not_BuiltRewardsScreen = true;
            ScreenTransitionintToSmashDice = false;

            

            smashuncutbutton = new SmashUncutDiceButton();
            smashuncutbutton.SetUpSmashDIceButton();
            // Zero or negative uncut dice puts the smash button into its no-dice setup. It is
            // still updated and, unless the smasher is disabled, still drawn.
            if (Player.UncutDiceCount <= 0)
            {
                smashuncutbutton.SetFor_PlayerHasNoUncutDice();
            }

            PlayerInventoryOffset = new Lerp_OffsetManager();
            RecipeInvOffset = new Lerp_OffsetManager();
            ScreenConcelling = false;
            diceTypeToBuild = _dicetypetoBuild;

            // Plans purchased means Build mode, which is the only status that loads a recipe and
            // inventories.
            if (dicestatus.dicestatus == DiceStatus.Unlocked_PlansPurchased)
            {
                dicebuildermode = DiceBuilderMode.Build;
                SetUpDiceBuilder_Build(localplayer, element);
            }
            else if (dicestatus.dicestatus == DiceStatus.Frozen)
            {
                dicebuildermode = DiceBuilderMode.Defrost;
            }
            else if (dicestatus.dicestatus == DiceStatus.Smashed)
            {
                dicebuildermode = DiceBuilderMode.Repair;
            }
            else if (dicestatus.dicestatus == DiceStatus.Smashed)
            {
                dicebuildermode = DiceBuilderMode.Enhance;
            }
        }

        /// <summary>
        /// Returns true only on the frame the reward screen finishes and the die is handed over.
        /// Before that it forwards input to the builder view, then to the reward screen. The
        /// handover also needs CharacterSelect's dice selection controller to exist. If it does
        /// not, the completed reward screen keeps being updated and nothing is granted.
        /// </summary>
        public bool UpdateDiceBuilder(
            float DeltaTime, Vector2[] MultiTouchTapArray, Vector2[] ReleaseTapArray,
            Player localplayer, PrilaTro.DiceOPedia.DicopediaButton DicopediaButton, 
            Game1 Game1Instance, SpriteFont GameFont)
        {
            bool DiceBuilt = false;
            if (DrawingBuilder_Not_BuiltRewardsScreen)
            {
                UpdateBuilderView(DeltaTime, MultiTouchTapArray, ReleaseTapArray, localplayer, GameFont);
            }
            else
            {
                // Reported by the reward screen as true once its own sequence has played out.
                bool DiceBuilderRewardComplete =
                    DiceBuiltScreen.UpdateDiceBuilderRewardScreen(DeltaTime, MultiTouchTapArray);
                if (DiceBuilderRewardComplete && CharacterSelect.customizationController.SelectDice_Controller != null)
                {
                    ExitScreen();
                    DiceBuiltScreen.ExitScreen();
                    Game1.OverlayExiting = true;
                    
                    // This must run before SubtractRecipe. Each kind the player lacks is lowered
                    // to what they own, and the difference is added to the very rare count. For
                    // example, a recipe of 5 fire against 3 owned becomes 3 fire and +2 very rare,
                    // so the subtraction never takes more of a kind than the player holds.
                    dicerecipeforthisdice = DiceBuilder.ModifyDiceRecipe(dicerecipeforthisdice, localplayer);
                    
                    //GIVE THE PLAYER THE PIECE OF NEW CUSTOMDICE
                    GivePlayerDice.GivePlayerdice(
                        localplayer,
                        DicopediaButton);
                    CharacterSelect.customizationController.DiceSwapButtons.NewDiceTap_LerpOffScreen(CharacterSelect.customizationController.diceHUDcontroller.HudDiceSetForCustomization.DiceList,
                                                                       CharacterSelect.customizationController.SelectDice_Controller.CustomDiceListForSelectedCharacter,
                                                                       true,//true, Just Built a Dic
                                                                       true);
                    //Actual substraction of the string recipe to reflect that this dice loss of
                    //string
                    localplayer.DiceShardInventory.SubtractRecipe(dicerecipeforthisdice, false);

                    if (Game1.g_autoSave)
                    {
                        // Saves the player's state right after the shards are removed, so the new
                        // die and the spent shards are stored together.
                        SaveLoad.SaveScores(localplayer, 0);
                    }
                    DiceBuilt = true;

                    if (ZoomBackToMapFromBuildDice)
                    {
                    }
                }

            }
            return DiceBuilt;
        }

        /// <summary>
        /// Advances the panel slides and inventory input, polls the buttons, then works as a small
        /// state machine. With no transition running it reacts to presses. During the smash slide
        /// it waits for the threshold. During the build slide it waits for CheckTransitionsComplete
        /// to hand over to the reward screen.
        /// </summary>
        public void UpdateBuilderView(
            float DeltaTime, Vector2[] MultiTouchTapArray, Vector2[] ReleaseTapArray,
            Player localplayer, SpriteFont GameFont)
        {
            PlayerInventoryOffset.UpdateLerp(DeltaTime);
            RecipeInvOffset.UpdateLerp(DeltaTime);

            if (diceshardinventroy != null)
            { //SOLVES THE MULTITOUCH TO BUTTON PROBLEM of IT STILL REGISTERING WHEN ITS OFF, stupid.
                diceshardinventroy.UpdateInventory(DeltaTime,MultiTouchTapArray,ReleaseTapArray, new Vector2(PlayerInventoryOffset.Offset.X, PlayerInventoryOffset.Offset.Y));}
            // Both inventories get input every frame, even during slides, with the offset passed
            // in so tap positions follow the moving panel.
            if (RecipeInventory != null)
            {
                RecipeInventory.UpdateInventory(DeltaTime, MultiTouchTapArray, ReleaseTapArray, new Vector2(PlayerInventoryOffset.Offset.X, PlayerInventoryOffset.Offset.Y));
            }

            // Per-mode update step. Build is the only mode here that calls anything.
            switch (dicebuildermode)
            {
                case DiceBuilderMode.Build:
                    {
                        UpdateBuildScreen(DeltaTime, MultiTouchTapArray, localplayer);
                    }
                    break;
                case DiceBuilderMode.Defrost:
                    {

                    }
                    break;
                case DiceBuilderMode.Enhance:
                    {
                    }
                    break;
                default:
                    {
                    }
                    break;
            }

            switch (dicebuildermode)
            {
                case DiceBuilderMode.Repair:
                    {

                    }
                    break;
            }


            // Must advance before the X < -1024 check below, which reads its offset in the same
            // frame.
            Lerp_LateralOffsetForDiceSmasher.UpdateLerp(DeltaTime);
            // Stays at its default unless the builder buttons were polled. It is checked against
            // specific results below.
            ButtonResult result = default(ButtonResult);
            bool BuilderButtonPressed = false;
            // Builder buttons are created only by SetUpDiceBuilder_Build, so they are polled only
            // in Build mode.
            if (dicebuildermode == DiceBuilderMode.Build)
            {
                BuilderButtonPressed =
                    builderbuttons.UpdateDicBuilderButtons(MultiTouchTapArray,
                    DeltaTime, out result, localplayer);
            }
            bool SmashUncutButtonPressed =
            smashuncutbutton.UpdateSmashDiceButton(DeltaTime, MultiTouchTapArray);
            if (BuilderButtonPressed)
            {
                BuilderButtonPressed = BuilderButtonPressed;   
            }
            // A press on the not-enough-shards button counts as a smash press, sending the player
            // to the smasher to get shards. When the smasher feature is disabled, both kinds of
            // press are cleared here.
            if (SmashUncutButtonPressed || (BuilderButtonPressed && result == ButtonResult.DiceBuilder_NotEnoughShards))
            {
                if (Game1.Feature_Customization_DiceSmasherDisabled)
                {
                    SmashUncutButtonPressed = false;
                }
                else
                {
                    SmashUncutButtonPressed = true;
                }
            }
            // Input is acted on only while neither slide is running, so a second tap during a
            // transition cannot start another.
            if (ScreenTransitionintToSmashDice == false && (bool)ScreenTransitioningToBuilt == false)
            {
                if (SmashUncutButtonPressed)
                {
                    Lerp_LateralOffsetForDiceSmasher.LerpOffScreen(true, false);
                    // Overwriting result makes the builder branch below skip this frame. When
                    // not-enough-shards triggered the smash path, it is not also handled as a
                    // builder result.
                    result = ButtonResult.InventorySmashDice;
                    ScreenTransitionintToSmashDice = true;
                    Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_Confirm);
                }
                // Reached with DiceBuilder_NotEnoughShards only when the smasher is disabled.
                // DoButtonResultForBuilder then returns false, and the empty branch below plays no
                // sound.
                if (BuilderButtonPressed && result != ButtonResult.InventorySmashDice)
                {

                    // True only for Cancel. The overlay is marked as exiting and everything slides
                    // off.
                    bool Result = DoButtonResultForBuilder(result, localplayer, GameFont);
                    if (Result)
                    {
                        Game1.OverlayExiting = true;
                        ExitScreen();
                        Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_Navigate);
                    }
                    else
                    {
                        if (BuilderButtonPressed && result == ButtonResult.DiceBuilder_NotEnoughShards)
                        {
                            if (Game1.Feature_Customization_DiceSmasherDisabled)
                            {
                            }
                            else
                            {
                                Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_Confirm);
                            }
                        }
                        else
                        {
                            Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_Confirm);
                        }

                    }
                }
            }

            else


                if (ScreenTransitionintToSmashDice == true)
                {
                    // The smasher overlay takes over only after the sideways slide has carried the
                    // screen past -1024.
                    if (Lerp_LateralOffsetForDiceSmasher.Offset.X < -1024f)
                    {
                        ScreenTransitionintToSmashDice = false;
                        Game1.overlaymode = OverlayMode.DiceSmashingSetUp;

                        // Tells the smasher which screen it was opened from.
                        DiceSmasher.CameFromDiceBuilder = true;
                    }
                }
                else
                {

                    // Only the build slide can be running here. CheckTransitionsComplete itself
                    // clears DrawingBuilder_Not_BuiltRewardsScreen and creates the reward screen
                    // when the recipe slide ends, so from the next frame UpdateDiceBuilder routes
                    // to the reward screen. The screen is therefore built once.
                    bool LerpComplete = CheckTransitionsComplete(localplayer);
                    if (LerpComplete)
                    {
                        LerpComplete = false;
                        ScreenTransitioningToBuilt = false;

                        DrawingBuilder_Not_BuiltRewardsScreen = false;
                    }

                }
        }

        /// <summary>
        /// Full exit, used on Cancel and after the reward screen finishes. Both inventory panels
        /// slide off at speed 3, then the buttons follow through ExitScreenForDiceBuilt.
        /// </summary>
        public void ExitScreen()
        {
            PlayerInventoryOffset.LerpOffScreen(true, false);
            PlayerInventoryOffset.SetLerpSpeed(3f);
            RecipeInvOffset.LerpOffScreen(true, false);
            RecipeInvOffset.SetLerpSpeed(3f);
            ExitScreenForDiceBuilt();
        }
        /// <summary>
        /// Removes only the buttons. The Build press uses this so that both inventory panels stay
        /// on screen for the slide into the reward screen.
        /// </summary>
        public void ExitScreenForDiceBuilt()
        {
            builderbuttons.LerpOffSCreen();
            smashuncutbutton.LerpOffscreen();
        }


        /// <summary>
        /// Its work is a side effect. Once the recipe panel's build slide has finished, it switches
        /// the view flag and creates the reward screen.
        /// </summary>
        private bool CheckTransitionsComplete(Player localplayer)
        {
            bool LerpComplete = false;
            if (ScreenTransitionintToSmashDice == true)
            {
                if (PlayerInventoryOffset.IsLerpComplete() == true)
                {
                }

            }
            else
                if (ScreenTransitioningToBuilt == true)
                {
                    // Waits for the 400-unit drop started in DoButtonResultForBuilder to finish.
                    if (RecipeInvOffset.IsLerpComplete() == true)
                    {
                        DrawingBuilder_Not_BuiltRewardsScreen = false;
                        // The reward screen receives both inventories, the player panel's current
                        // offset and the recipe, so it can start from the layout the builder left.
                        DiceBuiltScreen = new DiceBuilder_BuiltDiceReward();

                        DiceBuiltScreen.SetUpDiceShardBuilder(diceshardinventroy,
                            diceTypeToBuild, new Vector2(PlayerInventoryOffset.Offset.X, PlayerInventoryOffset.Offset.Y),
                            RecipeInventory, localplayer, dicerecipeforthisdice);
                    }
                }
            return LerpComplete;
        }

        /// <summary>
        /// Array-slot version of the recipe rewrite. Slots 0 to 5 are checked against normal, rare,
        /// fire, water, forest and health counts, and each shortfall is moved into slot 6. For
        /// example, a recipe of [4, 2, …] with 1 normal owned gives slot 0 = 1 and slot 6 + 3. The
        /// InventoyValues array of the argument is changed in place, and the same argument is
        /// returned.
        /// </summary>
        internal static DiceShardInventory ModifyDiceRecipe(DiceShardInventory
            dicerecipeforthisdice, Player localplayer)
        {
             
            int VeryUltraRareShardRequired = 0;
            if (localplayer.DiceShardInventory.NormalShardCount < dicerecipeforthisdice.InventoyValues[0])
            {
                VeryUltraRareShardRequired += 
                    dicerecipeforthisdice.InventoyValues[0]- localplayer.DiceShardInventory.NormalShardCount;
                // x -= x - owned leaves x equal to the owned count.
                dicerecipeforthisdice.InventoyValues[0] -=
                    dicerecipeforthisdice.InventoyValues[0] - localplayer.DiceShardInventory.NormalShardCount;
            }
            if (localplayer.DiceShardInventory.RareShardCount < dicerecipeforthisdice.InventoyValues[1])
            {
                VeryUltraRareShardRequired +=
                    dicerecipeforthisdice.InventoyValues[1] - localplayer.DiceShardInventory.RareShardCount;
                dicerecipeforthisdice.InventoyValues[1] -=
                    dicerecipeforthisdice.InventoyValues[1] - localplayer.DiceShardInventory.RareShardCount;
            }
            if (localplayer.DiceShardInventory.FireShardCount < dicerecipeforthisdice.InventoyValues[2])
            {
                VeryUltraRareShardRequired +=
                    dicerecipeforthisdice.InventoyValues[2] - localplayer.DiceShardInventory.FireShardCount;
                dicerecipeforthisdice.InventoyValues[2] -=
                    dicerecipeforthisdice.InventoyValues[2] - localplayer.DiceShardInventory.FireShardCount;
            }
            if (localplayer.DiceShardInventory.WaterShardCount < dicerecipeforthisdice.InventoyValues[3])
            {
                VeryUltraRareShardRequired +=
                    dicerecipeforthisdice.InventoyValues[3] - localplayer.DiceShardInventory.WaterShardCount;
                dicerecipeforthisdice.InventoyValues[3] -=
                    dicerecipeforthisdice.InventoyValues[3] - localplayer.DiceShardInventory.WaterShardCount;
            }
            if (localplayer.DiceShardInventory.ForestShardCount < dicerecipeforthisdice.InventoyValues[4])
            {
                VeryUltraRareShardRequired +=
                    dicerecipeforthisdice.InventoyValues[4] - localplayer.DiceShardInventory.ForestShardCount;
                dicerecipeforthisdice.InventoyValues[4] -=
                    dicerecipeforthisdice.InventoyValues[4] - localplayer.DiceShardInventory.ForestShardCount;
            }
            if (localplayer.DiceShardInventory.HealthShardCount < dicerecipeforthisdice.InventoyValues[5])
            {
                VeryUltraRareShardRequired +=
                    dicerecipeforthisdice.InventoyValues[5] - localplayer.DiceShardInventory.HealthShardCount;
                dicerecipeforthisdice.InventoyValues[5] -=
                    dicerecipeforthisdice.InventoyValues[5] - localplayer.DiceShardInventory.HealthShardCount;
            }

            // Slot 6 grows only when at least one kind was short. A full inventory leaves the
            // recipe unchanged.
            if (VeryUltraRareShardRequired > 0)
            {
                dicerecipeforthisdice.InventoyValues[6] +=
                    VeryUltraRareShardRequired;
            }
            return dicerecipeforthisdice;
        }
        /// <summary>
        /// Same rewrite on the named counts of a recipe. UpdateDiceBuilder stores the returned
        /// value back into its field. The very rare count is raised here without checking it
        /// against the player. That check is done earlier by ValidateButtonString.
        /// </summary>
        internal static DiceRecipe_InventoryCount ModifyDiceRecipe(DiceRecipe_InventoryCount
            dicerecipeforthisdice, Player localplayer)
        {

            int VeryUltraRareShardRequired = 0;
            if (localplayer.DiceShardInventory.NormalShardCount < dicerecipeforthisdice.NormalShardCount)
            {
                VeryUltraRareShardRequired +=
                    dicerecipeforthisdice.NormalShardCount - localplayer.DiceShardInventory.NormalShardCount;
                dicerecipeforthisdice.NormalShardCount -=
                    dicerecipeforthisdice.NormalShardCount - localplayer.DiceShardInventory.NormalShardCount;
            }
            if (localplayer.DiceShardInventory.RareShardCount < dicerecipeforthisdice.RareShardCount)
            {
                VeryUltraRareShardRequired +=
                    dicerecipeforthisdice.RareShardCount - localplayer.DiceShardInventory.RareShardCount;
                dicerecipeforthisdice.RareShardCount -=
                    dicerecipeforthisdice.RareShardCount - localplayer.DiceShardInventory.RareShardCount;
            }
            if (localplayer.DiceShardInventory.FireShardCount < dicerecipeforthisdice.FireShardCount)
            {
                VeryUltraRareShardRequired +=
                    dicerecipeforthisdice.FireShardCount - localplayer.DiceShardInventory.FireShardCount;
                dicerecipeforthisdice.FireShardCount -=
                    dicerecipeforthisdice.FireShardCount - localplayer.DiceShardInventory.FireShardCount;
            }
            if (localplayer.DiceShardInventory.ForestShardCount < dicerecipeforthisdice.ForestShardCount)
            {
                VeryUltraRareShardRequired +=
                    dicerecipeforthisdice.ForestShardCount - localplayer.DiceShardInventory.ForestShardCount;
                dicerecipeforthisdice.ForestShardCount -=
                    dicerecipeforthisdice.ForestShardCount - localplayer.DiceShardInventory.ForestShardCount;
            }
            if (localplayer.DiceShardInventory.WaterShardCount < dicerecipeforthisdice.WaterShardCount)
            {
                VeryUltraRareShardRequired +=
                    dicerecipeforthisdice.WaterShardCount - localplayer.DiceShardInventory.WaterShardCount;
                dicerecipeforthisdice.WaterShardCount -=
                    dicerecipeforthisdice.WaterShardCount - localplayer.DiceShardInventory.WaterShardCount;
            }
           
            // Forest is checked before water here, the reverse of the array version. Each kind is
            // handled on its own, so the total is the same.
            if (localplayer.DiceShardInventory.HealthShardCount < dicerecipeforthisdice.HealthShardCount)
            {
                VeryUltraRareShardRequired +=
                    dicerecipeforthisdice.HealthShardCount - localplayer.DiceShardInventory.HealthShardCount;
                dicerecipeforthisdice.HealthShardCount -=
                    dicerecipeforthisdice.HealthShardCount - localplayer.DiceShardInventory.HealthShardCount;
            }
            // The new very rare total is the recipe's own count plus every shortfall. This is the
            // same figure ValidateButtonString compares with the player's very rare shards.
            if (VeryUltraRareShardRequired > 0)
            {
                dicerecipeforthisdice.VeryRareShardCount +=
                    VeryUltraRareShardRequired;
            }
            return dicerecipeforthisdice;
        }

        /// <summary>
        /// Same slides as ExitScreen, written out in full: both panels off at speed 3, then the
        /// builder and smash buttons.
        /// </summary>
        private void CancelThisScreen()
        {

            PlayerInventoryOffset.LerpOffScreen(true, false);
            PlayerInventoryOffset.SetLerpSpeed(3f);
           
            RecipeInvOffset.LerpOffScreen(true, false);
            RecipeInvOffset.SetLerpSpeed(3f);
            
            builderbuttons.LerpOffSCreen();
            smashuncutbutton.LerpOffscreen();
        }
        
        /// <summary>
        /// Turns a builder button result into action and returns true only when the caller should
        /// exit the screen. Cancel returns true. Build returns false but starts the slide that
        /// leads to the reward screen. Not-enough-shards does nothing here because the caller
        /// routes it to the smasher. Once ScreenConcelling is set, every result is ignored.
        /// </summary>
        public bool DoButtonResultForBuilder(ButtonResult btnresult, Player localplayer, SpriteFont GameFont)
        {
            bool Result = false;
            if (ScreenConcelling == false)
            {
                if (btnresult == ButtonResult.DiceBuilder_Cancel)
                {
                    ScreenConcelling = true;
                    Result = true;

                }
                else
                    if (btnresult == ButtonResult.DiceBuilder_BuildDice)
                    {

                        ExitScreenForDiceBuilt();

                        // Starts a fade on the player inventory's name label as part of the build
                        // transition.
                        diceshardinventroy.InventoryNameAlpha. SetAlpha(false,0.5f, 1f, 0f);

                        // Moves the recipe panel 400 below its current position.
                        // CheckTransitionsComplete waits for this slide to end.
                        RecipeInvOffset.LerpToSpecificPoint(new Vector2(RecipeInvOffset.Offset.X,RecipeInvOffset.Offset.Y+400));
                        RecipeInvOffset.SetLerpSpeed(3f);
                        ScreenTransitioningToBuilt = true;
                    }
                    else
                        if (btnresult == ButtonResult.DiceBuilder_NotEnoughShards)
                        {
                        }
            }
            return Result;
        }

        /// <summary>
        /// Draws the builder view or the reward screen, using the same flag as UpdateDiceBuilder.
        /// In the builder view every position is a base point plus the sideways offset plus its
        /// panel's offset, so both slides move everything together.
        /// </summary>
        public void DrawDiceBuilder(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont, Texture2D HUDSheet)
        {
            if (DrawingBuilder_Not_BuiltRewardsScreen == true)
            {

                string DiceStringName;
                // The returned name is used in the title. The out string is not read here.
                string DiceName = Dice.GetDiceTypeToSTring(diceTypeToBuild, out DiceStringName);
                // The title rides on the player panel's offset, raised by 100.
                TextFunctions.DrawTextWithDropShadow(AllGameText.DiceBuilder_Build + DiceName + AllGameText.DiceBuilder_Dice, 4,
                    new Vector2(80, 140)
                + new Vector2(Lerp_LateralOffsetForDiceSmasher.Offset.X, Lerp_LateralOffsetForDiceSmasher.Offset.Y)
                    + new Vector2(PlayerInventoryOffset.Offset.X, PlayerInventoryOffset.Offset.Y-100),
                    Color.White, CharacterSelect.MidFlashingForSelect.fRed, GameFont, pointspritebatch,Game1.ReferenceScreenRes, true, false);
                if (diceshardinventroy != null)
                {
                    diceshardinventroy.DrawInvenmtroy(pointspritebatch, SpriteSheet, GameFont,
                        new Vector2(PlayerInventoryOffset.Offset.X, PlayerInventoryOffset.Offset.Y)
                    + new Vector2(Lerp_LateralOffsetForDiceSmasher.Offset.X, Lerp_LateralOffsetForDiceSmasher.Offset.Y),HUDSheet);
                }
                if (RecipeInventory != null)
                {
                    RecipeInventory.DrawInvenmtroy(pointspritebatch, SpriteSheet, GameFont,
                        new Vector2(RecipeInvOffset.Offset.X, RecipeInvOffset.Offset.Y)
                    + new Vector2(Lerp_LateralOffsetForDiceSmasher.Offset.X, Lerp_LateralOffsetForDiceSmasher.Offset.Y), HUDSheet);
                }


                // Build is the only mode that draws anything beyond the two inventories.
                switch (dicebuildermode)
                {
                    case DiceBuilderMode.Build:
                        {
                            DrawBuildScreen(pointspritebatch, SpriteSheet, GameFont,
                                new Vector2(RecipeInvOffset.Offset.X, RecipeInvOffset.Offset.Y)
                                + new Vector2(Lerp_LateralOffsetForDiceSmasher.Offset.X, Lerp_LateralOffsetForDiceSmasher.Offset.Y));
                        }
                        break;
                    case DiceBuilderMode.Defrost:
                        {

                        }
                        break;
                    case DiceBuilderMode.Enhance:
                        {
                        }
                        break;
                    default:
                        {
                        }
                        break;
                }

                switch (dicebuildermode)
                {
                    case DiceBuilderMode.Repair:
                        {

                        }
                        break;
                }
                // The smash button is hidden when the feature is off, even though it is still
                // updated. The combined press is then cleared in UpdateBuilderView.
                if (Game1.Feature_Customization_DiceSmasherDisabled == false)
                {
                    smashuncutbutton.DrawDiceSmashButton(pointspritebatch, SpriteSheet, GameFont,
                        new Vector2(Lerp_LateralOffsetForDiceSmasher.Offset.X, Lerp_LateralOffsetForDiceSmasher.Offset.Y));
                }
            }

            else
            {
                // The reward screen draws everything itself once the builder view is done.
                DiceBuiltScreen.DrawRewardScreen(pointspritebatch, SpriteSheet, GameFont, HUDSheet);
            }
        }
    
        
        /// <summary>
        /// Order matters here. The recipe must load before RecipeInventory is set up from it. The
        /// comparison must come before the buttons, which are built from its result.
        /// ValidateButtonString must come last, because it calls into builderbuttons and may flip
        /// EnoughItemsinInventoryToBuild to true for the ultra route.
        /// </summary>
        public void SetUpDiceBuilder_Build(Player localplayer,Element_Or_AttackType element)
        {
            DrawOrigin = new Vector2(0.5f, 0.5f);
            CanBuildUsingUltraRareShards = false;
            dicerecipeforthisdice=
           DiceRecipeData.GetDiceRecipe(diceTypeToBuild,element);
           diceshardinventroy = new DiceShardInventory();
            diceshardinventroy.SetUpInventoryForPlayer(localplayer);

            // Start and end points of the two panel slides. The recipe panel ends 200 below the
            // player panel.
            RecipeInvOffset.SetUpCustomLerp(new Vector2(0, -400), new Vector2(0, 300));
            PlayerInventoryOffset.SetUpCustomLerp(new Vector2(0, -600), new Vector2(0, 100));

            RecipeInventory = new DiceShardInventory();
            RecipeInventory.SetUpForDiceRecipe(dicerecipeforthisdice);

            // Reset before the comparison fills it through its out parameter.
            ShortByThisManyShardsPlusUltrasInThisRecipe = 0;
            EnoughItemsinInventoryToBuild = DoesPlayerHaveEnoughSardsToBuildThisDice(
                diceshardinventroy, RecipeInventory, out ShortByThisManyShardsPlusUltrasInThisRecipe);

            builderbuttons = new DiceBuilder_FramedButtons();
            builderbuttons.SetUpBuilderButtonsforBuildScreen(localplayer, EnoughItemsinInventoryToBuild);

            ValidateButtonString(localplayer);
        }
        /// <summary>
        /// Runs the same comparison without a builder instance, on throwaway inventories built from
        /// the recipe and the player. Other screens can use it to ask whether a die can be built.
        /// The red marking applied by the check lands on these throwaway copies and is then
        /// discarded.
        /// </summary>
        internal static bool DoesPlayerHaveEnoughShardsForThisDice_FromDiceType(
            Player localplayer, DiceType diceTypeToBuild, Element_Or_AttackType element,
            out int ShortByThisManyShardsPlusUltrasInThisRecipe)
        {
            bool HasEnoughToBuildDice = true;
            DiceRecipe_InventoryCount dicerecipeforthisdice = new DiceRecipe_InventoryCount();
            dicerecipeforthisdice =
                DiceRecipeData.GetDiceRecipe(diceTypeToBuild,element);
            DiceShardInventory RecipeInventory = new DiceShardInventory();
            RecipeInventory.SetUpForDiceRecipe(dicerecipeforthisdice);
            DiceShardInventory diceshardinventroy = new DiceShardInventory();
            diceshardinventroy.SetUpInventoryForPlayer(localplayer);

            ShortByThisManyShardsPlusUltrasInThisRecipe = 0;
            HasEnoughToBuildDice = DoesPlayerHaveEnoughSardsToBuildThisDice(
                diceshardinventroy, RecipeInventory, out ShortByThisManyShardsPlusUltrasInThisRecipe);
            return HasEnoughToBuildDice;
        }
        /// <summary>
        /// Compares slot by slot. Any slot where the player has less than the recipe makes the
        /// result false, and both inventories mark that slot red. The out count adds recipe minus
        /// owned for ordinary slots. With non-negative counts, slot 6 always adds exactly the
        /// recipe's own slot 6 count. For example, 3 fire needed with 1 owned, plus 2 ultras needed
        /// with 5 owned, gives 2 + 2 = 4.
        /// </summary>
        internal static bool DoesPlayerHaveEnoughSardsToBuildThisDice(
            DiceShardInventory diceshardinventroy, DiceShardInventory RecipeInventory,
            out int ShortByThisManyShardsPlusUltrasInThisRecipe)
        {
            ShortByThisManyShardsPlusUltrasInThisRecipe = 0;
            bool EnoughItemsinInventoryToBuild = true;
            // Bounded by the player inventory's length, so the recipe array must have at least as
            // many slots.
            for (int i = 0; i < diceshardinventroy.InventoyValues.Length; i++)
            {
                if (diceshardinventroy.InventoyValues[i]
                    < RecipeInventory.InventoyValues[i])
                {

                    EnoughItemsinInventoryToBuild = false;

                    RecipeInventory.SetShardsToRed(i);
                    diceshardinventroy.SetShardsToRed(i);

                    // For slot 6 the whole recipe amount is counted, not just the gap, because the
                    // ultra route must pay the recipe's ultras on top of any shortfall.
                    if (i != 6)
                    {
                        ShortByThisManyShardsPlusUltrasInThisRecipe +=
                            (RecipeInventory.InventoyValues[i] - diceshardinventroy.InventoyValues[i]);
                    }
                    else
                    {
                        ShortByThisManyShardsPlusUltrasInThisRecipe +=
                            RecipeInventory.InventoyValues[i];
                    }
                }
                else
                    if (diceshardinventroy.InventoyValues[i] > 0 && i == 6)
                    {
                        ShortByThisManyShardsPlusUltrasInThisRecipe +=
                            RecipeInventory.InventoyValues[i];
                    }
            }
            return EnoughItemsinInventoryToBuild;
        }
        public void UpdateBuildScreen(float DeltaTime, Vector2[] MultiTouchTapArray, Player localplayer)
        {
        }
        /// <summary>
        /// Works out whether very rare shards can cover the gap, and sets the buttons to match.
        /// UltraRareDiceRequired is the shortfall over every slot except 6. The very rare shards
        /// needed are that plus the recipe's own slot 6 count. For example, 2 fire short with 1
        /// ultra in the recipe needs 3, so a player holding 3 or more can build through the ultra
        /// route.
        /// </summary>
        private void ValidateButtonString(Player localplayer)
        {
            // Left at 0 when the player already has enough, so the ultra box never shows a stale
            // count.
            UltraRareDiceRequired = 0;
            if (EnoughItemsinInventoryToBuild == false)
            {
                for (int i = 0; i < diceshardinventroy.InventoyValues.Length; i++)
                {
                    if (diceshardinventroy.InventoyValues[i]
                        < RecipeInventory.InventoyValues[i] && i != 6)
                    {

                        UltraRareDiceRequired +=
                            RecipeInventory.InventoyValues[i] - diceshardinventroy.InventoyValues[i];
                        EnoughItemsinInventoryToBuild = false;

                        // Re-marks the same short slots red that the comparison in
                        // SetUpDiceBuilder_Build already marked.
                        RecipeInventory.SetShardsToRed(i);
                        diceshardinventroy.SetShardsToRed(i);
                    }
                }
            }
            
            int UltraRareDiceRequiredRecipeIndex = UltraRareDiceRequired
                + RecipeInventory.InventoyValues[6];

            CanBuildUsingUltraRareShards = false;
            if (EnoughItemsinInventoryToBuild == false)
            {
                // Compared with the player's own very rare count, the same figure ModifyDiceRecipe
                // later moves into the recipe's slot 6.
                if (localplayer.DiceShardInventory.VeryRareShardCount >= UltraRareDiceRequiredRecipeIndex)
                {
                    EnoughItemsinInventoryToBuild = true;
                    // Enables building and switches the buttons to ultra-shard mode.
                    // DrawBuildScreen then shows the ultra box instead of the not-enough text.
                    builderbuttons.Using_UltraRareShard();
                    CanBuildUsingUltraRareShards = true;
                }
                else //NOt enough shards
                {
                    builderbuttons.NoEnoughShards_TextSetUp();
                }
            }
                
        }
        /// <summary>
        /// Draws the builder buttons, plus one of two messages. If the player cannot build even
        /// with ultras, it shows a not-enough header with at most two shortage lines. If ultras
        /// cover the gap, it shows the ultra box. All of it rides on the sideways offset, and the
        /// text also uses the recipe panel's offset through ExternalOffset.
        /// </summary>
        public void DrawBuildScreen(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont,
            Vector2 ExternalOffset)
        {

            builderbuttons.DrawBuilderButtons(pointspritebatch, SpriteSheet, GameFont,
                new Vector2(Lerp_LateralOffsetForDiceSmasher.Offset.X, Lerp_LateralOffsetForDiceSmasher.Offset.Y));

            if (EnoughItemsinInventoryToBuild == false && CanBuildUsingUltraRareShards == false)
            {


                // The text block sits 300 above the recipe panel's position.
                Vector2 VisualOffset = new Vector2(Lerp_LateralOffsetForDiceSmasher.Offset.X, Lerp_LateralOffsetForDiceSmasher.Offset.Y - 300)
                    + ExternalOffset;
                TextFunctions.DrawJustifiedText(
                    AllGameText.DiceBuilder_NotEnough,
                    5, new Vector2(512, 50) + VisualOffset,
                    Color.White, 1f, GameFont, pointspritebatch, false, true);
                // Holds the summed shortfall of the short slots after the first one. Each later
                // short slot subtracts its own gap, leaving what remains beyond it.
                int MoreShardsToFind = 0;
                // Fixed at 1, so the two shortage lines land at y 80 and 110 under the header at y
                // 50.
                int StartIndex = 1;
                bool FirstShardStringDrawn = false;
                bool SecondShardStringDrawn = false;
                for (int i = 0; i < diceshardinventroy.InventoyValues.Length; i++)
                {
                    if (diceshardinventroy.InventoyValues[i]
                        < RecipeInventory.InventoyValues[i])
                    {
                        if (FirstShardStringDrawn == false)
                        {
                            TextFunctions.DrawJustifiedText(
                                string.Empty + (RecipeInventory.InventoyValues[i]
                                - diceshardinventroy.InventoyValues[i])
                                + AllGameText.DiceBuilder_More
                                + DiceShard.GetSahrdTypeString(RecipeInventory.DiceShardsByType[i].ShardType)+AllGameText.DiceBuilder_Required,
                            3, new Vector2(512, 50 + 30 * (StartIndex)) + VisualOffset,
                            Color.White, 1f, GameFont, pointspritebatch, false, true);
                            FirstShardStringDrawn = true;
                            // After the first line, sums the shortfalls of every later short slot.
                            for (int j = i + 1; j < diceshardinventroy.InventoyValues.Length; j++)
                            {
                                if (diceshardinventroy.InventoyValues[j]
                                    < RecipeInventory.InventoyValues[j])
                                {
                                    MoreShardsToFind +=
                                        RecipeInventory.InventoyValues[j] - diceshardinventroy.InventoyValues[j];
                                }
                            }
                        }

                        else
                            if (SecondShardStringDrawn == false)
                            {
                                // For the second short slot, subtracts its own gap, so
                                // MoreShardsToFind becomes the total still missing in slots after
                                // it. For example, with shortfalls of fire 2, water 3 and health
                                // 1, it is 4 after fire and 1 at water. The water line then has
                                // the And text and 1 appended, and health gets no line of its own.
                                MoreShardsToFind -= (RecipeInventory.InventoyValues[i]
                                    - diceshardinventroy.InventoyValues[i]);
                                // Zero means this was the last short slot, so the line ends at the
                                // Required text.
                                if (MoreShardsToFind == 0)
                                {
                                    TextFunctions.DrawJustifiedText(
                                        string.Empty + (RecipeInventory.InventoyValues[i]
                                        - diceshardinventroy.InventoyValues[i])
                                        + AllGameText.DiceBuilder_More
                                        + DiceShard.GetSahrdTypeString(RecipeInventory.DiceShardsByType[i].ShardType)+
                                        AllGameText.DiceBuilder_Required, 
                                                3, new Vector2(512, 50 + 30 * (StartIndex + 1)) + VisualOffset,
                                        Color.White, 1f, GameFont, pointspritebatch, false, true);
                                }
                                else
                                {
                                    TextFunctions.DrawJustifiedText(
                                        string.Empty + (RecipeInventory.InventoyValues[i]
                                - diceshardinventroy.InventoyValues[i])
                                + AllGameText.DiceBuilder_More
                                + DiceShard.GetSahrdTypeString(RecipeInventory.DiceShardsByType[i].ShardType)+
                                AllGameText.DiceBuilder_Required + " "+AllGameText.DiceBuilder_And+                                 MoreShardsToFind
                            + AllGameText.DiceBuilder_More,
                                        3, new Vector2(512, 50 + 30 * (StartIndex + 1)) + VisualOffset,
                                        Color.White, 1f, GameFont, pointspritebatch, false, true);
                                }
                                SecondShardStringDrawn = true;
                            }
                    }
                    }
                }
            // ExternalOffset is a Vector2 parameter, so this shift only moves the ultra box drawn
            // below.
            ExternalOffset.Y -= 300;
            BackClr = Color.DarkBlue;
            // The ultra box's rim colours are set on every draw, just before use.
            FrontClr = new Color(0.3f, 0.3f, 0.8f);
            Vector2 ULTrALockOffset =
                new Vector2(Lerp_LateralOffsetForDiceSmasher.Offset.X, Lerp_LateralOffsetForDiceSmasher.Offset.Y);
            // Only in the ultra route. A player who has every shard sees neither the box nor the
            // not-enough text.
            if (CanBuildUsingUltraRareShards == true)
            {
                DrawUltraBox(ULTrALockOffset , ExternalOffset, pointspritebatch, SpriteSheet, GameFont);
                
            }
        }
        /// <summary>
        /// Centre of the ultra box, recomputed on each draw.
        /// </summary>
        Vector2 vLocation;
        /// <summary>
        /// Draws the ultra-shard notice. Two white-pixel rectangles are centred on vLocation: the
        /// larger one, 10 wider and 10 taller, in BackClr, with the black 640 by 120 one over it,
        /// leaving a 5-unit rim. Three flashing text lines are centred at x 400 and y 65, 100 and
        /// 135 relative to the offsets. The count shown is UltraRareDiceRequired, the shortfall in
        /// ordinary slots.
        /// </summary>
        public void DrawUltraBox(
            Vector2 Offset, Vector2 ExternalOffset, SpriteBatch pointspritebatch, 
            Texture2D SpriteSheet, SpriteFont GameFont)
        {
            
            string shard = AllGameText.DiceBuilder_Shards;
            // Singular wording only for exactly one shard. Every other count uses the plural text.
            if (UltraRareDiceRequired == 1)
            {
                shard = AllGameText.DiceBuilder_Shard;
            }
            vLocation = Offset + new Vector2(400,100) + ExternalOffset;

              float Diff = 10;
              Draw(pointspritebatch, SpriteSheet, vLocation, new Vector2(640 + Diff, 120 + Diff), 0f, true,
              Game1.WhitePixelRect, 0.4f, BackClr,
              new Vector2(0.5f, 0.5f));
              Draw(pointspritebatch, SpriteSheet, vLocation, new Vector2(640, 120), 0f, true,
              Game1.WhitePixelRect, 0.4f, 
              Color.Black,
              new Vector2(0.5f, 0.5f));
              
            TextFunctions.DrawJustifiedText(
                string.Empty +UltraRareDiceRequired
            + AllGameText.DiceBuilder_Ultra + shard + AllGameText.DiceBuilder_Will,
                4, ExternalOffset+Offset+ new Vector2(400,65),
                CharacterSelect.FastFlashingLessExtreme.GetColour(), 1f, GameFont, pointspritebatch, true, true);
            TextFunctions.DrawJustifiedText(
             
            AllGameText.DiceBuilder_Replace,
            4, ExternalOffset+Offset+new Vector2(400,100),
            CharacterSelect.FastFlashingLessExtreme.GetColour(), 1f, GameFont, pointspritebatch, true, true);
            TextFunctions.DrawJustifiedText(
             AllGameText.DiceBuilder_ConstructNow,
            4, ExternalOffset + Offset + new Vector2(400, 135),
            CharacterSelect.FastFlashingLessExtreme.GetColour(), 1f, GameFont, pointspritebatch, true, true);
        }
    }
}
