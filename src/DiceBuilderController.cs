/*
 * Supplies the dice-builder and customization screens with four parts: a timed pool of animated
 * scaling dice, a seven-slot shard inventory display with tap selection, a helper that marks a
 * bought dice slot as built, and a customization frame with mode labels. Each display class
 * follows a set-up, then per-frame update, then draw pattern, and the draw calls read state left
 * by the set-up and update calls. DiceShardInventory keeps a static flag that every instance and
 * its static draw helper share, so the order in which inventories are built and switched to the
 * inventory screen decides how all of them lay out text. GivePlayerDice reads static selection
 * indices that callers must fill before use.
 */
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework;
using Ionic.Zlib;
using System.Xml.Linq;
using Ionic.Crc;


namespace PrilaTro
{
    /// <summary>
    /// Keeps a fixed pool of scaling dice and restarts one free member at a time on a timer whose
    /// gap slowly widens.
    /// </summary>
    class DiceScalerController
    {
        
        /// <summary>
        /// Pool of 25 created in SetUpForDiceBuilder; it stays null until then, so the update and
        /// draw methods must not run first.
        /// </summary>
        DiceBuilder_ScalingObject[] scalingDice;
        /// <summary>
        /// Seconds since the last spawn attempt; it is reset to zero on each attempt, so any time
        /// left over past SpawnGap is dropped.
        /// </summary>
        float AnimationTimer;
        int ScaleingDiceSpawned;

        /// <summary>
        /// Seconds between spawn attempts; starts at 0.13 and grows by 0.001 for every dice
        /// restarted.
        /// </summary>
        float SpawnGap;
        public DiceScalerController()
        { 
        
        
        }

        /// <summary>
        /// Fills the pool and restarts the gap at 0.13; calling it again replaces every pool member
        /// and undoes the widened gap.
        /// </summary>
        public void SetUpForDiceBuilder(GameObject unlockeddice)
        {
            scalingDice = new DiceBuilder_ScalingObject[25];
            for (int i = 0; i < scalingDice.Length; i++)
			{
                scalingDice[i] = new DiceBuilder_ScalingObject(unlockeddice);
                // The update treats a member whose fAlpha is zero as free to restart.
                scalingDice[i].SetAlpha(false, 0, 0, 0);
			}
            SpawnGap = 0.13f;
        }

        public void UpdateDiceScalerController(float DeltaTime, GameObject unlockeddice)
        { 
            AnimationTimer += DeltaTime;
            // Only the first member with zero fAlpha is restarted; the Created flag stops later
            // free members in the same pass. If none is free, nothing starts, yet the timer was
            // still reset, so the next try waits a full gap. Example: a gap of 0.13 becomes 0.131
            // after the first restart and 0.14 after ten.
            if (AnimationTimer > SpawnGap)
            {
                float TimeGapMultiplier = 0.001f;
                AnimationTimer = 0;
                DiceBuilder_ScalingObject mnewscalingdice = new DiceBuilder_ScalingObject(unlockeddice);
                bool Created = false;
                for (int i = 0; i < scalingDice.Length; i++)
                {
                    if (scalingDice[i].fAlpha == 0 && !Created)
                    {
                        Created = true;
                        SpawnGap = SpawnGap + TimeGapMultiplier; //Increase spawn gap the more dice that get spawned
                        // The restarted member is handed the new, wider gap.
                        scalingDice[i].SetUpForNewScaleParty(SpawnGap);
                    }
                
                }
            }

            // Every member is updated each frame, idle ones included.
            foreach (DiceBuilder_ScalingObject dscalingdice in scalingDice)
            {
                dscalingdice.UpdateDiceBuilder_ScalingObject(DeltaTime);
            }
        }

        /// <summary>
        /// Draws each pool member in array order; needs SetUpForDiceBuilder to have run.
        /// </summary>
        public void DrawScalerController(SpriteBatch pointspritebatch, Texture2D SpriteSheet, Vector2 Offset)
        { 
            foreach (DiceBuilder_ScalingObject dscalingdice in scalingDice)
            {
                dscalingdice.DrawDiceBuilder_ScalingObject (pointspritebatch, SpriteSheet,Offset);
            }
        }
    }


