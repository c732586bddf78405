/*
 * Lays out every piece of loot in the static LootDropList lists as one horizontal row, collected
 * kinds first and missed kinds after, then slides that row vertically and draws it under a
 * heading. SetUpLootCollectedAndMissed must run first, because it creates the offset manager that
 * the update, draw and LerpOffScreen methods use. Setup writes scale, alpha, colour and position
 * straight onto the loot objects. Each update copies the manager's Y onto every object, so the X
 * positions from setup stay fixed while the whole row moves together.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using System.Linq;

namespace PrilaTro
{
    /// <summary>
    /// Holds no loot of its own; every loop walks the same LootDropList collections, so objects
    /// added to them after setup keep whatever scale, colour and X they had before.
    /// </summary>
    internal class LootCollectedAndMissed
    {
        /// <summary>
        /// Start Y of the slide, set in setup to 400 past the reference screen height.
        /// </summary>
        float YPosition;
        /// <summary>
        /// Created only in setup; its Offset.Y becomes the Y of every loot object and of the
        /// heading.
        /// </summary>
        Lerp_OffsetManager lerpoffsetmanager;
        /// <summary>
        /// After setup this is the total of all ten loot lists; it divides the row width and, in
        /// the draw, decides whether the failure heading appears.
        /// </summary>
        public int NumberOfThings;
        /// <summary>
        /// Counts collected creatures, shards, items and uncut dice only; collected building
        /// materials go into NumberOfThings directly instead.
        /// </summary>
        public int NumberOfNewThigs;
        public LootCollectedAndMissed()
        {



        }

        /// <summary>
        /// Default overload, capping each slot at 60 reference units.
        /// </summary>
        public void SetUpLootCollectedAndMissed()
        {

            SetUpLootCollectedAndMissed(60);

        }

        /// <summary>
        /// Counts the loot, derives one slot size that fits the whole row into the width beyond a
        /// 210 margin, then places, scales and fades every object in a fixed order, zeroing colours
        /// on the missed ones.
        /// </summary>
        public void SetUpLootCollectedAndMissed(float ItemSize)
        {


            // A fresh manager on each call discards any slide left over from an earlier setup.
            lerpoffsetmanager = new Lerp_OffsetManager();

            // Reset before summing so a repeated setup does not add to counts from an earlier
            // call.
            NumberOfThings = 0;

            NumberOfThings += LootDropList.MissedCreatures.Count();
            NumberOfThings += LootDropList.MissedDiceShards.Count();
            NumberOfThings += LootDropList.MissedItems.Count();
            NumberOfThings += LootDropList.MissedUncutDice.Count();
            NumberOfThings += LootDropList.CollectedBuildingMaterials.Count();

            NumberOfNewThigs = 0;
            NumberOfNewThigs += LootDropList.CollectedCreatures.Count();
            NumberOfNewThigs += LootDropList.CollectedDiceShards.Count();
            NumberOfNewThigs += LootDropList.CollectedItems.Count();
            NumberOfNewThigs += LootDropList.CollectedUncutDice.Count();

            NumberOfThings += LootDropList.MissedBuildingMaterials.Count();

            // Adding the collected total last makes NumberOfThings cover all ten lists, e.g. 4 new
            // things and 6 others give 10.
            NumberOfThings += NumberOfNewThigs;

            float TenPercentOfScreenWidth = 210f; 

            // Shares the width right of the margin evenly but never exceeds ItemSize. If the
            // reference width were 1920 with 30 things: (1920 - 210) / 30 = 57, and Min(60, 57) =
            // 57. The subtraction is in float, so with zero things and a width above 210 the
            // division gives positive infinity and ItemSize is kept.
            float ItemSizeUsed = System.Math.Min(ItemSize, (Game1.ReferenceScreenRes.X-TenPercentOfScreenWidth) / NumberOfThings);

            float SpacingGaranteeString = 25;

            float SquareSize = ItemSizeUsed;

            // SquareSize keeps the full slot only to centre the first item. The reduced value, 25
            // less (57 becomes 32), both fits each sprite and steps X, so a fitted slot of 25 or
            // less leaves zero or a negative size.
            ItemSizeUsed -= SpacingGaranteeString;



            YPosition= Game1.ReferenceScreenRes.Y + 400;


            // Sets a custom lerp between the start Y and 90% of the reference height; update reads
            // its Offset.Y each frame.
            lerpoffsetmanager.SetUpCustomLerp(new Vector2(0f, YPosition), new Vector2(0, Game1.ReferenceScreenRes.Y * 0.9f) );




            // The first centre sits half a slot right of the 210 margin. ItemLocation is a Vector2
            // struct, so each assignment below copies it, and later steps do not move earlier
            // items.
            Vector2 ItemLocation = new Vector2(TenPercentOfScreenWidth + (SquareSize*0.5f), YPosition);


            foreach (UncutDice die in LootDropList.CollectedUncutDice)
            {

                // Fits the longer side of the sprite into the reduced size while keeping its
                // aspect, e.g. a 16x8 rect with size 32 gives Min(2, 4) = 2, drawing 32x16.
                die.scale = System.Math.Min(ItemSizeUsed / die.DrawRect.Width, ItemSizeUsed / die.DrawRect.Height);
                die.SetAlpha(false, 0, 1, 1);

                die.vLocation = ItemLocation;

                // Every object advances X by the same reduced size whatever its drawn width, so
                // the row order is exactly the loop order.
                ItemLocation.X += ItemSizeUsed;


            }


            foreach (DiceShard shard in LootDropList.CollectedDiceShards)
            {

                shard.scale = System.Math.Min(ItemSizeUsed / shard.DrawRect.Width, ItemSizeUsed / shard.DrawRect.Height);
                shard.SetAlpha(false, 0, 1, 1);

                shard.vLocation = ItemLocation;

                ItemLocation.X += ItemSizeUsed;


            }
            foreach (Item item in LootDropList.CollectedItems)
            {

                item.scale = System.Math.Min(ItemSizeUsed / item.DrawRect.Width, ItemSizeUsed / item.DrawRect.Height);
                item.SetAlpha(false, 0, 1, 1);

                item.vLocation = ItemLocation;

                ItemLocation.X += ItemSizeUsed;


            }

            foreach (BuildingMaterial BM in LootDropList.CollectedBuildingMaterials)
            {

                BM.scale = System.Math.Min(ItemSizeUsed / BM.DrawRect.Width, ItemSizeUsed / BM.DrawRect.Height);
                BM.SetAlpha(false, 0, 1, 1);

                BM.vLocation = ItemLocation;

                ItemLocation.X += ItemSizeUsed;


            }
            foreach (SmartObject creature in LootDropList.CollectedCreatures)
            {

                creature.scale = System.Math.Min(ItemSizeUsed / creature.DrawRect.Width, ItemSizeUsed / creature.DrawRect.Height);

                creature.SetAlpha(false, 0, 1, 1);

                creature.vLocation = ItemLocation;

                ItemLocation.X += ItemSizeUsed;


            }
            // Missed loot starts where collected loot ends, continuing the same X run.
            foreach (UncutDice die in LootDropList.MissedUncutDice)
            {

                die.scale = System.Math.Min(ItemSizeUsed / die.DrawRect.Width, ItemSizeUsed / die.DrawRect.Height);
                die.SetAlpha(false, 0, 1, 1);

                // Zeroing the colour channels is the only setup step that differs from the
                // collected loops.
                die.SetAllColours(0, 0, 0);

                die.vLocation = ItemLocation;

                ItemLocation.X += ItemSizeUsed;


            }


            foreach (DiceShard shard in LootDropList.MissedDiceShards)
            {

                shard.scale = System.Math.Min(ItemSizeUsed / shard.DrawRect.Width, ItemSizeUsed / shard.DrawRect.Height);
                shard.SetAlpha(false, 0, 1, 1);
                shard.SetAllColours(0, 0, 0);
                shard.vLocation = ItemLocation;

                ItemLocation.X += ItemSizeUsed;


            }
            foreach (Item item in LootDropList.MissedItems)
            {

                item.scale = System.Math.Min(ItemSizeUsed / item.DrawRect.Width, ItemSizeUsed / item.DrawRect.Height);
                item.SetAlpha(false, 0, 1, 1);

                item.SetAllColours(0, 0, 0);
                item.vLocation = ItemLocation;

                ItemLocation.X += ItemSizeUsed;


            }

            foreach (SmartObject creature in LootDropList.MissedCreatures)
            {

                creature.scale = System.Math.Min(ItemSizeUsed / creature.DrawRect.Width, ItemSizeUsed / creature.DrawRect.Height);
                creature.SetAlpha(false, 0, 1, 1);

                creature.SetAllColours(0, 0, 0);
                creature.vLocation = ItemLocation;

                ItemLocation.X += ItemSizeUsed;


            }


            // Missed building materials are placed last, after missed creatures, although they
            // were counted earlier.
            foreach (BuildingMaterial BM in LootDropList.MissedBuildingMaterials)
            {

                BM.scale = System.Math.Min(ItemSizeUsed / BM.DrawRect.Width, ItemSizeUsed / BM.DrawRect.Height);
                BM.SetAlpha(false, 0, 1, 1);
                BM.SetAllColours(0, 0, 0);

                BM.vLocation = ItemLocation;

                ItemLocation.X += ItemSizeUsed;


            }





        }
        /// <summary>
        /// Only valid after setup, since it uses the manager created there; the speed is set right
        /// after starting the off-screen lerp.
        /// </summary>
        public void LerpOffScreen()
        {


            lerpoffsetmanager.LerpOffScreen(true, false);
            lerpoffsetmanager.SetLerpSpeed(3);
        }

        /// <summary>
        /// Advances the slide first, then each object's own animation, so the Y written afterwards
        /// is the slide position for this frame.
        /// </summary>
        public void UpdateLootCollectedAndMissed(float DeltaTime)
        {

            lerpoffsetmanager.UpdateLerp(DeltaTime);

            foreach (UncutDice die in LootDropList.CollectedUncutDice)
            {


                die.UpdateUncutDice(DeltaTime);

                // Assigned after the object's own update so the shared slide Y is what the draw
                // sees.
                die.vLocation.Y = lerpoffsetmanager.Offset.Y;

            }
            foreach (DiceShard shard in LootDropList.CollectedDiceShards)
            {


                shard.UpdateDiceShard(DeltaTime);

                shard.vLocation.Y = lerpoffsetmanager.Offset.Y;

            }
            foreach (BuildingMaterial BM in LootDropList.CollectedBuildingMaterials)
            {


                BM.UpdateBuildingMaterial(DeltaTime);

                BM.vLocation.Y = lerpoffsetmanager.Offset.Y;

            }
            foreach (Item item in LootDropList.CollectedItems)
            {


                item.UpdateColours(DeltaTime);

                item.vLocation.Y = lerpoffsetmanager.Offset.Y;

            }
            foreach (SmartObject creature in LootDropList.CollectedCreatures)
            {


                // Items and creatures only get their colours updated here, unlike dice, shards and
                // materials, which have their own update methods.
                creature.UpdateColours(DeltaTime);

                creature.vLocation.Y = lerpoffsetmanager.Offset.Y;

            }
            foreach (UncutDice die in LootDropList.MissedUncutDice)
            {


                die.UpdateUncutDice(DeltaTime);

                die.vLocation.Y = lerpoffsetmanager.Offset.Y;

            }
            foreach (DiceShard shard in LootDropList.MissedDiceShards)
            {


                shard.UpdateDiceShard(DeltaTime);

                shard.vLocation.Y = lerpoffsetmanager.Offset.Y;

            }
            foreach (Item item in LootDropList.MissedItems)
            {

                item.UpdateColours(DeltaTime);
                item.vLocation.Y = lerpoffsetmanager.Offset.Y;

            }
            foreach (SmartObject creature in LootDropList.MissedCreatures)
            {


                creature.UpdateColours(DeltaTime);

                creature.vLocation.Y = lerpoffsetmanager.Offset.Y;

            }

            foreach (BuildingMaterial BM in LootDropList.MissedBuildingMaterials)
            {


                BM.UpdateBuildingMaterial(DeltaTime);

                BM.vLocation.Y = lerpoffsetmanager.Offset.Y;

            }




        }


        public void DrawLootCOllectedAndMissed(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont,bool MissionFailed)
        {



            // With a failed mission and nothing at all in the lists no heading is drawn; otherwise
            // the heading sits 10 above the row, 30 from the left.
            if (MissionFailed && NumberOfThings > 0)
            {

                TextFunctions.DrawTextWithDropShadow(AllGameText.Loot_SeenAndCollectedLost, 4, new Vector2(30, lerpoffsetmanager.Offset.Y-10), Color.White, 1, GameFont, pointspritebatch, Game1.ReferenceScreenRes, false, false);



            }
            else if(!MissionFailed)
            {
                TextFunctions.DrawTextWithDropShadow(AllGameText.Loot_SeenAndCollected, 4, new Vector2(30, lerpoffsetmanager.Offset.Y - 10), Color.White, 1, GameFont, pointspritebatch, Game1.ReferenceScreenRes, false, false);
            }


            // Collected objects have their draw origin centred each frame before drawing, so
            // vLocation marks their centre.
            foreach (UncutDice die in LootDropList.CollectedUncutDice)
            {

                die.SetDrawOriginToCentre();

                die.DrawUncutDice(pointspritebatch, Vector2.Zero, SpriteSheet,false);
            }

            foreach (DiceShard shard in LootDropList.CollectedDiceShards)
            {

                shard.SetDrawOriginToCentre();
                shard.DrawDiceShard(pointspritebatch, SpriteSheet, false, Vector2.Zero);
            }
            foreach (Item item in LootDropList.CollectedItems)
            {

                item.SetDrawOriginToCentre();
                item.Draw(pointspritebatch, SpriteSheet);
            }
            foreach (BuildingMaterial BM in LootDropList.CollectedBuildingMaterials)
            {

                BM.SetDrawOriginToCentre();
                BM.DrawBuildingMaterial(pointspritebatch, SpriteSheet,Vector2.Zero);
            }
            foreach (SmartObject creature in LootDropList.CollectedCreatures)
            {

           

                // Creatures are drawn without re-centring their origin in this method.
                creature.Draw(pointspritebatch, SpriteSheet);
            }

            // Missed loot, building materials included, is drawn in this block only on success.
            if (!MissionFailed)
            {

                // Only missed building materials get their origin centred here; the other missed
                // kinds draw with whatever origin they already have.
                foreach (UncutDice die in LootDropList.MissedUncutDice)
                {


                    die.DrawUncutDice(pointspritebatch, Vector2.Zero, SpriteSheet, false);
                }


                foreach (DiceShard shard in LootDropList.MissedDiceShards)
                {


                    shard.DrawDiceShard(pointspritebatch, SpriteSheet, false, Vector2.Zero);
                }
                foreach (Item item in LootDropList.MissedItems)
                {


                    item.Draw(pointspritebatch, SpriteSheet);
                }
                foreach (SmartObject creature in LootDropList.MissedCreatures)
                {


                    creature.Draw(pointspritebatch, SpriteSheet);
                }
                foreach (BuildingMaterial BM in LootDropList.MissedBuildingMaterials)
                {

                    BM.SetDrawOriginToCentre();
                    BM.DrawBuildingMaterial(pointspritebatch, SpriteSheet, Vector2.Zero);
                }
            }

        }





    }
}
