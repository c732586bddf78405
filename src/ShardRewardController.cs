/*
 * Runs the reward sequence for smashed uncut dice. The shards won burst out around a point, then a
 * shard inventory panel slides in from above. Each shard then flies to its type's slot, and the
 * counts move into the panel one type at a time. SetUpShardRewards must run first, because it
 * builds the shard, lerp and count arrays that UpdateShardRewards and DrawRewardShards index in
 * parallel. UpdateShardRewards advances a three-state machine each frame and returns true on the
 * single frame when the shard glows are faded.
 */
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PrilaTro
{
    class ShardRewardController
    {
        /// <summary>
        /// Phases in the order they run; the update only ever moves forward through them.
        /// </summary>
        enum ScreenStateForRewardShards
        {
            Explode,
            InventorySpawn,
            ShardCycle,
        }

        /// <summary>
        /// Ensures the glows are faded, and true is returned, only once per setup.
        /// </summary>
        bool RaysNotFaded;
        DiceShard[] shardsUnlocked;
        DiceShardType[] shardsbytype;
        RadialSpiralController radialcontoler;
        LerpHandler_Float lerper;
        float ScreenTimer;
        /// <summary>
        /// Paces the shard cycle; a negative value adds extra wait before the next step.
        /// </summary>
        float ElementTimer;

        DiceShardInventory shardinventory;

        ScreenStateForRewardShards ScreenState;

        Lerp_OffsetManager[] lerpoffsets;
        bool[] LerpsActive;

        /// <summary>
        /// Starts with one count per shard and is emptied type by type into
        /// ShardsTransferedToInventory during the shard cycle.
        /// </summary>
        public DiceRecipe_InventoryCount ShardsWon;
        DiceRecipe_InventoryCount ShardsTransferedToInventory;

        Lerp_OffsetManager inventorylerp;

        public ShardRewardController()
        {
           
        }

        //Create a Reward OF Dice Shards
        public void SetUpShardRewards(Vector2 EffectOrigin)
        {
            RaysNotFaded = true;

            inventorylerp = new Lerp_OffsetManager();

            ScreenState = ScreenStateForRewardShards.Explode;
            ScreenTimer = 0;

            //Create an uncut dice base rewards
            shardsbytype = GameBalancing_UncutDiceShatter.GetDiceShardsFromSmash_V2(DiceMachineClass.NumberOfDiceToSmash, false);

            shardsUnlocked = new DiceShard[shardsbytype.Length];
            for (int i = 0; i < shardsbytype.Length; i++)
            {
                shardsUnlocked[i] = new DiceShard();
                shardsUnlocked[i].SetDiceShardType(shardsbytype[i]);

                // Created on each pass of the loop, so the controller used after setup is the one
                // from the last pass. It spaces shardsUnlocked.Length radial objects evenly around
                // EffectOrigin, indexed like shardsUnlocked, with speed 0 and a new radius of 150.
                radialcontoler = new RadialSpiralController();
                radialcontoler.CreateEvenlySpacedRadialCOntroller(shardsUnlocked.Length, EffectOrigin, 1f,1f);

                radialcontoler.SetNewSpeed(0, 0);

                //CreateAShard at Radial Location
                //CreateadditionalController
                lerper = new LerpHandler_Float() ;
                lerper.SetLerp(true,150,1,1);

                //Set Lerper to suck
                radialcontoler.SetNewRadius(150, .1f);

                // Half the pixel scale, reduced by the vertical screen ratio so shard size follows
                // the screen height.
                shardsUnlocked[i].scale = (Game1.PixelScale * .5f) * Game1.ScreenRationReductionMultiplier.Y;
            }

            ShardsWon = new DiceRecipe_InventoryCount();
            for (int i = 0; i < shardsbytype.Length; i++)
            {
                // Example: types Normal, Normal, Fire give NormalShardCount 2 and FireShardCount
                // 1.
                ShardsWon.AddByDiceShardType(shardsbytype[i], 1);
            }
            ShardsTransferedToInventory = new DiceRecipe_InventoryCount();


            LerpsActive = new bool[shardsbytype.Length];
            lerpoffsets = new Lerp_OffsetManager[shardsbytype.Length];
            // One flight lerp and one flag per shard, all idle until the shard cycle launches
            // them.
            for (int i = 0; i < lerpoffsets.Length; i++)
            {
                lerpoffsets[i] = new Lerp_OffsetManager();
                LerpsActive[i] = false;
            }
        }

        public bool UpdateShardRewards(float DeltaTime)
        {
            bool StopRays = false;

            ScreenTimer += DeltaTime;

            for (int i = 0; i < shardsbytype.Length; i++)
            {
                shardsUnlocked[i].UpdateDiceShard(DeltaTime);
            }

            // States are tested with separate ifs in this order, so a state entered during this
            // frame also runs its own block in the same frame.
            if (ScreenState == ScreenStateForRewardShards.Explode)
            {
                radialcontoler.UpdateRadialController(DeltaTime);

                //Get Updated Locations From Radial Controller Above
                for (int i = 0; i < shardsbytype.Length; i++)
                {
                    shardsUnlocked[i].vLocation = radialcontoler.RadialObjects[i].vLocation;
                }

                // After 1.2 s of burst, the panel is built from the still-empty transferred counts
                // and starts sliding from 768 units above its place to zero offset.
                if (ScreenTimer > 1.2f)
                {
                    ScreenState = ScreenStateForRewardShards.InventorySpawn;


                    shardinventory = new DiceShardInventory();
                    shardinventory.SetUpForSmashedDice(ShardsTransferedToInventory);

                    inventorylerp.SetUpCustomLerp(new Vector2(0, -768), Vector2.Zero);
                }
            }

            if (ScreenState == ScreenStateForRewardShards.InventorySpawn)
            {
                inventorylerp.UpdateLerp(DeltaTime);
                if (inventorylerp.IsLerpComplete())
                {
                    ScreenState = ScreenStateForRewardShards.ShardCycle;
                }
            }

            if (ScreenState == ScreenStateForRewardShards.ShardCycle)
            {
                //Whiel Screen state is shard screen
                ElementTimer += DeltaTime;
                // Each step needs ElementTimer to pass 0.2 s.
                if (ElementTimer > .2f)
                {
                    ElementTimer = 0;

                    bool MoveHasBeenMadeOnThisCyCle = false;
                    //Start Lerping Them to equivalent Inventory Icons

                    for (int i = 0; i < LerpsActive.Length; i++)
                    {
                        // Launches at most one shard per step, the lowest index not yet launched,
                        // so shards leave in array order about 0.2 s apart.
                        if (LerpsActive[i] == false && MoveHasBeenMadeOnThisCyCle == false)
                        {
                            LerpsActive[i] = true;
                            MoveHasBeenMadeOnThisCyCle = true;

                            lerpoffsets[i].SetUpCustomLerp(shardsUnlocked[i].vLocation, shardinventory.GetLocationForType(shardsUnlocked[i].ShardType));
                        }


                    }
                    // Reached on the first step after every shard has been launched.
                    if (MoveHasBeenMadeOnThisCyCle == false)
                    {
                        //Remove from Shards Won, add to transfered to dictionary
                        if (RaysNotFaded == true)
                        {
                            RaysNotFaded = false;
                            StopRays = true;
                            //Remove rays
                            for (int i = 0; i < shardsbytype.Length; i++)
                            {
                                shardsUnlocked[i].FadeGlow();
                            }
                        }


                        // Starting from -0.2 makes the next step wait about 0.4 s.
                        ElementTimer = -.2f;
                        //Load to Shard Inventory Here
                        bool HasFoundAType = false;
                        // One type is moved per step, in the fixed order Normal, Rare, Fire,
                        // Forest, Water, Health, VeryRare. The count is assigned rather than
                        // added, and each type is moved once because its won count is zeroed.
                        // Example: with Normal 2 and Fire 1, one step moves the 2 Normal, the next
                        // moves the 1 Fire, and the third finds nothing.
                        if (ShardsWon.NormalShardCount > 0)
                        {
                            HasFoundAType = true;
                            ShardsTransferedToInventory.NormalShardCount = ShardsWon.NormalShardCount;
                            ShardsWon.NormalShardCount = 0;
                        }
                        else if (ShardsWon.RareShardCount > 0)
                        {
                            ShardsTransferedToInventory.RareShardCount = ShardsWon.RareShardCount;
                            ShardsWon.RareShardCount = 0;

                            HasFoundAType = true;
                        }
                        else if (ShardsWon.FireShardCount > 0)
                        {
                            ShardsTransferedToInventory.FireShardCount = ShardsWon.FireShardCount;
                            ShardsWon.FireShardCount = 0;

                            HasFoundAType = true;
                        }
                        else if (ShardsWon.ForestShardCount > 0)
                        {
                            ShardsTransferedToInventory.ForestShardCount = ShardsWon.ForestShardCount;
                            ShardsWon.ForestShardCount = 0;

                            HasFoundAType = true;
                        }
                        else if (ShardsWon.WaterShardCount > 0)
                        {
                            ShardsTransferedToInventory.WaterShardCount = ShardsWon.WaterShardCount;
                            ShardsWon.WaterShardCount = 0;

                            HasFoundAType = true;
                        }
                        else if (ShardsWon.HealthShardCount > 0)
                        {
                            ShardsTransferedToInventory.HealthShardCount = ShardsWon.HealthShardCount;
                            ShardsWon.HealthShardCount = 0;

                            HasFoundAType = true;
                        }
                        else if (ShardsWon.VeryRareShardCount > 0)
                        {
                            ShardsTransferedToInventory.VeryRareShardCount = ShardsWon.VeryRareShardCount;
                            ShardsWon.VeryRareShardCount = 0;

                            HasFoundAType = true;
                        }

                        if (HasFoundAType == false)
                        {
                            //Already found all shards
                            ElementTimer = -1000;
                        }

                        // Rebuilt after every step so the panel shows the counts moved so far.
                        shardinventory.SetUpForSmashedDice(ShardsTransferedToInventory);


                    }


                }


                for (int i = 0; i < shardsbytype.Length; i++)
                {
                    if (LerpsActive[i] == true)
                    {
                        // Each launched shard takes its position from its own lerp every frame,
                        // replacing the radial position it last had.
                        lerpoffsets[i].UpdateLerp(DeltaTime);
                        shardsUnlocked[i].vLocation = new Vector2(lerpoffsets[i].Offset.X, lerpoffsets[i].Offset.Y);
                    }
                }


            }

            return StopRays;
        }

        //Draw Reward Shards
        public void DrawRewardShards(SpriteBatch pointspritebatch, Microsoft.Xna.Framework.Graphics.Texture2D SpriteSheet, Microsoft.Xna.Framework.Graphics.SpriteFont GameFont, Microsoft.Xna.Framework.Graphics.Texture2D HUDSheet, float verticalscrolloffValue)
        {
            //Draw Inventory?
            if (ScreenState == ScreenStateForRewardShards.InventorySpawn || ScreenState == ScreenStateForRewardShards.ShardCycle)
            {
                // Drawn only from InventorySpawn on, once the panel exists, at its slide offset
                // plus the vertical scroll, and before the shards.
                shardinventory.DrawInvenmtroy(pointspritebatch, SpriteSheet, GameFont, new Vector2(inventorylerp.Offset.X, inventorylerp.Offset.Y + verticalscrolloffValue), HUDSheet);

            }


            //Draw AARAY OF DICE SHARDS
            for (int i = 0; i < shardsbytype.Length; i++)
            {
                // Shards are drawn in every state, shifted by the same vertical scroll.
                shardsUnlocked[i].DrawDiceShard(pointspritebatch, SpriteSheet, false, new Vector2(0, verticalscrolloffValue));
            }
        }


    }
}