    /// <summary>
    /// Shows counts of seven shard types in a row, lets the player tap a stocked shard to select
    /// it, and draws a title and labels; counts come from a DiceRecipe_InventoryCount.
    /// </summary>
    class DiceShardInventory
    {
        /// <summary>
        /// Slot i holds the shard type whose enum value is i, as set in the constructor.
        /// </summary>
        public DiceShard[] DiceShardsByType;
        /// <summary>
        /// Static, so it is shared by every inventory and read by the static DrawShardWithText;
        /// every constructor resets it to false, so SetUpForInventoryScreen must run after the last
        /// inventory is built.
        /// </summary>
        private static bool viewingInventoryScreen = false;
        private string InventoryName;
        /// <summary>
        /// Counts parallel to DiceShardsByType by index.
        /// </summary>
        public int[] InventoyValues;
        public FF_Frame ff_frame;
        /// <summary>
        /// Extra upward shift of the title, used only while the inventory screen flag is set.
        /// </summary>
        int titleOffsetY=32;
        public GameObject InventoryNameAlpha;
        public bool DisableDrawEmpty;//Is used in Don't Draw Empty
        /// <summary>
        /// Index of the selected shard, or -1 when none is selected.
        /// </summary>
        public int SelectedForPurchaseIndex;
        /// <summary>
        /// Once SetUpForSmashedDice sets it, nothing in this class clears it or DisableDrawEmpty.
        /// </summary>
        bool DisableShardDraw;
        public DiceShardInventory()
        {
            SelectedForPurchaseIndex = -1;
            InventoryNameAlpha = new GameObject();
            DisableDrawEmpty = false;
            DiceShardsByType = new DiceShard[7];
            InventoryName = string.Empty;
            float LeftExtra = 50;
            ff_frame = new FF_Frame(new Vector2 (100, LeftExtra+57), new Vector2(Game1.ReferenceScreenRes.X - 190,170), 1);
            // Splits the width left after 50 units on each side into eight equal steps, so the
            // seven shards sit at steps one to seven. Example: a reference width of 900 gives 100
            // per step and shards at x 150, 250, up to 750.
            float Distance = (Game1.ReferenceScreenRes.X - (LeftExtra*2)) / (DiceShardsByType.Length + 1);

            for (int i = 0; i < DiceShardsByType.Length; i++)
            {
                DiceShardsByType[i] = new DiceShard();
                DiceShardsByType[i].scale = Game1.PixelScale*0.5f * Game1.ScreenRationReductionMultiplier.Y;
                DiceShardsByType[i].vLocation = new Vector2(LeftExtra + (Distance * (i + 1)), 200);
                // Casting the index takes the first seven DiceShardType values as the shard kinds;
                // the enum's Count value serves as "none" in UpdateInventory.
                DiceShardsByType[i].SetDiceShardType((DiceShardType)i);
            }
            viewingInventoryScreen = false;
            InventoyValues = new int[DiceShardsByType.Length];
        }

        public void SetUpForInventoryScreen()
        {
            // Replaces the frame with a taller one placed higher, for the full inventory screen.
            ff_frame = new FF_Frame(new Vector2(100, 80), new Vector2(Game1.ReferenceScreenRes.X - 190, 190), 1);
            viewingInventoryScreen = true;
        }

        public void SetShardsToRed(int DiceShardsByType_Index)
        {
            DiceShardsByType[DiceShardsByType_Index].SetToRed_NotEnough();
        }

        public void SetShardsToGreen(int DiceSHardsByTypeIndex)
        { 
            DiceShardsByType[DiceSHardsByTypeIndex].SetToGreen_EnoughShards();
        }

        public void SetUpInventoryForPlayer(Player localplayer)
        {
            // The player's own shard counts use the same DiceRecipe_InventoryCount shape as a
            // recipe, so one copy routine serves both.
            SetValuesFromDiceRecipeClass(localplayer.DiceShardInventory);
            InventoryName = AllGameText.DiceBuilder_Inventrory;
        }
        public void SetUpForDiceRecipe(DiceRecipe_InventoryCount dicerecipe)
        {
            SetValuesFromDiceRecipeClass(dicerecipe);
            InventoryName = AllGameText.DiceBuilder_RequiredInventory;
        }
        /// <summary>
        /// Smash results hide every shard image and skip empty slots entirely, leaving text only
        /// for counts above zero.
        /// </summary>
        public void SetUpForSmashedDice(DiceRecipe_InventoryCount dicerecipe)
        {
            SetValuesFromDiceRecipeClass(dicerecipe);
            InventoryName = AllGameText.DiceBuilderSmashResults;
            DisableDrawEmpty = true;
            DisableShardDraw = true;
        }


