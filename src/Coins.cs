using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace PrilaTro
{
    class Coins : GameObject
    {
        public float AnimationSpeed;
        private float AnimationTimer;
        bool JewelNotCoin = false;
        bool GreenGem_NotPurple = false;
        static float Gravity = 1600;
        private int Frame;
        static bool UseNewOneTouchCollectableSystem = true;//if true, doesnt drag when you put your finger destroying them immediately, they only get moved/destroyed when manually touched to be picked up
        float FullLifeForForceFade = 0;
        public float LifeTimer;
        public int TargetHeight;
        int value;
        bool AttachedToFingerMagnet;
        float LifeTimerOriginalValue;
        public Vector2 Velocity;
        // items most of the time wont be one item, but a mixture of several - coin, item, diceshards, etc - so not making these all items for now. 
        LootType loottype = LootType.Coin;
        private static LootObject NulllootObj_CSharp3 = null;
        bool BlockCollection = false;
        TrophyDice DropTrophyDice = null;
        UncutDice Drop_uncutdice = null;
        BuildingMaterial Drop_buildingmaterial = null;
        DiceShard Drop_diceshard = null;
        
        Item Drop_item = null;
        PhoenixUp_LootItem phoenixup = null;
        internal static Boolean RiskyDiceSpawn = false;//this is true when monster first spawns with risk, and then also risky missed dice spawning. after that, is then turned to false for the other types of spawning with a VF

        public bool StaticCoin;//for when viewing loot screens, not needed to be in the volcano, just stays on screen until youre done viewing
        public Coins(int targetheight)
        {
            DrawtoRectangle = true;
            TargetHeight = targetheight;
            StaticCoin = false;
        }

        Vector2 TargetPositionForCollection;
        bool IsBeingAutoCollected;
        float SinTimerForLerp;
        //called every frame of death loop if a coin/shard/dice drops
        public bool SpawnCoins(Vector2 SourceLocation, Random Rnd, int Coin_Purple_Green, bool SpawnWideSpread)
        {
            bool DropCoin = false;
            // Calls the full overload with no loot object, so the drop is a coin or gem picked by
            // Coin_Purple_Green.
            return DropCoin = SpawnCoins(SourceLocation, Rnd, Coin_Purple_Green, SpawnWideSpread, NulllootObj_CSharp3);
        }
        public bool SpawnCoins(Vector2 SourceLocation, Random Rnd, int Coin_Purple_Green, bool SpawnWideSpread, LootObject lootobject)
        {
            bool DropCoin = false;
            // An active drop is left as it is and false is returned, so the caller can reuse a
            // pool of these objects.
            if (!bActive)
            {
                FullLifeForForceFade = 0;
                IsBeingAutoCollected = false;
                SinTimerForLerp = 0;
                Game1.PlaySpecificSoundEffect(SoundEffectType.CoinBounce); 
                BlockCollection = false;

                // Lifetime in seconds: Next(25, 45) gives 25 to 44, so after the 0.1 scale it is
                // 2.5 to 4.4 seconds.
                LifeTimer = Rnd.Next(25, 45);
                LifeTimer *= 0.1f;

                TargetHeight = 0;//so the first one spawns on the floor if in dice split, so it looks more fulfilling to pick up and uses less screen space
                scale = Game1.PixelScale * 0.5f;
                loottype = LootType.Coin;

                if (lootobject != null)
                {
                    this.loottype = lootobject.loottype;

                    if (loottype == LootType.Item)
                    {
                        Drop_item = new Item(lootobject.ItemID, false);
                        Drop_item.scale = scale;
                        Drop_item.SetDrawOriginToCentre();
                        TargetHeight = 0;
                        // The line above is overwritten here. The resting height is half the
                        // item's drawn height, for example a 16 pixel item at scale 2 gives 16.
                        TargetHeight = (int)((Drop_item.DrawRect.Height) * 0.5f * scale);

                        LifeTimer *= GameBalanceStats.ItemLifeTimeLultiplier;


                        // Every drop is listed as missed when it spawns. Collection moves it to
                        // the collected list, so anything never picked up stays missed.
                        LootDropList.MissedItems.Add(Drop_item);
                        Game1.QuestTracker.questtracker.ItemFound(lootobject.ItemID);
                    }
                    else if (loottype == LootType.DiceShard)
                    {
                        Game1.QuestTracker.questtracker.ShardFound(lootobject.diceShardType);

                        Drop_diceshard = new DiceShard();
                        Drop_diceshard.SetDiceShardType(lootobject.diceShardType);
                        Drop_diceshard.scale = scale;
                        // Shards rest above the floor line by half their height. Items and uncut
                        // dice rest below it.
                        TargetHeight = -(int)((Drop_diceshard.DrawRect.Height) * 0.5f * scale);
                        LifeTimer *= GameBalanceStats.ItemLifeTimeLultiplier;

                        LootDropList.MissedDiceShards.Add(Drop_diceshard);
                    }
                    else if (loottype == LootType.UncutDice)
                    {
                        Drop_uncutdice = new UncutDice();
                        Drop_uncutdice.SetUpUncutDice();
                        // Uncut dice are drawn at a quarter of PixelScale, and their resting
                        // height uses this halved scale.
                        scale *= 0.5f;
                        Drop_uncutdice.scale = scale;
                        TargetHeight = (int)((Drop_uncutdice.DrawRect.Height) * 0.5f * scale);

                        LifeTimer *= GameBalanceStats.ItemLifeTimeLultiplier;

                        LootDropList.MissedUncutDice.Add(Drop_uncutdice);
                    }
                    else if (loottype == LootType.TrophyDice || loottype == LootType.BonusTrophyDice)
                    {
                        DropTrophyDice = new TrophyDice(false, Vector2.Zero, 2);
                        DropTrophyDice.DrawOrigin.Y += 3;
                        LootDropList.MissedTrophyDice.Add(DropTrophyDice);
                        TargetHeight = 0;
                        if (loottype == LootType.BonusTrophyDice)
                        {
                            DropTrophyDice.SetToBonusTrophy();
                        }

                    }
                    else if (loottype == LootType.PhoenixUp)
                    {
                        phoenixup = new PhoenixUp_LootItem();
                        LootDropList.MissedPhoenixUps.Add(phoenixup);
                        TargetHeight = 0;
                    }
                    else if (loottype == LootType.BuildingMaterials)
                    {
                        Drop_buildingmaterial = new BuildingMaterial();
                        LootDropList.MissedBuildingMaterials.Add(Drop_buildingmaterial);
                        TargetHeight = 0;
                }
                }
                else if (Coin_Purple_Green == 0)
                {
                    loottype = LootType.Coin;
                }
                else if (Coin_Purple_Green == 1)
                {
                    loottype = LootType.Purple_Tanzanyte_Gem;
                }
                else if (Coin_Purple_Green == 2)
                {
                    loottype = LootType.Green_Diamond_Gem;
                }


                if (Game1.FeatureEnabled_CoinAutoCollect)
                {
                    // With auto collect on the lifetime is cut to 45 percent and capped at 3, so
                    // 4.4 becomes 1.98 and an item multiplied past 6.67 still stops at 3.
                    LifeTimer *= 0.45f;//gonna half lifetime as well since they movie to collect them asap now
                    LifeTimer = Math.Min(3, LifeTimer);//make at worst lifetime 3
                }

                // This is stored after every multiplier has run, so the half second grace check in
                // UpdateCoinCollection counts from the final lifetime.
                LifeTimerOriginalValue = LifeTimer;

                // Starts fully opaque. The fade below only starts while the target alpha is not
                // already zero, so a second fade is never started.
                this.SetAlpha(false, 0, 1, 1);

                SetAnimationSpeed();

                vLocation = SourceLocation;
                bActive = true;
                DropCoin = true;
                // The start frame is random in 0 to 5 so drops spawned together do not spin in
                // step.
                Frame = Rnd.Next(0, 6);

                float VelX = Rnd.Next(-100, 100);
                if (SpawnWideSpread)
                {
                    VelX = Rnd.Next(-300, 300);
                }
                // Negative Y launches the drop upward. Gravity then pulls it back down to
                // TargetHeight.
                int VelY = -Rnd.Next(600, 1000);

                if (RiskyDiceSpawn)//first coin collect/item spawning when the monster is just spawned into death loop - needs much faster to collect speed so stat taken away is actually worth while picking up
                {
                    VelX = Rnd.Next(600, 700);
                    if (PrilaTro.RiskyDice.RiskyDiceController.SpawnWithVelocityToMonster)
                    {//the startdeathlooomonstermove has a velo put into it its * 60, so need to revert it back when spawning items right away/at risk level with it
                        // Turns the sideways spawn speed back down by the world zoom factor, so a
                        // zoom of 0.5 doubles it to 1200 to 1400.
                        VelX *= 1 / Game1.WorldOriginandScale.Z;
                    }
                    else
                    {//cancel its current setting of no spawn velocity to monster
                        // Without the push toward the monster the risky spawn only keeps a tenth
                        // of its sideways speed, 60 to 70.
                        VelX *= 0.1f;
                    }
                }

                Velocity = new Vector2(VelX, VelY);


                if (Coin_Purple_Green == 1)
                {
                    JewelNotCoin = true;
                    GreenGem_NotPurple = false;
                    Velocity *= 0.6f;
                }
                else if (Coin_Purple_Green == 2)
                {
                    JewelNotCoin = true;
                    GreenGem_NotPurple = true;
                    Velocity *= 0.9f;
                }
                else
                {
                    GreenGem_NotPurple = false;
                    JewelNotCoin = false;
                }

                // Only coins and the two gems pay money, 1, 10 or 25. Every other loot type goes
                // to the loot lists in AddCollectedItemsToPlayer instead.
                value = 1;//probably not going to be using this for lot,loot now?
                if (Coin_Purple_Green == 1)
                {
                    value = 10;
                }
                else if (Coin_Purple_Green == 2)
                {
                    value = 25;
                }

                // This has to come after loottype and the drop object are set, because it copies
                // that object's draw rectangle.
                GetAnimFrameDrawRect();
                AttachedToFingerMagnet = false;


                // Trophy dice get 3.2 times the sideways speed, on top of the risky spawn or gem
                // changes above.
                if (loottype == LootType.TrophyDice || loottype == LootType.BonusTrophyDice)
                {
                    Velocity.X *= 3.2f;
                }
            }
            return DropCoin;
        }


        public void SetUpStaticCoin()
        {
            bActive = true;
            AnimationSpeed = 0.1f;
        }


        void SetAnimationSpeed()
        {
            AnimationSpeed = Game1.Rnd.Next(10, 30);
            AnimationSpeed *= 0.01f;
            
        }

        /// <summary>
        /// Returns the money added this frame, which is zero for non-money loot and for frames with
        /// nothing collected.
        /// </summary>
        public int UpdateCoins(float DeltaTime, bool TapToCollect, Vector2[] MultTouchTouchLocations, Player localplayer)
        {
            
            int returningValueForCoinCollect = 0;
            if (bActive)
            {
                FullLifeForForceFade += DeltaTime;

               

                float velmult = 1f;
                // On these two levels the drop falls and bounces at 30 percent speed.
                if (Game1.ActiveLevel == 403 || Game1.ActiveLevel == 404)//rework the next 3 lines if i do use this
                {
                    velmult = 0.3f;//bounce slower to give player more time to see the loot. will use this to make them go slower anyway for the reason above
                }

                if (Game1.gamestate == GameState.Game)
                {
                    if (loottype == LootType.Coin || loottype == LootType.Purple_Tanzanyte_Gem || loottype == LootType.Green_Diamond_Gem || loottype == LootType.Item || loottype == LootType.TrophyDice || loottype == LootType.UncutDice || loottype== LootType.BonusTrophyDice || loottype == LootType.BuildingMaterials)
                    {
                        scale = 4;//need to expand the coin/ection
                        if(Game1.WorldOriginandScale.Z < 0.3f)
                        {
                            //function like
                            //0.1 to 0.3, scale to 11.5, = 70*(0.3-current value)
                            scale = 4 + (70 * (0.3f - Game1.WorldOriginandScale.Z));//i guess I should vlaue test these at some point but on iphone it works fro mcloseish to normal zoom to zoomed right out.
                                                                                    //probably could scroll the camera down when zoomed back too far to stop too much space showing above

                            scale = Math.Min(20, scale);//max az 20 to stop really havin gto zoom out before they snap back in ot tocollect
                        }
                    }
                }

                // This runs before the movement below, so a drop collected here is already
                // inactive yet still moves and animates for this one frame.
                returningValueForCoinCollect = UpdateCoinCollection(TapToCollect, localplayer, MultTouchTouchLocations, DeltaTime, Game1.Rnd);
         
                if (loottype == LootType.Item && Drop_item != null)
                {
                    Drop_item.UpdateColours(DeltaTime);
                }
                else if (loottype == LootType.DiceShard &&  Drop_diceshard != null)
                {
                    Drop_diceshard.UpdateDiceShard(DeltaTime);
                }
                else if (loottype == LootType.UncutDice && Drop_uncutdice != null)
                {
                    Drop_uncutdice.UpdateUncutDice(DeltaTime);
                }
                else if (loottype == LootType.TrophyDice || loottype == LootType.BonusTrophyDice)
                {
                    // There is no null check here. The trophy branch of SpawnCoins always creates
                    // this object for both trophy types.
                    DropTrophyDice.UpdateTrophyDice();
                }

                UpdateColours(DeltaTime);

                if (!StaticCoin)
                {

                    // While a finger holds the drop, gravity and the lifetime countdown both stop.
                    if (!AttachedToFingerMagnet)
                    {
                        LifeTimer -= DeltaTime;

                        vLocation += Velocity * DeltaTime * velmult;
                        Velocity.Y += Gravity * DeltaTime * velmult;

                        Velocity.X *= .9999f;//slowly reduce x drag so they eventually stop moving

                        // Positive Y is down, so going past TargetHeight means the drop reached
                        // the floor.
                        if (vLocation.Y > TargetHeight)
                        {
                            Velocity.X *= 0.1f;//slow them waaay down along x once they hit the floor. they normally just bounce loads left/right orf a bit when dropped at the bottom;
                            vLocation.Y = TargetHeight;
                            // Each bounce keeps 40 percent of the speed. Below 50 the drop stops,
                            // which ends the bounce sounds.
                            Velocity.Y = -Velocity.Y * 0.4f;
                            if (Math.Abs(Velocity.Y) < 50)
                            {
                                Velocity.Y = 0;
                            }
                            else
                            {
                                Game1.PlaySpecificSoundEffect(SoundEffectType.CoinBounce);
                            }

                        }
                    }
                    float MaxTimeForSpread = 5;
                    if (Game1.FeatureEnabled_CoinAutoCollect)
                    {//as its quicker collecting, they can overlap
                        MaxTimeForSpread = 4;
                    }

                    // The fade begins when the lifetime runs out or the drop is older than the
                    // spread limit, whichever comes first. The spread limit also covers lifetimes
                    // lengthened by the item multiplier.
                    if ((LifeTimer < 0.0f && fTargetAlpha != 0f) || (FullLifeForForceFade > MaxTimeForSpread && fTargetAlpha != 0f) )
                    {
                        this.SetAlpha(true, 0.5f, 0f, 0f);
                    }

                    // When fully faded and auto collect is on, a drop that was never touched is
                    // still collected. Without auto collect it is lost and stays in the missed
                    // list.
                    if (fAlpha == 0f)
                    {
                        bActive = false;
                        if (Game1.FeatureEnabled_CoinAutoCollect)
                        {
                            returningValueForCoinCollect = AddCollectedItemsToPlayer(localplayer);
                        }
                    }
                }

               
                UpdateCoinAnimation(DeltaTime);
            }
            
            return returningValueForCoinCollect;
        }

        public void UpdateCoinAnimation(float DeltaTime)
        {
            AnimationTimer += DeltaTime;

            if (AnimationTimer > AnimationSpeed)
            {
                Frame ++;
                GetAnimFrameDrawRect();
                // Keeps the extra time for the next frame. If more than one whole step built up
                // after a long frame, the timer resets so frames are not skipped in bursts.
                AnimationTimer -= AnimationSpeed;

                if (AnimationTimer > AnimationSpeed)
                {
                    AnimationTimer = 0;
                }
            }
        }

        void GetAnimFrameDrawRect()
        {
            if (loottype == LootType.DiceShard)
            {
                DrawRect = Drop_diceshard.DrawRect;
                SetDrawOriginToCentre();
            }
            else if (loottype == LootType.UncutDice)
            {
                DrawRect = Drop_uncutdice.DrawRect;
                SetDrawOriginToCentre();
                DrawOrigin.Y = DrawRect.Height;
            }
            else if (loottype == LootType.Item && Drop_item != null)
            {
                DrawRect = Drop_item.DrawRect;
                SetDrawOriginToCentre();
                DrawOrigin.Y = DrawRect.Height;
            }
            else if (JewelNotCoin)
            {
                int frame = Frame;
                // Gems have 4 art frames. Frames 4 to 6 hold on the last one until Frame wraps,
                // which gives a pause in the sparkle.
                if (frame > 3)
                {
                    frame = 3;
                }
                if (Frame > 6)
                {
                    Frame = 0;
                }

                if (GreenGem_NotPurple)
                {
                    DrawRect = new Rectangle(322 + (14 * frame), 39, 13, 13);
                    SetDrawOriginToCentre();

                    DrawOrigin.Y = DrawRect.Height;
                }
                else
                {
                    DrawRect = new Rectangle(191 + (12 * frame), 70, 11, 16);
                    SetDrawOriginToCentre();

                    DrawOrigin.Y = DrawRect.Height;//uses the coins centre to do the trigger zone, so when half of coin is off screen, it collects instead of waiting for its centre to get there
                }
            }
            else
            {
                // Coins loop through 6 frames, 0 to 5, which matches the random start frame in
                // SpawnCoins.
                if (Frame > 5)
                {
                    Frame = 0;
                }
                DrawRect = new Rectangle(192 + (10 * Frame), 88, 8, 8);
                SetDrawOriginToCentre();

                DrawOrigin.Y = DrawRect.Height;//uses the coins centre to do the trigger zone, so when half of coin is off screen, it collects instead of waiting for its centre to get there
            }
        }
       
        /// <summary>
        /// This clears bActive itself, so it can be called at most once per spawn through the
        /// update paths that check bActive.
        /// </summary>
        public int AddCollectedItemsToPlayer(Player localplayer)
        {
            int ReturnAddedMoney = 0;
            bActive = false;

            if (loottype == LootType.Item)
            {
                LootDropList.CollectedItems.Add(Drop_item);
                LootDropList.MissedItems.Remove(Drop_item);

            }
            else if (loottype == LootType.DiceShard)
            {
                LootDropList.CollectedDiceShards.Add(Drop_diceshard);
                LootDropList.MissedDiceShards.Remove(Drop_diceshard);
            }
            else if (loottype == LootType.UncutDice)
            {
                LootDropList.CollectedUncutDice.Add(Drop_uncutdice);
                LootDropList.MissedUncutDice.Remove(Drop_uncutdice);
            }
            else if (loottype == LootType.TrophyDice || loottype== LootType.BonusTrophyDice)
            {
                LootDropList.CollectedTrophyDice.Add(DropTrophyDice);
                LootDropList.MissedTrophyDice.Remove(DropTrophyDice);
            }
            else if (loottype == LootType.PhoenixUp)
            {
                LootDropList.CollectedPhoenixUps.Add(phoenixup);
                LootDropList.MissedPhoenixUps.Remove(phoenixup);
            }
            else if (loottype == LootType.BuildingMaterials)
            {
                LootDropList.CollectedBuildingMaterials.Add(Drop_buildingmaterial);
                LootDropList.MissedBuildingMaterials.Remove(Drop_buildingmaterial);
            }
            else
            {
                localplayer.AddOrRemoveCoins(value);
                ReturnAddedMoney = value;
            }
            
            Game1.PlaySpecificSoundEffect(SoundEffectType.MoneySound);
            return ReturnAddedMoney;
        }

       
        public int UpdateCoinCollection(bool TapToCollect, Player localplayer, Vector2[] MultTouchTouchLocations, float DeltaTime, Random Rnd)
        {
            
            int ReturnAddedMoney = 0;
            // With auto collect on, touch is ignored. Collection then only happens when the drop
            // fades out in UpdateCoins.
            if (Game1.FeatureEnabled_CoinAutoCollect)
            {
            }
            else if(TapToCollect)
            {
                bool UseScreenClass = false;//got loads of issues trying to flip this for the ipad screen using the screen classes 'mousetransform'. 
                                            //so testing converting the old screen to vf system to test its worked okay

                if (UseScreenClass)//old version, loops over the multi touch inputs and makes check and add money for collection
                {
                    //first, work out global coordinates of coin. 
                    for (int i = 0; i < MultTouchTouchLocations.Length; i++)
                    {
                        // A touch slot with a negative X is unused.
                        if (MultTouchTouchLocations[i].X >= 0)
                        {
                            // The hit test uses a point half the origin height above the drop's
                            // base, roughly its visual centre, turned into screen coordinates.
                            Vector2 CoinCoordinates = Game1.TranslateLocationToWorldOffsetandScale(vLocation - new Vector2(0, DrawOrigin.Y * scale * 0.5f));
                            float OffsetBetweenCoinandPlayerCentre = Game1.WorldOriginandScale.Z;

                            bool HIT = MathStuff.CheckPointCollision(true, CoinCoordinates, scale * Game1.WorldOriginandScale.Z, DrawRect.Width, DrawRect.Height * 2, MultTouchTouchLocations[i]);
                            if (HIT)
                            {
                                bActive = false;
                                localplayer.AddOrRemoveCoins(value);
                                ReturnAddedMoney = value;
                            }
                        }
                    }
                }
                else
                {
                    bool UseNew5pxTouchArea = true;    
                    float ActingStopTriggerOnDrop = 200;
                    if (UseNewOneTouchCollectableSystem)
                    {
                        // The one touch system grabs drops within 350 screen units of a finger,
                        // against 200 for drag collection.
                        ActingStopTriggerOnDrop = 350;
                    }

                    //coins shouldnt move away froma  finger if its active right after the death loop completes
                    //so to stop this from h appening need to add a delay before you start gettign them if you get them through you dragging to them....
                    if (LifeTimer < LifeTimerOriginalValue - 0.5f && !BlockCollection)
                    {
                        //if they are closer than X  distance to finger on screen, attach to finger
                        // need to convert location onscreen to relative world location

                        Vector2 OffsetCoinLocationToScreenCoord = Game1.TranslateLocationToWorldOffsetandScale(vLocation - new Vector2(0, DrawOrigin.Y * scale * 0.5f));

                        if (!AttachedToFingerMagnet && !IsBeingAutoCollected)
                        {
                            for (int i = 0; i < MultTouchTouchLocations.Length; i++)
                            {
                                if (MultTouchTouchLocations[i].X >= 0)
                                {
                                    float DistanceBetweenCoinandFinger = (OffsetCoinLocationToScreenCoord - MultTouchTouchLocations[i]).Length();
                                    if (DistanceBetweenCoinandFinger < ActingStopTriggerOnDrop)
                                    {
                                        AttachedToFingerMagnet = true;
                                    }
                                }
                            }
                        }
                        //then make it move towards finger, otherwise go 'backwards' in the loop to finish its movement
                        if (AttachedToFingerMagnet)
                        {
                            bool ValidTouchDrag = false;
                            for (int i = 0; i < MultTouchTouchLocations.Length; i++)
                            {
                                if (!ValidTouchDrag && MultTouchTouchLocations[i].X >= 0)
                                {
                                    if (UseNewOneTouchCollectableSystem)
                                    {
                                        // TargetPositionForCollection is overwritten by later
                                        // touches, so the last active touch becomes the target. It
                                        // is converted to world space before the lerp below.
                                        TargetPositionForCollection = MultTouchTouchLocations[i];
                                        IsBeingAutoCollected = true;
                                        // This Velocity is never read while attached, because
                                        // gravity is skipped. It only matters if the drop is later
                                        // released.
                                        Velocity = MultTouchTouchLocations[i] - OffsetCoinLocationToScreenCoord;
                                        TargetPositionForCollection = Game1.TranslateInputToWorldOffsetandScale(TargetPositionForCollection);
                                        

                                    }
                                    else
                                    {
                                       
                                        ValidTouchDrag = true;
                                        if (ValidTouchDrag)//loop should be redone, shouldnt be pulling a single PushButton object's current position to an array of positions for drag......
                                        {
                                            Velocity = (MultTouchTouchLocations[i] - OffsetCoinLocationToScreenCoord);
                                            float Dis = Velocity.Length();
                                            if (Dis > 50)
                                            {
                                                // Far drags move the drop 10 times DeltaTime of the
                                                // gap each frame. Close drags move a fixed share per
                                                // frame, from half up to 90 percent, and under 10
                                                // units the whole gap.
                                                Velocity *= DeltaTime * 10f;
                                            }
                                            else if (Dis > 40)
                                            {
                                                Velocity *= 0.5f;
                                            }
                                            else if (Dis > 30)
                                            {
                                                Velocity *= 0.75f;
                                            }
                                            else if (Dis > 20)
                                            {
                                                Velocity *= 0.8f;
                                            }
                                            else if (Dis > 10)
                                            {
                                                Velocity *= 0.9f;
                                            }

                                            // The step is in screen units, so it is divided by the
                                            // zoom to get world units.
                                            vLocation += Velocity / Game1.WorldOriginandScale.Z;

                                            // The pickup radius is 5 screen units scaled by the
                                            // zoom.
                                            if ((MultTouchTouchLocations[i] - OffsetCoinLocationToScreenCoord).Length() < 5 * Game1.WorldOriginandScale.Z)
                                            {
                                                ReturnAddedMoney = AddCollectedItemsToPlayer(localplayer);
                                            }
                                        }
                                    }
                                }
                            }

                            if (IsBeingAutoCollected)
                            {
                                // Moves by a share of the remaining gap that grows 7 per second,
                                // so after about 0.14 seconds the drop snaps onto the target.
                                // Collection happens within 5 world units.
                                vLocation +=  (TargetPositionForCollection - vLocation) * SinTimerForLerp;
                                SinTimerForLerp += DeltaTime * 7;
                                if (SinTimerForLerp > 1)
                                {
                                    SinTimerForLerp = 1;
                                }

                                float Dis = (vLocation - TargetPositionForCollection).Length();
                                if (Dis < 5)
                                {
                                    ReturnAddedMoney = AddCollectedItemsToPlayer(localplayer);
                                }
                            }
                            else if(!ValidTouchDrag)
                            {
                                AttachedToFingerMagnet = false;
                                // Losing the finger flings the drop with the last drag vector
                                // times 48 to 72, then clamps each axis to plus or minus 500.
                                float rnd = (float)Rnd.Next(800, 1200) * 0.06f;

                                Velocity.X *= rnd;
                                Velocity.Y *= rnd * 0.5f;

                                Velocity.X = MathHelper.Clamp(Velocity.X, -500, 500);
                                //if X vel is clamped lower, then move the Y up more so it doesnt fly into the air
                                if (Math.Abs(Velocity.X) == 500)
                                {
                                    Velocity.X -= Rnd.Next(-90, 90);
                                }

                                Velocity.Y = MathHelper.Clamp(Velocity.Y, -500, 500);
                                if (Math.Abs(Velocity.Y) == 500)
                                {
                                    Velocity.X -= Rnd.Next(-90, 90);
                                }
                            }
                        }
                    }
                }
            }
            return ReturnAddedMoney;
        }



        public void DrawCoins(SpriteBatch pointspritebatch, Texture2D SpriteSheet, bool MenuCoins = false)
        {
            DrawCoins(pointspritebatch, SpriteSheet, MenuCoins, Vector2.Zero);
        }
        public void DrawCoins(SpriteBatch pointspritebatch, Texture2D SpriteSheet, bool MenuCoins, Vector2 Offset)
        {
            if (bActive)
            {
               
                if (MenuCoins)
                {
                    // Menu drops ignore the loot type and always draw the coin or gem frame at the
                    // given offset.
                    base.Draw(pointspritebatch, SpriteSheet, vLocation + Offset, scale, 0, true, DrawRect, fAlpha, GetColour());
                }
                else if (loottype == LootType.DiceShard)
                {
                    Drop_diceshard.WorldDrawAsLootDrop(vLocation, pointspritebatch, SpriteSheet, scale, fAlpha);//need it to draw from bottom centre, not topleftofframe
                }
                else if (loottype == LootType.UncutDice)
                {
                    // These draw at the base position minus the scaled origin, because the origin
                    // is the bottom centre and these methods draw from the top left.
                    Drop_uncutdice.WorldDrawAsLootDrop(vLocation - DrawOrigin * scale, pointspritebatch, SpriteSheet, scale, fAlpha, false);//need it to draw from bottom centre, not topleftofframe
                }
                else if (loottype == LootType.Item)
                {
                    Drop_item.WorldDrawAsLootDrop(vLocation - DrawOrigin * scale, pointspritebatch, SpriteSheet, scale, fAlpha);
                }
                else if (loottype == LootType.TrophyDice || loottype == LootType.BonusTrophyDice)
                {
                    DropTrophyDice.WorldDrawAsLoot(vLocation - DrawOrigin * scale, pointspritebatch, SpriteSheet, scale, fAlpha);
                }
                else if (loottype == LootType.PhoenixUp)
                {
                    phoenixup.WorldOffsetDraw(pointspritebatch, SpriteSheet, vLocation - DrawOrigin * scale, 4, 0, true,phoenixup.DrawRect, fAlpha, Color.White);
                }
                else if (loottype == LootType.BuildingMaterials)
                {
                    Drop_buildingmaterial.WorldOffsetDraw(pointspritebatch, SpriteSheet, vLocation - DrawOrigin * scale, 4, 0, true, Drop_buildingmaterial.DrawRect, fAlpha, Color.White);
                }
                else
                {
                    base.WorldOffsetDraw(pointspritebatch, SpriteSheet);
                }
            }
        }
    }

    /// <summary>
    /// A fixed list of named colours picked by index. The order is the index, so adding or moving
    /// entries changes which colour an index gives.
    /// </summary>
    static class ColourConverter
    {
        static Microsoft.Xna.Framework.Graphics.Color[] ColorConverterArray;

        /// <summary>
        /// Must run before GetColourToVector3FromIndex, which fails on the null array otherwise.
        /// </summary>
        public static void SetUpColourArray()
        {
            ColorConverterArray = new Color[]{
                Color.Black,
Color.White,
Color.AliceBlue,
Color.AntiqueWhite,
Color.Aqua,
Color.Aquamarine,
Color.Azure,
Color.Beige,
Color.Bisque,
Color.BlanchedAlmond,
Color.Blue,
Color.BlueViolet,
Color.Brown,
Color.BurlyWood,
Color.CadetBlue,
Color.Chartreuse,
Color.Chocolate,
Color.Coral,
Color.CornflowerBlue,
Color.Cornsilk,
Color.Crimson,
Color.Cyan,
Color.DarkBlue,
Color.DarkCyan,
Color.DarkGoldenrod,
Color.DarkGray,
Color.DarkGreen,
Color.DarkKhaki,
Color.DarkMagenta,
Color.DarkOliveGreen,
Color.DarkOrange,
Color.DarkOrchid,
Color.DarkRed,
Color.DarkSalmon,
Color.DarkSeaGreen,
Color.DarkSlateBlue,
Color.DarkSlateGray,
Color.DarkTurquoise,
Color.DarkViolet,
Color.DeepPink,
Color.DeepSkyBlue,
Color.DimGray,
Color.DodgerBlue,
Color.Firebrick,
Color.FloralWhite,
Color.ForestGreen,
Color.Fuchsia,
Color.Gainsboro,
Color.GhostWhite,
Color.Gold,
Color.Goldenrod,
Color.Gray,
Color.Green,
Color.GreenYellow,
Color.Honeydew,
Color.HotPink,
Color.IndianRed,
Color.Indigo,
Color.Ivory,
Color.Khaki,
Color.Lavender,
Color.LavenderBlush,
Color.LawnGreen,
Color.LemonChiffon,
Color.LightBlue,
Color.LightCoral,
Color.LightCyan,
Color.LightGoldenrodYellow,
Color.LightGray,
Color.LightGreen,
Color.LightPink,
Color.LightSalmon,
Color.LightSeaGreen,
Color.LightSkyBlue,
Color.LightSlateGray,
Color.LightSteelBlue,
Color.LightYellow,
Color.Lime,
Color.LimeGreen,
Color.Linen,
Color.Magenta,
Color.Maroon,
Color.MediumAquamarine,
Color.MediumBlue,
Color.MediumOrchid,
Color.MediumPurple,
Color.MediumSeaGreen,
Color.MediumSlateBlue,
Color.MediumSpringGreen,
Color.MediumTurquoise,
Color.MediumVioletRed,
Color.MidnightBlue,
Color.MintCream,
Color.MistyRose,
Color.Moccasin,
Color.NavajoWhite,
Color.Navy,
Color.OldLace,
Color.Olive,
Color.OliveDrab,
Color.Orange,
Color.OrangeRed,
Color.Orchid,
Color.PaleGoldenrod,
Color.PaleGreen,
Color.PaleTurquoise,
Color.PaleVioletRed,
Color.PapayaWhip,
Color.PeachPuff,
Color.Peru,
Color.Pink,
Color.Plum,
Color.PowderBlue,
Color.Purple,
Color.Red,
Color.RosyBrown,
Color.RoyalBlue,
Color.SaddleBrown,
Color.Salmon,
Color.SandyBrown,
Color.SeaGreen,
Color.SeaShell,
    Color.Sienna,
Color.Silver,
Color.SkyBlue,
    Color.SlateBlue,
Color.SlateGray,
Color.Snow,
Color.SpringGreen,
Color.SteelBlue,
Color.Tan,
Color.Teal,
Color.Thistle,
Color.Tomato,
Color.Transparent,
Color.Turquoise,
Color.Violet,
Color.Wheat,
Color.WhiteSmoke,
Color.Yellow,
Color.YellowGreen
            };

        }


        /// <summary>
        /// The index must be within the array or the lookup throws. Each channel is divided by 255,
        /// so for example 128 gives about 0.502.
        /// </summary>
        public static void GetColourToVector3FromIndex(int ClrIndex, out Vector3 Vclr)
        {
            Color clr = ColorConverterArray[ClrIndex];
            Vclr = new Vector3((float)clr.R / 255, (float)clr.G / 255, (float)clr.B / 255);
        }

    }






}
