/*
 * Represents one stamp cell of a two-row reward grid. Each cell is placed on screen, detects taps
 * on itself and draws the reward icon its Index maps to. GetLootTypeForThisIndex gives both the
 * icon and the text from GetDescriptionForReward, so a cell's picture and description come from
 * one table. The reward icons are static objects created on the first constructor call and shared
 * by every cell. The cell with Index 0 advances their animations during update, and each draw
 * resets their scale and alpha before use.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;


namespace PrilaTro.ShopInterirors.CinemaUI.StampSheet
{
    class StampEntry : GameObject
    {

        /// <summary>
        /// Shared offset subtracted from every cell's position so the grid centres on TopMiddlePos.
        /// It is computed once, while still zero, from the scale of the first cell constructed.
        /// </summary>
        static Vector2 Center;

        /// <summary>
        /// True when enough stamps are collected to redeem this cell. It selects the sprite frame
        /// and whether the cell draws at full or faded alpha.
        /// </summary>
        bool CanBuy;

        /// <summary>
        /// Shared reward icon, created lazily by the first constructor call and reused by every
        /// cell, as are the coin, material, shard and dice icons below.
        /// </summary>
        static PhoenixUp_LootItem phoenix;

        static Coins coin;
        static BuildingMaterial buildingmaterials;
        static DiceShard shard;
        static UncutDice uncutdice;
        
        /// <summary>
        /// Unlike the icons above, these two are replaced by every constructor call, so they carry
        /// the ScaleMult of the most recently built cell.
        /// </summary>
        static DNALoot DNAloot;
        static DNALoot Itemloot;

        /// <summary>
        /// Cached at construction from Index so drawing does not rerun the reward table each frame.
        /// </summary>
        LootType loottype;

        /// <summary>
        /// Position in the reward table; this cell needs Index + 1 collected stamps to be
        /// redeemable.
        /// </summary>
        public int Index;

        float ScaleMult;

        /// <summary>
        /// XPos and Ypos are the grid column and row. An _index of -1 means the index is derived
        /// from the grid, and _ScaleMult scales the sprite, the icons and the layout spacing.
        /// </summary>
        public StampEntry(int XPos, int Ypos, int TotalColumns, int TotalRows, bool _CanBuy,int _index = -1, float _ScaleMult = 1)
        {
            ScaleMult = _ScaleMult;

            CanBuy = _CanBuy;

            // Base 9 by 9 source frame of the stamp sprite; buyable cells use the neighbouring
            // frame 10 pixels to the right.
            DrawRect = new Rectangle(781, 848, 9, 9);

            if (CanBuy)
            {
                DrawRect.X += 10;
                CanBuy = true;
            }
            

            SetDrawOriginToCentre();

            scale = 10 * ScaleMult;

            // Grid position in pixels is column × scale × width and row × height × scale ×
            // vertical screen ratio. For example, column 3, row 1 at ScaleMult 1 gives X = 3 × 10
            // × 9 = 270 and Y = 90 times that ratio.
            vLocation = new Vector2(XPos * scale * DrawRect.Width, Ypos * DrawRect.Height * scale * Game1.ScreenRatioUpwardsMultiplier.Y);

            // Row-major index: column 3 on row 1 of a 10-column grid gives 3 + 1 × 10 = 13.
            if (_index == -1)
            {
                Index = XPos + (Ypos * TotalColumns);
            }
            else
            {
                Index = _index;
            }


            // Must follow the Index assignment, because the loot type is looked up from Index.
            SetUpSecondaryObject();

            // With ScaleMult 1, scale is 10, so Center.X = 10 × 9 × 5 − 10 × 9 × 0.5 = 405 and
            // Center.Y stays zero. Because this runs only while Center is zero, cells built later
            // with another ScaleMult keep the first value.
            if (Center == Vector2.Zero)
            {
                Center.X = scale * 9f * 5f;
                Center.X -= scale * 9f * 0.5f;
            }

            // Each shared icon is built only by the first constructor call that finds it null.
            if (coin == null)
            {
                coin = new Coins(0);
                coin.SetUpStaticCoin();
            }

            if (buildingmaterials == null)
            {
                buildingmaterials = new BuildingMaterial();
            }

            if (shard == null)
            {
                shard = new DiceShard();
                shard.SetDiceShardType(DiceShardType.normal);
            }

            if (uncutdice == null)
            {
                uncutdice = new UncutDice();
                uncutdice.SetUpUncutDice();
            }

            if (phoenix == null)
            {
                phoenix = new PhoenixUp_LootItem();
                phoenix.SetDrawOriginToCentre();
            }

            DNAloot = new DNALoot(50 * ScaleMult,false);
            Itemloot = new DNALoot(50 * ScaleMult,true);

        }

        /// <summary>
        /// Only the loot type is kept; the award count and shard type outputs are discarded here.
        /// </summary>
        void SetUpSecondaryObject()
        {
            int dummyint;
            DiceShardType dummyshardtype;

            loottype = GetLootTypeForThisIndex(Index, out dummyint, out dummyshardtype);

        }

        /// <summary>
        /// Returns true when a valid tap lands inside this cell. A matching tap is consumed in
        /// MultiTouchTapArray, which the caller shares across all cells in the same frame.
        /// </summary>
        public bool UpdateStampEntry(float DeltaTime, Vector2[] MultiTouchTapArray, Vector2 TopMiddlePos)
        {
            bool ReturnValue = false;

            UpdateColours(DeltaTime);

            if (Index == 0)//We run it just once, optimisation number one
            {

                // Shared icons are animated here so they advance once per frame, not once per
                // cell; this depends on the Index 0 cell being updated every frame.
                coin.UpdateCoinAnimation(DeltaTime);
                coin.SetDrawOriginToCentre();

                // Applied after centring, so the half-unit shift is relative to the centred
                // origin.
                coin.DrawOrigin.Y += 0.5f;
                coin.DrawOrigin.X += 0.5f;

                shard.UpdateDiceShard(DeltaTime);
                uncutdice.UpdateUncutDice(DeltaTime);
                DNAloot.UpdateDNALoot(DeltaTime);
                Itemloot.UpdateDNALoot(DeltaTime);
            }

            // Same screen position DrawStampEntry uses without the override: grid position, minus
            // the shared Center, plus the sheet's top-middle anchor.
            Vector2 TrueDrawLocation = vLocation - Center + TopMiddlePos;


            for (int i = 0; i < MultiTouchTapArray.Length; i++)
            {
                // Slots with negative X hold no tap or a tap already consumed, and are skipped.
                if (MultiTouchTapArray[i].X >= 0)
                {
                    // Once this cell is hit, the remaining taps are left untouched for other
                    // cells.
                    if (!ReturnValue)
                    {
                        ReturnValue = MathStuff.CheckPointCollision(true, TrueDrawLocation, scale, DrawRect.Width, DrawRect.Height, MultiTouchTapArray[i]);

                        if (ReturnValue)
                        {
                            // Moving the tap far off screen marks it consumed, so no later cell in
                            // this frame also claims it.
                            MultiTouchTapArray[i] = new Vector2(-10000, -10000);
                        }

                    }
                }
            }



            return ReturnValue;
        }

        /// <summary>
        /// OverrideGridPositionDraw draws the cell at TopMiddlePos itself instead of its grid slot.
        /// DrawButtonBG set to false draws only the reward icon.
        /// </summary>
        public void DrawStampEntry(Vector2 TopMiddlePos, SpriteBatch pointspritebatchtoplayer, Texture2D SpriteSheet, Texture2D HUDSheet, bool OverrideGridPositionDraw = false, bool DrawButtonBG = true)
        {

            // The icons are shared statics, so each draw first sets their scale from this cell's
            // ScaleMult.
            coin.scale = 5f * ScaleMult;

            buildingmaterials.scale = 3.5f * ScaleMult;

            shard.scale = 5f * ScaleMult;

            uncutdice.scale = 1.7f * ScaleMult;

            Vector2 TrueDrawLocation = vLocation - Center + TopMiddlePos;

            if (OverrideGridPositionDraw)
            {
                TrueDrawLocation = TopMiddlePos;
            }

            if (DrawButtonBG)
            {
                Draw(pointspritebatchtoplayer, SpriteSheet, TrueDrawLocation, scale, 0, true);
            }

            float Alphaval = 1f;

            // Cells not yet redeemable are drawn at 40 % opacity.
            if (!CanBuy)
            {
                Alphaval = 0.4f;
            }

            // A loot type with no case here draws no icon.
            switch (loottype)
            {
                case LootType.Coin:

                    coin.fAlpha = Alphaval;
                    coin.DrawCoins(pointspritebatchtoplayer, SpriteSheet, true, TrueDrawLocation);


                    break;

                case LootType.BuildingMaterials:

                    buildingmaterials.fAlpha = Alphaval;
                    buildingmaterials.DrawBuildingMaterial(pointspritebatchtoplayer, SpriteSheet, TrueDrawLocation);

                    break;

                case LootType.DiceShard:

                    shard.fAlpha = Alphaval;
                    shard.DrawDiceShard(pointspritebatchtoplayer, SpriteSheet, false, TrueDrawLocation);

                    break;

                case LootType.UncutDice:

                    uncutdice.fAlpha = Alphaval;
                    uncutdice.DrawUncutDice(pointspritebatchtoplayer, TrueDrawLocation, SpriteSheet, false);

                    break;

                case LootType.PhoenixUp:

                    phoenix.fAlpha = Alphaval;
                    phoenix.Draw(pointspritebatchtoplayer, SpriteSheet, TrueDrawLocation, 4 * ScaleMult, 0f, true);

                    break;

                case LootType.DNA:

                    DNAloot.DrawDNALootDrop(pointspritebatchtoplayer, SpriteSheet, TrueDrawLocation, Alphaval, SpriteSheet);

                    break;

                case LootType.Item:

                    Itemloot.DrawDNALootDrop(pointspritebatchtoplayer, SpriteSheet, TrueDrawLocation, Alphaval, SpriteSheet);

                    break;

                
            }

        }



        #region Static Functions


        /// <summary>
        /// Builds the reward text for the cell at Index. With GetHeading set, it returns just the
        /// count and reward name. Otherwise it returns a sentence containing Index + 1 and the
        /// reward, followed by a line that either prompts redemption or states how many more stamps
        /// are needed.
        /// </summary>
        internal static string GetDescriptionForReward(int Index, bool GetHeading = false)
        {
            int NumberToBeAwarded;
            DiceShardType shardtypeifshard;

            LootType loottype = GetLootTypeForThisIndex(Index, out NumberToBeAwarded, out shardtypeifshard);

            // Stays a single space if the loot type matches no case below.
            string ReturnVal = " ";

            switch (loottype)
            {
                case LootType.Coin:

                    // Index 0 uses the single-stamp opening RedemtionRewardCoins1Single instead of
                    // the two-part opening that inserts Index + 1.
                    if (Index == 0)
                    {
                        if (GetHeading)
                        {
                            ReturnVal = string.Empty + NumberToBeAwarded + TransitionalText.RedemtionRewardCoins2;
                        }
                        else
                        {
                            ReturnVal = TransitionalText.RedemtionRewardCoins1Single + NumberToBeAwarded + TransitionalText.RedemtionRewardCoins2;
                        }
                    }
                    else
                    {
                        if (GetHeading)
                        {
                            ReturnVal = string.Empty + NumberToBeAwarded + TransitionalText.RedemtionRewardCoins2;
                        }
                        else
                        {
                            ReturnVal = TransitionalText.RedemtionRewardCoins1MultaA + (Index + 1) + TransitionalText.RedemtionRewardCoins1MultaB + NumberToBeAwarded + TransitionalText.RedemtionRewardCoins2;
                        }
                    }

                    break;

                case LootType.DiceShard:

                    if (GetHeading)
                    {
                        ReturnVal = string.Empty + NumberToBeAwarded + TransitionalText.RedemtionRewardCommonDiceShard;
                    }
                    else
                    {
                        ReturnVal = TransitionalText.RedemtionRewardCoins1MultaA + (Index + 1) + TransitionalText.RedemtionRewardCoins1MultaB + NumberToBeAwarded + TransitionalText.RedemtionRewardCommonDiceShard;
                    }


                    break;

                case LootType.BuildingMaterials:

                    // Singular or plural reward text is chosen by count: index 3 keeps the default
                    // count of 1, while index 10 awards 3.
                    if (NumberToBeAwarded == 1)
                    {
                        if (GetHeading)
                        {
                            ReturnVal = string.Empty + NumberToBeAwarded + TransitionalText.RedemtionRewardSingleBuildingMaterial;
                        }
                        else
                        {
                            ReturnVal = TransitionalText.RedemtionRewardCoins1MultaA + (Index + 1) + TransitionalText.RedemtionRewardCoins1MultaB + NumberToBeAwarded + TransitionalText.RedemtionRewardSingleBuildingMaterial;
                        }


                    }
                    else
                    {
                        if (GetHeading)
                        {
                            ReturnVal = string.Empty + NumberToBeAwarded + TransitionalText.RedemtionRewardBuildingmaterials;
                        }
                        else
                        {
                            ReturnVal = TransitionalText.RedemtionRewardCoins1MultaA + (Index + 1) + TransitionalText.RedemtionRewardCoins1MultaB + NumberToBeAwarded + TransitionalText.RedemtionRewardBuildingmaterials;
                        }
                    }



                    break;

                case LootType.UncutDice:
                    if (GetHeading)
                    {
                        // Uncut dice use the shared game text with an inserted space, whereas the
                        // other rewards append their suffix strings directly.
                        ReturnVal = string.Empty + NumberToBeAwarded + " " + AllGameText.UncutDice;
                    }
                    else
                    {
                        ReturnVal = TransitionalText.RedemtionRewardCoins1MultaA + (Index + 1) + TransitionalText.RedemtionRewardCoins1MultaB + NumberToBeAwarded + " " + AllGameText.UncutDice;
                    }


                    break;

                case LootType.DNA:

                    if (NumberToBeAwarded == 1)
                    {
                        if (GetHeading)
                        {
                            ReturnVal = string.Empty + NumberToBeAwarded + TransitionalText.RedemtionRewardDNASingle;
                        }
                        else
                        {
                            ReturnVal = TransitionalText.RedemtionRewardCoins1MultaA + (Index + 1) + TransitionalText.RedemtionRewardCoins1MultaB + NumberToBeAwarded + TransitionalText.RedemtionRewardDNASingle;
                        }


                    }
                    else
                    {
                        if (GetHeading)
                        {
                            ReturnVal = string.Empty + NumberToBeAwarded + TransitionalText.RedemtionRewardDNAPlural;
                        }
                        else
                        {
                            ReturnVal = TransitionalText.RedemtionRewardCoins1MultaA + (Index + 1) + TransitionalText.RedemtionRewardCoins1MultaB + NumberToBeAwarded + TransitionalText.RedemtionRewardDNAPlural;
                        }
                    }

                    break;

                case LootType.PhoenixUp:

                    if (NumberToBeAwarded == 1)
                    {
                        if (GetHeading)
                        {
                            ReturnVal = string.Empty + NumberToBeAwarded + TransitionalText.RedemtionRewardPhoenixUp;
                        }
                        else
                        {
                            ReturnVal = TransitionalText.RedemtionRewardCoins1MultaA + (Index + 1) + TransitionalText.RedemtionRewardCoins1MultaB + NumberToBeAwarded + TransitionalText.RedemtionRewardPhoenixUp;
                        }
                    }
                    else
                    {
                        if (GetHeading)
                        {
                            ReturnVal = string.Empty + NumberToBeAwarded + TransitionalText.RedemtionRewardPhoenixUps;
                        }
                        else
                        {
                            ReturnVal = TransitionalText.RedemtionRewardCoins1MultaA + (Index + 1) + TransitionalText.RedemtionRewardCoins1MultaB + NumberToBeAwarded + TransitionalText.RedemtionRewardPhoenixUps;
                        }
                    }

                    break;

                case LootType.Item:

                    // Item rewards sit at indices 5, 12 and 17, so index 5 gets the first common
                    // text, 12 the second and 17 the less common text.
                    if (Index < 8)
                    {
                        if (GetHeading)
                        {
                            ReturnVal = string.Empty + NumberToBeAwarded + TransitionalText.RedemtionRewardCommonItem;
                        }
                        else
                        {
                            ReturnVal = TransitionalText.RedemtionRewardCoins1MultaA + (Index + 1) + TransitionalText.RedemtionRewardCoins1MultaB + NumberToBeAwarded + TransitionalText.RedemtionRewardCommonItem;
                        }
                    }
                    else if (Index < 15)
                    {
                        if (GetHeading)
                        {
                            ReturnVal = string.Empty + NumberToBeAwarded + TransitionalText.RedemtionRewardCommonItem2;
                        }
                        else
                        {
                            ReturnVal = TransitionalText.RedemtionRewardCoins1MultaA + (Index + 1) + TransitionalText.RedemtionRewardCoins1MultaB + NumberToBeAwarded + TransitionalText.RedemtionRewardCommonItem2;
                        }

                    }
                    else
                    {
                        if (GetHeading)
                        {
                            ReturnVal = string.Empty + NumberToBeAwarded + TransitionalText.RedemtionRewardLessCommonItem;
                        }
                        else
                        {
                            ReturnVal = TransitionalText.RedemtionRewardCoins1MultaA + (Index + 1) + TransitionalText.RedemtionRewardCoins1MultaB + NumberToBeAwarded + TransitionalText.RedemtionRewardLessCommonItem;
                        }

                    }


                    break;

                

            }

            // The redeem line is added only to full descriptions, not to headings.
            if (!GetHeading)
            {
                if(Game1.CinemaStampsCollected >= Index + 1)
                {
                    ReturnVal += TransitionalText.RedemtionRewardPrssredeem;
                }
                else
                {
                    // Example: Index 7 needs 8 stamps, so with 5 collected the text reports 8 − 5
                    // = 3 more. Holding exactly Index + 1 stamps takes the redeem branch above.
                    ReturnVal += TransitionalText.RedemtionRewardPrssredeemNoEnough1 + (Index + 1) + TransitionalText.RedemtionRewardPrssredeemNoEnough2 + (Index + 1 - Game1.CinemaStampsCollected) + TransitionalText.RedemtionRewardPrssredeemNoEnough3;
                }
            }

            return ReturnVal;
        }

        //The number of items to be awarded, and the shardtype if it is a shard
        internal static LootType GetLootTypeForThisIndex(int Index, out int NumberToBeAwarded, out DiceShardType shardtypeifshard)
        {
            // Maps a cell index to its reward; cases 0 to 19 match the 10 × 2 sheet, and any other
            // index falls through as 1 coin.
            LootType ReturnVal = LootType.Coin;
            NumberToBeAwarded = 1;

            // Count serves as the no-shard value; only index 9 sets a real shard type.
            shardtypeifshard = DiceShardType.Count;

            #region Switch

            // Cases that set no count keep the default of 1: indices 3, 5, 6, 8, 9, 12 and 17.
            switch (Index)
            {
                case 0:

                    ReturnVal = LootType.Coin;
                    NumberToBeAwarded = 25;

                    break;

                case 1:
                    ReturnVal = LootType.Coin;
                    NumberToBeAwarded = 75;

                    break;

                case 2:
                    ReturnVal = LootType.Coin;
                    NumberToBeAwarded = 175;

                    break;
                case 3:
                    ReturnVal = LootType.BuildingMaterials;


                    break;
                case 4:
                    ReturnVal = LootType.Coin;
                    NumberToBeAwarded = 300;

                    break;
                case 5:
                    ReturnVal = LootType.Item;


                    break;
                case 6:
                    ReturnVal = LootType.PhoenixUp;


                    break;
                case 7:
                    ReturnVal = LootType.Coin;
                    NumberToBeAwarded = 500;

                    break;
                case 8:
                    ReturnVal = LootType.DNA;


                    break;
                case 9:
                    ReturnVal = LootType.DiceShard;

                    shardtypeifshard = DiceShardType.normal;
                    break;
                case 10:
                    ReturnVal = LootType.BuildingMaterials;
                    NumberToBeAwarded = 3;


                    break;
                case 11:
                    ReturnVal = LootType.Coin;
                    NumberToBeAwarded = 750;

                    break;
                case 12:
                    ReturnVal = LootType.Item;


                    break;
                case 13:
                    ReturnVal = LootType.DNA;
                    NumberToBeAwarded = 2;

                    break;
                case 14:
                    ReturnVal = LootType.BuildingMaterials;
                    NumberToBeAwarded = 5;


                    break;
                case 15:
                    ReturnVal = LootType.Coin;
                    NumberToBeAwarded = 1000;

                    break;
                case 16:
                    ReturnVal = LootType.DNA;
                    NumberToBeAwarded = 3;

                    break;
                case 17:
                    ReturnVal = LootType.Item;


                    break;
                case 18:
                    ReturnVal = LootType.Coin;
                    NumberToBeAwarded = 1500;

                    break;
                case 19:
                    ReturnVal = LootType.UncutDice;
                    NumberToBeAwarded = 1;

                    break;
            }

            #endregion

            return ReturnVal;
        }

        #endregion


    }
}