        /// <summary>
        /// Copies each slot's count by matching its shard type to a recipe field; the Ultra_Rare
        /// slot takes VeryRareShardCount. A slot whose type matches none of the seven branches
        /// keeps its previous count.
        /// </summary>
        void SetValuesFromDiceRecipeClass(DiceRecipe_InventoryCount recipe_PlayerInventory)
        {
            for (int i = 0; i < DiceShardsByType.Length; i++)
            {
                if (DiceShardsByType[i].ShardType == DiceShardType.normal)
                {
                    InventoyValues[i] = recipe_PlayerInventory.NormalShardCount;
                }
                else if (DiceShardsByType[i].ShardType == DiceShardType.rare)
                {
                    InventoyValues[i] = recipe_PlayerInventory.RareShardCount;
                }
                else if (DiceShardsByType[i].ShardType == DiceShardType.Ultra_Rare)
                {
                    InventoyValues[i] = recipe_PlayerInventory.VeryRareShardCount;
                }
                else if (DiceShardsByType[i].ShardType == DiceShardType.fire)
                {
                    InventoyValues[i] = recipe_PlayerInventory.FireShardCount;
                }
                else if (DiceShardsByType[i].ShardType == DiceShardType.water)
                {
                    InventoyValues[i] = recipe_PlayerInventory.WaterShardCount;
                }
                else if (DiceShardsByType[i].ShardType == DiceShardType.Forest)
                {
                    InventoyValues[i] = recipe_PlayerInventory.ForestShardCount;
                }
                else if (DiceShardsByType[i].ShardType == DiceShardType.Health)
                {
                    InventoyValues[i] = recipe_PlayerInventory.HealthShardCount;
                }
            }
        }

        /// <summary>
        /// Advances shard animations without testing taps; the tapped type is discarded.
        /// </summary>
        public void UpdateInventory(float DeltaTime, Vector2[] MultiTouchTapArray, Vector2[] ReleaseTapArray,  Vector2 _Offset)
        {
            DiceShardType Shardtype;
            UpdateInventory(DeltaTime, MultiTouchTapArray, ReleaseTapArray, _Offset, out Shardtype, false);
        }
        /// <summary>
        /// Returns true only when a tap lands on a shard whose count is above zero, and reports
        /// that shard's type; otherwise it reports DiceShardType.Count.
        /// </summary>
        public bool UpdateInventory(float DeltaTime, Vector2[] MultiTouchTapArray, Vector2[] ReleaseTapArray, Vector2 _Offset, out DiceShardType shardtypetapped, bool CheckTaps)
        {
            //check taps of the shards
            bool Ispointinsidediceskard = false;
             shardtypetapped = DiceShardType.Count;
            for (int i = 0; i < DiceShardsByType.Length; i++)
			{
                DiceShardsByType[i].UpdateDiceShard(DeltaTime);

                if (CheckTaps)
                {
                    for (int j = 0; j < MultiTouchTapArray.Length; j++)
                    {
                        // Once a stocked shard has been hit the flag stays true, so the remaining
                        // touch points and shards are not tested in this call; the first stocked
                        // shard hit in slot order wins.
                        if (!Ispointinsidediceskard) //if it was true once,and we looping through multitouch we don't want to assume it is always true
                        {
                            // The hit box is the shard's draw rectangle grown by 15 on each axis,
                            // placed at the shard location plus the offset.
                            Ispointinsidediceskard = MathStuff.CheckPointCollision(true, DiceShardsByType[i].vLocation+_Offset,DiceShardsByType[i].scale, DiceShardsByType[i].DrawRect.Width + 15, DiceShardsByType[i].DrawRect.Height + 15, MultiTouchTapArray[j]);
                            if (Ispointinsidediceskard && InventoyValues[i] > 0)
                            {
                                // Tapping the shard that is already selected clears the selection,
                                // but its type is still reported and true is still returned.
                                if (SelectedForPurchaseIndex == i)
                                {
                                    SelectedForPurchaseIndex = -1;
                                }
                                else
                                {
                                    SelectedForPurchaseIndex = i;

                                }
                                shardtypetapped = DiceShardsByType[i].ShardType;
                            }
                            else if (Ispointinsidediceskard)
                            { //basically except the current diceskardtaped, if a new one is tapped, make sure we clear last selections

                                // A hit on an empty shard does not count: the flag is cleared so
                                // testing goes on, and any selection is removed.
                                Ispointinsidediceskard = false;
                                SelectedForPurchaseIndex = -1;
                            }

                        }
                    
                    }

                
                }
			}

            // Runs on every call, whether or not taps are checked; it overwrites the first release
            // point with a far off-screen position, so the array needs at least one element.
            ReleaseTapArray[0] = new Vector2(-10000, -10000);

           
            InventoryNameAlpha.UpdateColours(DeltaTime);

            return Ispointinsidediceskard;
        }

