/*
 * Represents one inventory item as a drawable game object. Its ID indexes the shared
 * ItemArray.itemsArray table for a sprite rectangle and stat modifiers, and a negative ID marks an
 * empty slot. Setup methods pick the rectangle and place the item in a 2×2 slot grid with 48-pixel
 * spacing. On the item-select screen a Vector3 DrawOffset (X and Y shift, Z size factor) is
 * animated toward a target: SetScaleAndOffsetForItemSelectScreen sets the target and
 * UpdateScaleAndOffsetForItemSelectSCreen steps toward it. Tap tests and the held-item draw path
 * both read that offset, so set and update it before checking taps or drawing.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PrilaTro
{
[Serializable]
public class Item : GameObject
{
    /// <summary>
    /// Index into ItemArray.itemsArray; a negative value marks an empty slot, as set up by
    /// SetUpItemFromID.
    /// </summary>
    public int ItemID;
    /// <summary>
    /// Set by SetUpItemFromID: true when the ID is negative, in which case rectangle drawing is
    /// also turned off.
    /// </summary>
    public bool ItemIsNull = false;
    public bool ItemSelected = false;
    public bool Locked = false;
    /// <summary>
    /// Current animated offset on the item-select screen. X and Y shift where the item is drawn and
    /// tapped, and Z multiplies its scale; (0,0,1) leaves the item unchanged.
    /// </summary>
    Vector3 DrawOffset;
    /// <summary>
    /// Value DrawOffset is lerped toward. Comparing a new target against it lets the set call
    /// restart the lerp only when the target really changes.
    /// </summary>
    Vector3 DrawOffsetTarget;
    /// <summary>
    /// Progress of the current lerp. It is passed by ref to MathStuff.LerpVector3 and reset to 0
    /// whenever a new target is chosen.
    /// </summary>
    float LerpTimer;
    /// <summary>
    /// Horizontal nudge shared by every item, used by the dice HUD area draw and the plain slot
    /// draw. It is computed once, from the first item set up while the upward ratio multiplier is
    /// not 1.
    /// </summary>
    static Vector2 RatioDrawOffset;

    /// <summary>
    /// Builds the item entirely through SetUpItemFromID, so a negative ID gives an empty item.
    /// </summary>
    public Item(int ID, bool ItemsScreen)
    {
        SetUpItemFromID(ID, ItemsScreen);
    }



    /// <summary>
    /// Configures the item for an ID. A non-negative ID copies its sprite rectangle from the table
    /// and, on the items screen, centres the origin. A negative ID turns rectangle drawing off and
    /// flags the item as empty. Both paths reset scale to 3 and clear any animated offset.
    /// </summary>
    public void SetUpItemFromID(int ID, bool ItemsScreen)
    {
        if (ID >= 0)
        {
            ItemIsNull = false;
            DrawtoRectangle = true;
            DrawRect = ItemArray.itemsArray[ID].DrawRect;

            if (ItemsScreen)
            {
                SetDrawOriginToCentre();
            }
            
        }

        else
        {
            DrawtoRectangle = false;
            ItemIsNull = true;
        }

        ItemID = ID;

        scale = 3;
        // Offset and target start equal, so the update method does nothing until a new target is
        // set.
        DrawOffset = new Vector3(0, 0, 1);
        DrawOffsetTarget = DrawOffset;

        // Computed only while RatioDrawOffset is still zero. Example: multiplier Y 1.2, rectangle
        // width 16 and scale 3 give (0.2 × 48) × 0.5 = 4.8 pixels in X.
        if (Game1.ScreenRatioUpwardsMultiplier.Y != 1 && RatioDrawOffset == Microsoft.Xna.Framework.Vector2.Zero)
        {
            RatioDrawOffset = new Vector2((Game1.ScreenRatioUpwardsMultiplier.Y - 1) * (this.DrawRect.Width * scale), 0);
            RatioDrawOffset = (RatioDrawOffset) * 0.5f;
        }

    }

    /// <summary>
    /// Re-reads the sprite rectangle for the current ItemID. IDs of 0 or below all fall back to
    /// entry 0, the same rectangle DrawItemInSlot draws beneath items as a backing.
    /// </summary>
    public void SetUpItem()
    {
        DrawtoRectangle = true;
        if (ItemID <= 0)
        {

            DrawRect = ItemArray.itemsArray[0].DrawRect;

        }
        else
        {
            DrawRect = ItemArray.itemsArray[ItemID].DrawRect;
        }
    }

    /// <summary>
    /// Returns the draw position of a 2×2 grid cell: slot 0 gives (562,718), 1 gives (610,718), 2
    /// gives (562,766) and 3 gives (610,766); any other value gets the slot 0 spot. The 48-pixel
    /// step equals the 16-pixel tap box at scale 3 used in CheckItemTaps.
    /// </summary>
    public Vector2 GetCustomizeHeroesLocation(int Slot)
    {
        Vector2 loc = new Vector2(562, 718);


        if (Slot == 1)
        {
            loc.X += (float)(48);
        }
        else if (Slot == 2)
        {
            loc.Y += (float)(48);

        }
        else if (Slot == 3)
        {
            loc.X += (float)(48);
            loc.Y += (float)(48);

        }

        return loc;
    }
    
    /// <summary>
    /// Chooses the target DrawOffset for the item-select screen, and ResetPositions wins over
    /// SetToFocus. Reset gives (0,0,1), focus gives the shift from vLocation to TargetPosition with
    /// a 1.8 size factor, and otherwise the item moves 300 to the right and shrinks to 0.4.
    /// </summary>
    public void SetScaleAndOffsetForItemSelectScreen(bool SetToFocus,bool ResetPositions, Vector2 TargetPosition)
    {
        Vector3 target = Vector3.Zero;

        if (ResetPositions)
        {
            target = new Vector3(0, 0, 1);
        }
        else if (SetToFocus)
        {
            // Example: vLocation (518,673) and TargetPosition (895,200) give a shift of
            // (377,-473).
            Vector2 ViewerSpace = (TargetPosition - this.vLocation);
            target = new Vector3(ViewerSpace.X, ViewerSpace.Y,1.8f);
        }
        else
        {
            
            target = new Vector3(300, 0, 0.4f);
        }


        // Restarting the timer only on a new target lets callers invoke this every frame without
        // the animation sticking at its start.
        if (target != DrawOffsetTarget)
        {
            LerpTimer = 0;
            DrawOffsetTarget = target;
        }


    }
    
    /// <summary>
    /// Steps DrawOffset toward DrawOffsetTarget and skips the lerp call once they are equal.
    /// DeltaTime is tripled before it is passed, which speeds the motion relative to frame time.
    /// </summary>
    public void UpdateScaleAndOffsetForItemSelectSCreen(float DeltaTime)
    {
        if (DrawOffset != DrawOffsetTarget)
        {
            MathStuff.LerpVector3(DeltaTime * 3, 0.3f, 0.3f, ref LerpTimer, DrawOffsetTarget, ref DrawOffset);
        }

    }

    /// <summary>
    /// Places the item in the slot grid at scale 3 with a centred origin. The base is (518,673) on
    /// the inventory and (895,200) on the item viewer page. The same 48-pixel 2×2 steps as
    /// GetCustomizeHeroesLocation follow, so slot 3 on the viewer page lands at (943,248).
    /// </summary>
    public void SetItemPositionsForeSlots(int Slot, bool OnItemViewerPage)
    {
        scale = 3f;
        vLocation = new Vector2(518, 673);

        float scaremult = 0.7f;

        if (OnItemViewerPage)
        {
            this.vLocation = new Vector2(895, 200);
            scaremult = 1f;
            this.SetDrawOriginToCentre();
        }
        else
        {
            this.SetDrawOriginToCentre();
            
        }


        if (Slot == 1)
        {
            vLocation.X += (float)(48);
        }
        else if (Slot == 2)
        {
            vLocation.Y += (float)(48);

        }
        else if (Slot == 3)
        {
            vLocation.X += (float)(48);
            vLocation.Y += (float)(48);

        }
    }

    /// <summary>
    /// Returns true when any tap point falls inside the item's 16×16 box multiplied by scale. With
    /// IncludeDrawOffset the box follows the animated offset and is further multiplied by
    /// DrawOffset.Z. After the first hit no later point is tested, and an empty array gives false.
    /// </summary>
    public bool CheckItemTaps(Vector2[] MultiTouchTapArray, bool IncludeDrawOffset)
    {
        bool Tap = false;

        for (int T = 0; T < MultiTouchTapArray.Length; T++)
        {

            if (Tap == false)
            {
                if (IncludeDrawOffset)
                {
                    Tap = MathStuff.CheckPointCollision(true, vLocation + new Vector2(DrawOffset.X, DrawOffset.Y), scale* DrawOffset.Z, 16, 16, MultiTouchTapArray[T]);


                }
                else
                {
                    Tap = MathStuff.CheckPointCollision(true, vLocation, scale, 16, 16, MultiTouchTapArray[T]);
                }
            }
        }
        return Tap;
    }

    /// <summary>
    /// Shorthand for the full overload with the held-by-player flag set to false.
    /// </summary>
    public void DrawItemInSlot(SpriteBatch pointspritebatchtoplayer, Texture2D HUDSheet, Vector2 Offset, int Slot, bool OnItemViewerPage, bool SelectItems_DiceHUDArea)
    {
        DrawItemInSlot(pointspritebatchtoplayer, HUDSheet, Offset, Slot, OnItemViewerPage, SelectItems_DiceHUDArea,false);
    }

    /// <summary>
    /// Overwrites vLocation with the drop position before drawing, so the item keeps that position
    /// afterwards.
    /// </summary>
    public void WorldDrawAsLootDrop(Vector2 _vLocation, SpriteBatch pointspritebatch, Texture2D HUDSheet, float scale, float fAlpha)
    {
        vLocation = _vLocation;
        WorldOffsetDraw(pointspritebatch, HUDSheet);
    }
    /// <summary>
    /// Draws the table rectangle for ItemID rather than the DrawRect field; only ID -1 is skipped.
    /// </summary>
    public void DrawSimpleItem(SpriteBatch pointspritebatchtoplayer, Texture2D SpriteSheet, Vector2 Offset)
    {
        if (ItemID != -1)
        {
            Draw(pointspritebatchtoplayer, SpriteSheet, this.vLocation + Offset, new Vector2(scale, scale), 0f, true, ItemArray.itemsArray[ItemID].DrawRect, 1f, GetColour());
        }
        
    }


    /// <summary>
    /// Draws the item in one of three layouts, checked in this order: the dice HUD area, the
    /// item-select screen when held by the player, or a plain slot. The plain slot draws nothing
    /// for an ItemID of 0 or below.
    /// </summary>
    public void DrawItemInSlot(SpriteBatch pointspritebatchtoplayer, Texture2D HUDSheet, Vector2 Offset, int Slot, bool OnItemViewerPage, bool SelectItems_DiceHUDArea, bool DrawOnItemSelectPage_HeldByPlayer)
    {
        float scaremult = 0.7f;

        if (OnItemViewerPage)
        {
            scaremult = 1f;
        }

        float Alphachange = 1f;

        // Applied before the branches, so when SelectItems_DiceHUDArea is also set, the animated
        // shift still moves the dice HUD drawing.
        if (DrawOnItemSelectPage_HeldByPlayer)
        {
           Offset += new Vector2(DrawOffset.X, DrawOffset.Y);
           Alphachange = DrawOffset.Z;
        }

        if (SelectItems_DiceHUDArea)
        {
            Vector2 ItemVLocation = GetCustomizeHeroesLocation(Slot);

            // Draws the backing rectangle (entry 0) tinted with the upgrade colour, then the item
            // on top. The item is shifted by RatioDrawOffset and scaled by the screen ratio
            // reduction multiplier.
            Draw(pointspritebatchtoplayer, HUDSheet, ItemVLocation + Offset, new Vector2(scale, scale), 0f, true, ItemArray.itemsArray[0].DrawRect, 1f, CustomizationUpgradeColour.UpgradeColour.GetColour(),Vector2.Zero);
            Draw(pointspritebatchtoplayer, HUDSheet,  ItemVLocation + Offset + RatioDrawOffset, scale * Game1.ScreenRationReductionMultiplier.Y, 0f, true, DrawRect, fAlpha, GetColour(), Vector2.Zero);
        }
        else if (DrawOnItemSelectPage_HeldByPlayer)
        {
            // DrawOffset.Z, held in Alphachange, multiplies the scale of both the backing and the
            // item. The item therefore grows by 1.8 when focused and shrinks to 0.4 when pushed
            // aside.
            Draw(pointspritebatchtoplayer, HUDSheet, this.vLocation + Offset, scale * Alphachange * Game1.ScreenRationReductionMultiplier.Y, 0f, true, ItemArray.itemsArray[0].DrawRect, scaremult, new Color(1f, 1f, 1f));
            Draw(pointspritebatchtoplayer, HUDSheet, this.vLocation + Offset, scale * Alphachange * Game1.ScreenRationReductionMultiplier.Y, 0f, true);
        }
        else if (ItemID > 0)
        {
            Draw(pointspritebatchtoplayer, HUDSheet, this.vLocation + Offset + RatioDrawOffset, scale * Alphachange * Game1.ScreenRationReductionMultiplier.Y, 0f, true);
        }

    }




    /// <summary>
    /// Returns false when another modifier in the same group as the chosen view type is strictly
    /// larger; ties and unlisted view types return true. Defence types compare the Fire, Water,
    /// Forest, Health, Attack and Posion defence mods, with Dfence_Neutral reading
    /// AttackDefenceMod. Attack types compare the Fire, Water and Forest attack mods with
    /// HealthMod, NeutralMod and PosionMod. Example: Dfence_Fire with FireDefenceMod 0.2 and
    /// WaterDefenceMod 0.3 gives false.
    /// </summary>
    internal static bool IsThisTypeStrngest(ItemsViewerViewType ItemAttributeToTes, int ItemID)
    {
        bool Highest = true;

        if (ItemAttributeToTes == ItemsViewerViewType.Dfence_Fire)
        {
            float ItemVal = ItemArray.itemsArray[ItemID].FireDefenceMod;
            if (ItemArray.itemsArray[ItemID].ForestDefenceMod > ItemVal)
            {
                Highest = false;
            }
            else if (ItemArray.itemsArray[ItemID].WaterDefenceMod > ItemVal)
            {
                Highest = false;
            }
            else if (ItemArray.itemsArray[ItemID].HealthDefenceMod > ItemVal)
            {
                Highest = false;
            }
            else if (ItemArray.itemsArray[ItemID].AttackDefenceMod > ItemVal)
            {
                Highest = false;
            }
            else if (ItemArray.itemsArray[ItemID].PosionDefenceMod > ItemVal)
            {
                Highest = false;
            }

        }


        if (ItemAttributeToTes == ItemsViewerViewType.Dfence_Water)
        {
            float ItemVal = ItemArray.itemsArray[ItemID].WaterDefenceMod;
            if (ItemArray.itemsArray[ItemID].ForestDefenceMod > ItemVal)
            {
                Highest = false;
            }
            else if (ItemArray.itemsArray[ItemID].FireDefenceMod > ItemVal)
            {
                Highest = false;
            }
            else if (ItemArray.itemsArray[ItemID].HealthDefenceMod > ItemVal)
            {
                Highest = false;
            }
            else if (ItemArray.itemsArray[ItemID].AttackDefenceMod > ItemVal)
            {
                Highest = false;
            }
            else if (ItemArray.itemsArray[ItemID].PosionDefenceMod > ItemVal)
            {
                Highest = false;
            }

        }



        if (ItemAttributeToTes == ItemsViewerViewType.Dfence_Forest)
        {
            float ItemVal = ItemArray.itemsArray[ItemID].ForestDefenceMod;
            if (ItemArray.itemsArray[ItemID].WaterDefenceMod > ItemVal)
            {
                Highest = false;
            }
            else if (ItemArray.itemsArray[ItemID].FireDefenceMod > ItemVal)
            {
                Highest = false;
            }
            else if (ItemArray.itemsArray[ItemID].HealthDefenceMod > ItemVal)
            {
                Highest = false;
            }
            else if (ItemArray.itemsArray[ItemID].AttackDefenceMod > ItemVal)
            {
                Highest = false;
            }
            else if (ItemArray.itemsArray[ItemID].PosionDefenceMod > ItemVal)
            {
                Highest = false;
            }

        }


        if (ItemAttributeToTes == ItemsViewerViewType.Dfence_Health)
        {
            float ItemVal = ItemArray.itemsArray[ItemID].HealthDefenceMod;
            if (ItemArray.itemsArray[ItemID].ForestDefenceMod > ItemVal)
            {
                Highest = false;
            }
            else if (ItemArray.itemsArray[ItemID].FireDefenceMod > ItemVal)
            {
                Highest = false;
            }
            else if (ItemArray.itemsArray[ItemID].WaterDefenceMod > ItemVal)
            {
                Highest = false;
            }
            else if (ItemArray.itemsArray[ItemID].AttackDefenceMod > ItemVal)
            {
                Highest = false;
            }
            else if (ItemArray.itemsArray[ItemID].PosionDefenceMod > ItemVal)
            {
                Highest = false;
            }

        }

        if (ItemAttributeToTes == ItemsViewerViewType.Dfence_Neutral)
        {
            float ItemVal = ItemArray.itemsArray[ItemID].AttackDefenceMod;
            if (ItemArray.itemsArray[ItemID].ForestDefenceMod > ItemVal)
            {
                Highest = false;
            }
            else if (ItemArray.itemsArray[ItemID].FireDefenceMod > ItemVal)
            {
                Highest = false;
            }
            else if (ItemArray.itemsArray[ItemID].HealthDefenceMod > ItemVal)
            {
                Highest = false;
            }
            else if (ItemArray.itemsArray[ItemID].WaterDefenceMod > ItemVal)
            {
                Highest = false;
            }
            else if (ItemArray.itemsArray[ItemID].PosionDefenceMod > ItemVal)
            {
                Highest = false;
            }

        }

        if (ItemAttributeToTes == ItemsViewerViewType.Dfence_Poison)
        {
            float ItemVal = ItemArray.itemsArray[ItemID].PosionDefenceMod;
            if (ItemArray.itemsArray[ItemID].ForestDefenceMod > ItemVal)
            {
                Highest = false;
            }
            else if (ItemArray.itemsArray[ItemID].FireDefenceMod > ItemVal)
            {
                Highest = false;
            }
            else if (ItemArray.itemsArray[ItemID].HealthDefenceMod > ItemVal)
            {
                Highest = false;
            }
            else if (ItemArray.itemsArray[ItemID].WaterDefenceMod > ItemVal)
            {
                Highest = false;
            }
            else if (ItemArray.itemsArray[ItemID].AttackDefenceMod > ItemVal)
            {
                Highest = false;
            }

        }

        if (ItemAttributeToTes == ItemsViewerViewType.Fire)
        {
            float ItemVal = ItemArray.itemsArray[ItemID].FireAttackMod;
            if (ItemArray.itemsArray[ItemID].ForestAttackMod > ItemVal)
            {
                Highest = false;
            }
            else if (ItemArray.itemsArray[ItemID].WaterAttackMod > ItemVal)
            {
                Highest = false;
            }
            else if (ItemArray.itemsArray[ItemID].HealthMod > ItemVal)
            {
                Highest = false;
            }
            else if (ItemArray.itemsArray[ItemID].NeutralMod > ItemVal)
            {
                Highest = false;
            }
            else if (ItemArray.itemsArray[ItemID].PosionMod > ItemVal)
            {
                Highest = false;
            }

        }

        if (ItemAttributeToTes == ItemsViewerViewType.Water)
        {
            float ItemVal = ItemArray.itemsArray[ItemID].WaterAttackMod;
            if (ItemArray.itemsArray[ItemID].ForestAttackMod > ItemVal)
            {
                Highest = false;
            }
            else if (ItemArray.itemsArray[ItemID].FireAttackMod > ItemVal)
            {
                Highest = false;
            }
            else if (ItemArray.itemsArray[ItemID].HealthMod > ItemVal)
            {
                Highest = false;
            }
            else if (ItemArray.itemsArray[ItemID].NeutralMod > ItemVal)
            {
                Highest = false;
            }
            else if (ItemArray.itemsArray[ItemID].PosionMod > ItemVal)
            {
                Highest = false;
            }


        }

        if (ItemAttributeToTes == ItemsViewerViewType.Forest)
        {
            float ItemVal = ItemArray.itemsArray[ItemID].ForestAttackMod;
            if (ItemArray.itemsArray[ItemID].FireAttackMod > ItemVal)
            {
                Highest = false;
            }
            else if (ItemArray.itemsArray[ItemID].WaterAttackMod > ItemVal)
            {
                Highest = false;
            }
            else if (ItemArray.itemsArray[ItemID].HealthMod > ItemVal)
            {
                Highest = false;
            }
            else if (ItemArray.itemsArray[ItemID].NeutralMod > ItemVal)
            {
                Highest = false;
            }
            else if (ItemArray.itemsArray[ItemID].PosionMod > ItemVal)
            {
                Highest = false;
            }


        }

        if (ItemAttributeToTes == ItemsViewerViewType.Health)
        {
            float ItemVal = ItemArray.itemsArray[ItemID].HealthMod;
            if (ItemArray.itemsArray[ItemID].ForestAttackMod > ItemVal)
            {
                Highest = false;
            }
            else if (ItemArray.itemsArray[ItemID].WaterAttackMod > ItemVal)
            {
                Highest = false;
            }
            else if (ItemArray.itemsArray[ItemID].FireAttackMod > ItemVal)
            {
                Highest = false;
            }
            else if (ItemArray.itemsArray[ItemID].NeutralMod > ItemVal)
            {
                Highest = false;
            }
            else if (ItemArray.itemsArray[ItemID].PosionMod > ItemVal)
            {
                Highest = false;
            }


        }

        if (ItemAttributeToTes == ItemsViewerViewType.Neutral)
        {
            float ItemVal = ItemArray.itemsArray[ItemID].NeutralMod;
            if (ItemArray.itemsArray[ItemID].ForestAttackMod > ItemVal)
            {
                Highest = false;
            }
            else if (ItemArray.itemsArray[ItemID].WaterAttackMod > ItemVal)
            {
                Highest = false;
            }
            else if (ItemArray.itemsArray[ItemID].HealthMod > ItemVal)
            {
                Highest = false;
            }
            else if (ItemArray.itemsArray[ItemID].FireAttackMod > ItemVal)
            {
                Highest = false;
            }
            else if (ItemArray.itemsArray[ItemID].PosionMod > ItemVal)
            {
                Highest = false;
            }
        }

        if (ItemAttributeToTes == ItemsViewerViewType.Poison)
        {
            float ItemVal = ItemArray.itemsArray[ItemID].PosionMod;
            if (ItemArray.itemsArray[ItemID].ForestAttackMod > ItemVal)
            {
                Highest = false;
            }
            else if (ItemArray.itemsArray[ItemID].WaterAttackMod > ItemVal)
            {
                Highest = false;
            }
            else if (ItemArray.itemsArray[ItemID].HealthMod > ItemVal)
            {
                Highest = false;
            }
            else if (ItemArray.itemsArray[ItemID].NeutralMod > ItemVal)
            {
                Highest = false;
            }
            else if (ItemArray.itemsArray[ItemID].FireAttackMod > ItemVal)
            {
                Highest = false;
            }
        }
        return Highest;

    }

    /// <summary>
    /// Draws a "+" marker only when Count exceeds 1, at (20, 8 × reduction multiplier) from
    /// vLocation. The DrawOffset parameter hides the field of the same name, so the item-select
    /// animation does not move the marker.
    /// </summary>
    public void DrawCounter(int Count, SpriteBatch pointspritebatch, SpriteFont GameFont,Vector2 DrawOffset, float ScrollAlphaMult)
    {
        if (Count > 1)
        {
            TextFunctions.DrawTextWithDropShadow("+", 2.5f, vLocation + DrawOffset + new Vector2(20, 8 * Game1.ScreenRationReductionMultiplier.Y), Color.White, 1f * ScrollAlphaMult, GameFont, pointspritebatch, Game1.ReferenceScreenRes, true,true);
        }
    }
}
}
