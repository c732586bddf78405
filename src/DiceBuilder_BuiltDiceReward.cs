/*
 * Plays the sequence after a die is built, as a state machine stepped by
 * UpdateDiceBuilderRewardScreen once SetUpDiceShardBuilder has run. Shards the recipe does not use
 * slide off the top. Then one spinning shard per needed piece is spawned every 0.1 s onto a ring
 * of slots around DiceRewardLocation, the ring is pulled into the centre, and the die reveal takes
 * over. ScreenTimer is shared by all states, is reset on transitions and also enables the OK
 * button. Pressing OK makes the update return true and slides the reveal, spinning shards, button
 * and heading left through lerpmanager's offset.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;

namespace PrilaTro
{
    class DiceBuilder_BuiltDiceReward
    {
        /// <summary>
        /// This is the drawing offset for the reveal, spinning shards, button and heading, and it
        /// stays at zero until OK is pressed. The frame and the inventory shards are drawn at
        /// Vector2.Zero and do not take this offset.
        /// </summary>
        Lerp_OffsetManager lerpmanager;
        DiceBuilder_AwesomeDiceReveal dicereveal;   
        List<DiceBuilder_SpinningDiceShard> DiceBuilder_spinningShard;
        Lerp_OffsetManager lerpoofsetmanmger;
        DiceBuiltConfirmButton ConfirmButton;

        DiceShard[] diceshardShadowsfrominventory;
        Vector2[] TargetPositions;
        float[] LerpTimers;
        /// <summary>
        /// Holds the counts shown beside each inventory shard; they are set in setup and not
        /// changed afterwards by this class.
        /// </summary>
        int[] PlayerInventoryShardsByCount;


        /// <summary>
        /// Holds the pieces still to be spawned per slot; each spawn in CountingDownIngredients
        /// decrements one.
        /// </summary>
        int[] RecipeInventoryShardsByCount;
        /// <summary>
        /// True for slots whose recipe count is zero; only these slots slide off the top.
        /// </summary>
        bool[] RedundantPieces;

        float ScreenTimer;

        /// <summary>
        /// This is the centre of the radial ring and the position of the revealed die: half the
        /// reference width, 60% of the way down the height.
        /// </summary>
        internal static Vector2 DiceRewardLocation = new Vector2(Game1.ReferenceScreenRes.X * 0.5f, Game1.ReferenceScreenRes.Y * 0.6f);
        /// <summary>
        /// All per-slot arrays hold seven entries, so the inventory must have at most seven shard
        /// types, or the loop indexes past the arrays.
        /// </summary>
        public void SetUpDiceShardBuilder(DiceShardInventory Playerinventory, DiceType dicetypeUnlocked,  Vector2 Offset,DiceShardInventory RecipeInventory,  Player localplayer, DiceRecipe_InventoryCount recipe )
        {
            lerpmanager = new Lerp_OffsetManager();

            // The counts that drive the animation come from this modified recipe, not from
            // RecipeInventory itself.
            NewRecipe = DiceBuilder.ModifyDiceRecipe(RecipeInventory, localplayer);

            ConfirmButton = new DiceBuiltConfirmButton();
            ConfirmButton.SetUpConfirmButton(localplayer);

            diceshardShadowsfrominventory = new DiceShard[7];
            dicereveal = new DiceBuilder_AwesomeDiceReveal(dicetypeUnlocked);


            ScreenTimer = 0;
            ffFrame = Playerinventory.ff_frame;

            ffFrame.vLocation = ffFrame.vLocation + Offset; ffFrame.SetAlpha(true, 1, 1, 0);
            DiceBuilder_spinningShard = new List<DiceBuilder_SpinningDiceShard>();

            TargetPositions = new Vector2[7];
            PlayerInventoryShardsByCount = new int[7];
            RecipeInventoryShardsByCount = new int[7];
            RedundantPieces = new bool[7];
            LerpTimers = new float[7];
            // The total number of pieces across the recipe sets the number of ring slots. For
            // example, 2 fire plus 1 water creates 3 evenly spaced slots, which are filled in
            // spawn order as LerpsAcive goes 0, 1, 2.
            int TotalTransiters = 0;
            for (int i = 0; i < Playerinventory.DiceShardsByType.Length; i++)
            {
                #region If not part of recipe move off to top of screen
                PlayerInventoryShardsByCount[i] = Playerinventory.InventoyValues[i];
                RecipeInventoryShardsByCount[i] = NewRecipe.InventoyValues[i];
                diceshardShadowsfrominventory[i] = Playerinventory.DiceShardsByType[i];
                diceshardShadowsfrominventory[i].vLocation = diceshardShadowsfrominventory[i].vLocation + Offset;
                if (RecipeInventoryShardsByCount[i] > 0)
                {
                    TotalTransiters += RecipeInventoryShardsByCount[i];
                    RedundantPieces[i] = false;
                }
                else
                {
                    RedundantPieces[i] = true;
                    diceshardShadowsfrominventory[i].SetAlpha(true, 0.5f, 1, 0.3f); 

                }
                TargetPositions[i] = diceshardShadowsfrominventory[i].vLocation;
                // Redundant shards aim 800 units straight above where they start.
                TargetPositions[i].Y = TargetPositions[i].Y - 800;
                #endregion
            }

            ReduceNumberTimer = 0;

            radialController = new RadialSpiralController();
            radialController.CreateEvenlySpacedRadialCOntroller(TotalTransiters, DiceRewardLocation, 1.3f, 150);

            animationState = RewardAnimationState.Start;
        }

        enum RewardAnimationState
        {
            Start,
            WaitingToLerpOffRedundant,
            CountingDownIngredients,
            LerpingUsedDiceToCentre,
            DiceBirthScaleIn,
            DiceFinalMoment,
        }
        RewardAnimationState animationState;
        DiceShardInventory NewRecipe;

        RadialSpiralController radialController;
        float ScreenTimer2;

        /// <summary>
        /// This field is reused. While redundant shards slide off, it is the highest slot index
        /// released; it is then reset and becomes the next ring slot to fill.
        /// </summary>
        int LerpsAcive;
        /// <summary>
        /// Set once a tick finds no pieces left; nothing in this class clears it.
        /// </summary>
        bool ReadyToTrasit;

        FF_Frame ffFrame;




        /// <summary>
        /// Only the OK button is sent off screen here.
        /// </summary>
        public void ExitScreen()
        {
            ConfirmButton.LerpOffScreen();
        }

        float ReduceNumberTimer;
        
        /// <summary>
        /// Returns true on the frame the OK button is pressed; the states below keep running
        /// afterwards.
        /// </summary>
        public bool UpdateDiceBuilderRewardScreen(float DeltaTime, Vector2[] MultiTouchTapArray )
        {
            ffFrame.UpdateColours(DeltaTime);
            ScreenTimer += DeltaTime;
            bool BackButtonPressed = ConfirmButton.UpdateBackButton(MultiTouchTapArray,DeltaTime);
            if (BackButtonPressed)
            {
                // Slides everything drawn with lerpmanager's offset 1500 units to the left.
                lerpmanager.SetUpCustomLerp(Vector2.Zero, new Vector2(-1500, 0));
                Game1.PlaySpecificSoundEffect(PrilaTro.SoundEffectType.MenuBtn_MicroConfirm);
            }

            #region Lerp Manager System
            lerpmanager.UpdateLerp(DeltaTime);
            #endregion
            #region Key Animations

            if (animationState == RewardAnimationState.Start)
            {
                if (ScreenTimer > 0.1f)
                {
                    animationState = RewardAnimationState.WaitingToLerpOffRedundant;
                    ScreenTimer = 0;
                }
            }
            #region Lerp Off Redundant peices
            if (animationState == RewardAnimationState.WaitingToLerpOffRedundant)
            {
                // Releases one more slot index every 0.1 s. Release goes by index, not by the
                // count of redundant slots, so slot 0 moves at once. With redundant slots 2 and 5,
                // slot 2 starts about 0.2 s in and slot 5 about 0.5 s in.
                if (ScreenTimer > 0.1f)
                {
                    ScreenTimer = 0;
                    LerpsAcive += 1;
                }

                bool canmove = true;
                for (int i = 0; i < RedundantPieces.Length; i++)
                {
                    if (RedundantPieces[i] == true)
                    {
                        if (i <= LerpsAcive)
                        {
                            MathStuff.LerpVector(DeltaTime * 2.5f, 0.4f, 0.5f, ref LerpTimers[i], TargetPositions[i], ref diceshardShadowsfrominventory[i].vLocation);
                        }
                        // Moving on requires every redundant shard to sit exactly at its target.
                        // With no redundant slots, canmove stays true and the state ends on its
                        // first frame.
                        if (diceshardShadowsfrominventory[i].vLocation != TargetPositions[i])
                        {
                            canmove = false;
                        }
                    }

                }
                if (canmove == true)
                {
                    animationState = RewardAnimationState.CountingDownIngredients;
                    ScreenTimer = 0;
                    LerpsAcive = 0;
                }
            }
            #endregion

            #region Count down needed ingrediants
            else if (animationState == RewardAnimationState.CountingDownIngredients)
            {
                // Each 0.1 s tick spawns at most one piece, taken from the lowest slot with pieces
                // left. For example, fire 2 then water 1 gives ticks of fire, fire, water, then a
                // tick with nothing, which sets ReadyToTrasit.
                if (ScreenTimer > 0.1f)
                {
                    ScreenTimer = 0;
                    bool LerpsStarted = false;
                    for (int i = 0; i < RecipeInventoryShardsByCount.Length; i++)
                    {
                        if (RecipeInventoryShardsByCount[i] > 0)
                        {
                            if (!LerpsStarted)
                            {
                                Game1.PlaySpecificSoundEffect(PrilaTro.SoundEffectType.DicaBuildSound1);
                                LerpsStarted = true;
                                RecipeInventoryShardsByCount[i]--;
                                DiceBuilder_SpinningDiceShard spinningshard = new DiceBuilder_SpinningDiceShard();
                                // The ring slot index stays below TotalTransiters because both
                                // come from the same recipe counts. The spinning shard starts
                                // where its inventory shard sits.
                                spinningshard.CreateSpinningShard(radialController.RadialObjects[LerpsAcive], diceshardShadowsfrominventory[i].ShardType, diceshardShadowsfrominventory[i].scale, diceshardShadowsfrominventory[i].vLocation);
                                DiceBuilder_spinningShard.Add(spinningshard);
                                LerpsAcive++;
                                ScreenTimer2 = 0;

                                if (RecipeInventoryShardsByCount[i] == 0)
                                {
                                    // Fades the inventory shard once its last piece has been
                                    // spawned.
                                    diceshardShadowsfrominventory[i].SetAlpha(false, 0.2f, 1, 0);
                                }
                            }
                        }
                    }
                    if (LerpsStarted == false)
                    {
                        ReadyToTrasit = true;
                    }
                    if (ReadyToTrasit == true)
                    {
                        // ScreenTimer2 restarts on every spawn, so the ring closes only 1.5 s
                        // after the last piece. The check runs on the next 0.1 s tick.
                        if (ScreenTimer2 > 1.5f)
                        {
                            animationState = RewardAnimationState.LerpingUsedDiceToCentre;
                            Game1.PlaySpecificSoundEffect(PrilaTro.SoundEffectType.LerpDiceToCentre);
                            // A radius of 0 pulls every ring slot, and the shards easing toward
                            // them, into DiceRewardLocation.
                            radialController.SetNewRadius(0, 1);
                            ScreenTimer = 0;
                        }
                    }
                }
                ScreenTimer2 += DeltaTime;
                for (int i = 0; i < RedundantPieces.Length; i++)
                {
                    if (RedundantPieces[i] == true)
                    {
                       
                        MathStuff.LerpVector(DeltaTime * 2.5f, 0.4f, 0.5f, ref LerpTimers[i], TargetPositions[i], ref diceshardShadowsfrominventory[i].vLocation);
                        
                    }

                }
            }
            #endregion

            #region LerpingDice
            else if (animationState == RewardAnimationState.LerpingUsedDiceToCentre)
            {
                if (radialController.AreLerpsComplete())
                {
                    animationState = RewardAnimationState.DiceBirthScaleIn;
                    Game1.PlaySpecificSoundEffect(PrilaTro.SoundEffectType.DiceBirth);
                    // After the ring reaches the centre, it settles at radius 15 and speeds up
                    // while the die appears.
                    radialController.SetNewRadius(15, 1);
                    radialController.SetNewSpeed(2, 1);
                    ScreenTimer = 0;
                }
            }
            #endregion
            #region Diuce Scale Aniumation
            else if (animationState == RewardAnimationState.DiceBirthScaleIn)
            {


                // The reveal is updated only in this state; before this, its die keeps the scale
                // set in its constructor.
                dicereveal.UpdateAwesomeDice(DeltaTime);
            }
            #endregion
            foreach (DiceBuilder_SpinningDiceShard spin in DiceBuilder_spinningShard)
            {
                // This runs in every state, so spinning shards never shrink below the reveal die's
                // current scale, and they grow with it during the scale-in.
                spin.diceshard.scale = Math.Max(spin.diceshard.scale, dicereveal.unlockeddice.scale);

            }
            #endregion
            #region Update Objects
            radialController.UpdateRadialController(DeltaTime);
            foreach (DiceBuilder_SpinningDiceShard spin in DiceBuilder_spinningShard)
            {
                spin.UpdateSpinningShard(DeltaTime);

            }
            for (int i = 0; i < diceshardShadowsfrominventory.Length; i++)
            {
                diceshardShadowsfrominventory[i].UpdateDiceShard(DeltaTime);
                // Enables OK once ScreenTimer passes 1.5 s. The slide-off and spawning states
                // reset the timer every 0.1 s, so this happens in the first later state that lets
                // it run that long. A tap can enable the button sooner.
                if (ScreenTimer > 1.5f && ConfirmButton.ButtonActive == false)
                {
                    ConfirmButton.ButtonActive = true;
                }
            }
            #endregion

            return BackButtonPressed;
        }

        #region Render
        public void DrawRewardScreen(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont, Texture2D HUDSheet)
        {
            ffFrame.DrawFF_Frame(pointspritebatch, HUDSheet, 1f, Vector2.Zero);
            for (int i = 0; i < diceshardShadowsfrominventory.Length; i++)
            {
                bool ForceNumberDraw = false;
                // Shards whose target alpha is zero, which are the used-up recipe slots, pass
                // ForceNumberDraw as true.
                if (diceshardShadowsfrominventory[i].fTargetAlpha == 0)
                {
                    ForceNumberDraw = true;
                }
                DiceShardInventory.DrawShardWithText(PlayerInventoryShardsByCount[i], diceshardShadowsfrominventory[i], SpriteSheet, Vector2.Zero, pointspritebatch, GameFont,ForceNumberDraw);
            }
            // The draw order puts the scaler effect under the spinning shards and the revealed die
            // over them.
            if (animationState == RewardAnimationState.DiceBirthScaleIn)
            {
                dicereveal.DrawAwesomeDice(pointspritebatch, SpriteSheet, new Vector2(lerpmanager.Offset.X, lerpmanager.Offset.Y));
            }
            foreach (DiceBuilder_SpinningDiceShard spin in DiceBuilder_spinningShard)
            {
                spin.DrawSpinningDiceShard(SpriteSheet, pointspritebatch, new Vector2(lerpmanager.Offset.X, lerpmanager.Offset.Y));

            }
            if (animationState == RewardAnimationState.DiceBirthScaleIn)
            {
                dicereveal.DrawAwesomeDiceSecondCall(pointspritebatch, SpriteSheet, new Vector2(lerpmanager.Offset.X, lerpmanager.Offset.Y));
            }

            ConfirmButton.DrawBackButton(pointspritebatch, SpriteSheet, GameFont, new Vector2(lerpmanager.Offset.X, lerpmanager.Offset.Y));
            dicereveal.DrawHeading(pointspritebatch,GameFont, new Vector2(lerpmanager.Offset.X, lerpmanager.Offset.Y));

        }
        #endregion
    }
}