        /// <summary>
        /// Draws the frame, then the title centred across the screen above the first shard, then
        /// every shard with its labels. The title's y is the first shard's y minus 15 times its
        /// scale, and 32 further up on the inventory screen.
        /// </summary>
        public void DrawInvenmtroy(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont, Vector2 _Offset, Texture2D HUDSheet)
        {
            ff_frame.DrawFF_Frame(pointspritebatch, HUDSheet, 1, _Offset);
            if (viewingInventoryScreen)
            {
                TextFunctions.DrawJustifiedText(InventoryName, 4 * Game1.ScreenRationReductionMultiplier.Y, new Vector2(Game1.ReferenceScreenRes.X * 0.5f, DiceShardsByType[0].vLocation.Y-DiceShardsByType[0].scale*15-titleOffsetY)+_Offset, Color.White, InventoryNameAlpha.fAlpha, GameFont, pointspritebatch, false, true);
           
            }
            else
            {
            TextFunctions.DrawJustifiedText(InventoryName, 4*Game1.ScreenRationReductionMultiplier.Y, new Vector2(Game1.ReferenceScreenRes.X * 0.5f, DiceShardsByType[0].vLocation.Y - DiceShardsByType[0].scale * 15)+_Offset, Color.White, InventoryNameAlpha.fAlpha, GameFont, pointspritebatch, false, true);
            }

            // The selected shard is drawn first in its enlarged view, and the loop below skips its
            // index so it is not drawn twice.
            if (SelectedForPurchaseIndex > -1)
            {
                DrawShardWithText(InventoyValues[SelectedForPurchaseIndex], DiceShardsByType[SelectedForPurchaseIndex], SpriteSheet, _Offset, pointspritebatch, GameFont,false, DisableDrawEmpty, DisableShardDraw, true);
            }

           for (int i = 0; i <DiceShardsByType.Length; i++ )
           {
               if (SelectedForPurchaseIndex != i)
               {
                   DrawShardWithText(InventoyValues[i], DiceShardsByType[i], SpriteSheet, _Offset, pointspritebatch, GameFont, false, DisableDrawEmpty, DisableShardDraw, false);
               }
           }
        }

        /// <summary>
        /// The shorter overloads fill the remaining flags with false: text alpha 1, empty shards
        /// shown, and no enlarged view.
        /// </summary>
        internal static void DrawShardWithText(int InventoryValue, DiceShard diceshardToDraw, Texture2D SpriteSheet, Vector2 _Offset, SpriteBatch pointspritebatch, SpriteFont GameFont)
        {
            DrawShardWithText(InventoryValue, diceshardToDraw, SpriteSheet, _Offset, pointspritebatch, GameFont, false);
        }

        internal static void DrawShardWithText(int InventoryValue, DiceShard diceshardToDraw, Texture2D SpriteSheet, Vector2 _Offset, SpriteBatch pointspritebatch, SpriteFont GameFont,bool OverrideTextAlphaWithfAlpha )
        {
            DrawShardWithText(InventoryValue, diceshardToDraw, SpriteSheet, _Offset, pointspritebatch, GameFont ,OverrideTextAlphaWithfAlpha, false, false, false);
        }
        /// <summary>
        /// Scans every slot and returns the location of the last slot with the type, or
        /// Vector2.Zero if none has it, as for DiceShardType.Count; the location excludes any draw
        /// offset.
        /// </summary>
        public  Vector2 GetLocationForType(DiceShardType Shardtype)
        {
            Vector2 newlocation = Vector2.Zero;
            for (int i = 0; i < DiceShardsByType.Length; i++)
            {
                if (DiceShardsByType[i].ShardType == Shardtype)
                {
                    newlocation = DiceShardsByType[i].vLocation;
                }
            }

            return newlocation;
        }

        internal static void DrawShardWithText(int InventoryValue, DiceShard diceshardToDraw, Texture2D SpriteSheet, Vector2 _Offset, SpriteBatch pointspritebatch, SpriteFont GameFont, bool OverrideTextAlphaWithfAlpha, bool V_DisableDrawEmpty, bool SkipShardDraw, bool OverrideWithSelectedView)
        {
            float TwochracterOffset = 11;
            float ThreeCharacterOffset = 16;

            if (!SkipShardDraw) //when displaying dice smash results, we dont want to see the shards
            {
                // Empty shards pass true as the third argument, while stocked ones pass false.
                if (InventoryValue == 0) //if we are drawing empty, maybe we don't even want to draw the shard
                {
                    if (!V_DisableDrawEmpty)
                    {
                        diceshardToDraw.DrawDiceShard(pointspritebatch, SpriteSheet, true, _Offset);
                    }
                }
                else if (OverrideWithSelectedView) //enlarge shard view
                {
                    // The enlarged view applies only to stocked shards; a selected shard whose
                    // count has since dropped to zero takes the empty branch.
                    diceshardToDraw.DrawDiceShard(pointspritebatch, SpriteSheet, false, _Offset, OverrideWithSelectedView);
                }
                else //normal shard draw
                {

                    diceshardToDraw.DrawDiceShard(pointspritebatch, SpriteSheet, false, _Offset);
                }
            } 
            // Text is fully opaque unless the caller asks it to follow the shard's own fAlpha.
            float TextAlphaToUse =1;
            if (OverrideTextAlphaWithfAlpha)
            {
                TextAlphaToUse = diceshardToDraw.fAlpha;
            }

            // Empty slots with DisableDrawEmpty get no text, while stocked slots still get text
            // when SkipShardDraw hides the image.
            if (InventoryValue == 0 && V_DisableDrawEmpty) //we wont draw the shard, but also wont draw the count text
            {
         
            }
            else if (viewingInventoryScreen)
            {
                TextFunctions.DrawJustifiedText(string.Empty + DiceShard.GetSahrdTypeString(diceshardToDraw.ShardType), 3 * Game1.ScreenRationReductionMultiplier.Y, diceshardToDraw.vLocation + new Vector2(_Offset.X,_Offset.Y) + new Vector2(0, TwochracterOffset * diceshardToDraw.scale * Game1.ScreenRatioUpwardsMultiplier.Y), Game1.SecondaryTextClr, 1 * TextAlphaToUse, GameFont, pointspritebatch, false, true);
                TextFunctions.DrawJustifiedText(": " + InventoryValue, 3 * Game1.ScreenRationReductionMultiplier.Y, diceshardToDraw.vLocation + new Vector2(_Offset.X,_Offset.Y) + new Vector2(0, ThreeCharacterOffset * diceshardToDraw.scale * Game1.ScreenRatioUpwardsMultiplier.Y), Game1.SecondaryTextClr, 1 * TextAlphaToUse, GameFont, pointspritebatch, false, true);

           
            }
            else
            {
                TextFunctions.DrawJustifiedText(string.Empty + DiceShard.GetSahrdTypeString(diceshardToDraw.ShardType), 3 * Game1.ScreenRationReductionMultiplier.Y, diceshardToDraw.vLocation + _Offset + new Vector2(0, TwochracterOffset * diceshardToDraw.scale * Game1.ScreenRatioUpwardsMultiplier.Y), Game1.SecondaryTextClr, 1 * TextAlphaToUse, GameFont, pointspritebatch, false, true);
                TextFunctions.DrawJustifiedText(": " + InventoryValue, 3 * Game1.ScreenRationReductionMultiplier.Y, diceshardToDraw.vLocation + _Offset + new Vector2(0, ThreeCharacterOffset * diceshardToDraw.scale * Game1.ScreenRatioUpwardsMultiplier.Y), Game1.SecondaryTextClr, 1 * TextAlphaToUse, GameFont, pointspritebatch, false, true);
            }
        }
    }


    /// <summary>
    /// Marks the selected dice slot of the chosen hero or pet as built, and can point the Dicopedia
    /// button at that dice.
    /// </summary>
    static class GivePlayerDice
    {
        /// <summary>
        /// Both indices must be set before GivePlayerdice runs; the pet path also uses the hero
        /// index to find the pet's owner.
        /// </summary>
        internal static int SelectedMonserIDForDiceReward;
        internal static int SelectedHeroIDForDiceReward;
        public static void GivePlayerdice(Player localplayer, PrilaTro.DiceOPedia.DicopediaButton DicopediaButton)
        {
            // The all-time counter rises before the branch, on every call.
            Player.Stat_AllTimeDiceBuilt++;
            // The Game1 flag picks the hero or the pet; both paths use
            // DiceShopController.SelectedDiceSlotForPlansPurchase as the slot index.
            if (Game1.HeroSelectedForCustomizationRatherThanMonster)
            {//heroes
                localplayer.heroes[SelectedHeroIDForDiceReward].battledata.sDiceStatus[DiceShopController.SelectedDiceSlotForPlansPurchase].dicestatus = DiceStatus.Unlocked_And_Built;
                // A null button only skips the display update; the dice status has already
                // changed.
                if (DicopediaButton != null)
                {
                    // The button takes the dice type at the same slot index in the backup list,
                    // and the owner's element.
                    DicopediaButton.selecteddicetypeinCustomizationScreen = localplayer.heroes[SelectedHeroIDForDiceReward].battledata.AvalableBackUpDiceTypesList[DiceShopController.SelectedDiceSlotForPlansPurchase];
                    DicopediaButton.elementforselectedDice = localplayer.heroes[SelectedHeroIDForDiceReward].battledata.ElementType;
                }
            }
            else
            {//pets
                
                localplayer.heroes[SelectedHeroIDForDiceReward].PetMonsters[SelectedMonserIDForDiceReward].petmonster.battledata.sDiceStatus[DiceShopController.SelectedDiceSlotForPlansPurchase].dicestatus = DiceStatus.Unlocked_And_Built;
                if (DicopediaButton != null)
                {
                    DicopediaButton.selecteddicetypeinCustomizationScreen = localplayer.heroes[SelectedHeroIDForDiceReward].PetMonsters[SelectedMonserIDForDiceReward].petmonster.battledata.AvalableBackUpDiceTypesList[DiceShopController.SelectedDiceSlotForPlansPurchase];
                    DicopediaButton.elementforselectedDice = localplayer.heroes[SelectedHeroIDForDiceReward].PetMonsters[SelectedMonserIDForDiceReward].petmonster.battledata.ElementType;
                }
            }
        }
    }
    #region DiceFrameDisplay

    /// <summary>
    /// Frame image for character customization, drawn with three option labels for the dice, items
    /// and capture modes.
    /// </summary>
    class DiceFrame_ForCustomization : GameObject
    {
        /// <summary>
        /// Created inactive, and set inactive again by each set-up; this class never draws it.
        /// </summary>
        GameObject MaskForDiceNumbers;
        public DiceFrame_ForCustomization()
            : base()
        {
            DrawtoRectangle = true;
            // The location is the reference resolution, and the origin set below sits near the
            // bottom right of the 512 by 102 source region, tying that corner of the frame to the
            // screen's far corner.
            vLocation = Game1.ReferenceScreenRes;
            scale = 2;
            MaskForDiceNumbers = new GameObject();
            MaskForDiceNumbers.bActive = false;
            MaskForDiceNumbers.DrawtoRectangle = true;
            SetUpDiceFrameForCharacterCustomization();
        }

        internal void SetUpDiceFrameForCharacterCustomization()
        {
        
            MaskForDiceNumbers.bActive = false;
            DrawRect = new Rectangle(0, 272, 512, 102);
            DrawOrigin = new Vector2(512, 100);
        }

        /// <summary>
        /// Player frames keep full colour; any other frame is tinted to 0.6, 0.2, 0.2.
        /// </summary>
        public void SetDiceFrameHUDClr(bool Player, bool SetForMenu)
        {
            if (Player)
            {
                SetAllColours(1, 1, 1);
            }
            else
            {
                SetAllColours(.6f, 0.2f, 0.2f);
            }
        }
        
        /// <summary>
        /// Draws the frame at its location plus the offset, then the three labels at fixed x 228,
        /// 588 and 872 and at y 592 plus Offset.Y; the x positions ignore Offset.X.
        /// </summary>
        public void DrawDiceFrame(SpriteBatch pointspritebatch, Texture2D HUDSheet, Vector2 Offset, SpriteFont gamefont, CustomizationMode customizationmode)
        {
            Draw(pointspritebatch, HUDSheet, vLocation + Offset, new Vector2(scale,scale), 0.0f, true, DrawRect, fAlpha, GetColour());
                float OptionsTextSize = 4;
                float DicecustomizationOptionsOffsetY = 592;
                DicecustomizationOptionsOffsetY += Offset.Y; //just so it doesnt get extra clutter, we push the raw value up
                Color imnaccesbile = new Color(1f, 1f, 1f);
                float UnaccesibleAlpha = 0.8f;
                // In the three label modes, the labels that are not current are greyed to 0.7; in
                // any other mode they stay white. Either way they use alpha 0.8.
                if (customizationmode == CustomizationMode.DiceSelect || customizationmode == CustomizationMode.SelectColour || customizationmode == CustomizationMode.SelectItems)
                {
                    imnaccesbile = new Color(0.7f, 0.7f, 0.7f);
                }

                float DiceCustomizationSelectDX = 228;
                // The current mode's label uses the flashing colour at full alpha; each other
                // label is drawn only while its feature-disabled flag is false.
                if (customizationmode == CustomizationMode.DiceSelect)
                {
                    TextFunctions.DrawJustifiedText(AllGameText.Customization_SelectDice, OptionsTextSize, new Vector2(DiceCustomizationSelectDX, DicecustomizationOptionsOffsetY), CharacterSelect.MidFlashingForSelect.GetColour(), 1, gamefont, pointspritebatch, true, true);
                 }
                else if (!Game1.Feature_Customization_DiceCustomizationDisabled)
                {
                    TextFunctions.DrawJustifiedText(AllGameText.Customization_SelectDice, OptionsTextSize, new Vector2(DiceCustomizationSelectDX, DicecustomizationOptionsOffsetY), imnaccesbile, UnaccesibleAlpha, gamefont, pointspritebatch, true, true);
                }
                float DiceCustomizationSelectItemsDx = 588;
                if (customizationmode == CustomizationMode.SelectItems)
                {
                    TextFunctions.DrawJustifiedText(AllGameText.Customization_SelectItems, OptionsTextSize, new Vector2(DiceCustomizationSelectItemsDx, DicecustomizationOptionsOffsetY), CharacterSelect.MidFlashingForSelect.GetColour(), 1, gamefont, pointspritebatch, true, true);
                }
        else if (!Game1.Feature_Customization_ItemCustomiation_Disabled)
        {
            TextFunctions.DrawJustifiedText(AllGameText.Customization_SelectItems, OptionsTextSize, new Vector2(DiceCustomizationSelectItemsDx, DicecustomizationOptionsOffsetY), imnaccesbile, UnaccesibleAlpha, gamefont, pointspritebatch, true, true);
        }

        float DiceCustomizationSelectColurDx = 872;
                // The third label, highlighted in SelectColour mode, shows the
                // Customization_CaptureDice text.
                if (customizationmode == CustomizationMode.SelectColour)
                {
                
                    TextFunctions.DrawJustifiedText(AllGameText.Customization_CaptureDice, OptionsTextSize, new Vector2(DiceCustomizationSelectColurDx, DicecustomizationOptionsOffsetY), CharacterSelect.MidFlashingForSelect.GetColour(), 1, gamefont, pointspritebatch, true, true);
                }
                else if (!Game1.Feature_Customization_CaptureDiceDisabled)
                {
                    TextFunctions.DrawJustifiedText(AllGameText.Customization_CaptureDice, OptionsTextSize, new Vector2(DiceCustomizationSelectColurDx, DicecustomizationOptionsOffsetY), imnaccesbile, UnaccesibleAlpha, gamefont, pointspritebatch, true, true);
                }
        }
    }
    #endregion
}
