/*
 * Builds and draws the title plate shown at the top of a menu screen. The constructor maps one
 * ScreenHeadingMode to a region of the HUD sheet, a heading string, whether text is drawn and how
 * far in from the plate's left edge it starts. It then fixes the draw origin and sets a scale of
 * 4. DrawScreenHeader draws the plate at whatever location the caller passes, which for
 * ScreenHeadingController is its sliding position, and overlays the heading text. Fields are set
 * only in the constructor, so changing the heading means building a new instance.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;


namespace PrilaTro
{
    /// <summary>
    /// One instance per heading; the mode passed in decides everything it draws.
    /// </summary>
    class ScreenHeader : GameObject
    {
        

        /// <summary>
        /// Stays null for modes with no branch below. This is harmless because text is drawn only
        /// when DrawStringFromLeftNotCentered is true, and those modes keep it false.
        /// </summary>
        String HeadingText;
        /// <summary>
        /// When true, the heading text is drawn and the plate's origin X is set to 0. When false,
        /// only the plate sprite is drawn.
        /// </summary>
        bool DrawStringFromLeftNotCentered;
        /// <summary>
        /// Horizontal distance of the text from the draw location. It is 40 by default and 110 for
        /// the train and home-town headings.
        /// </summary>
        float HorizontalTextOffset;

        ScreenHeadingMode HeadingMode;
        public ScreenHeader(ScreenHeadingMode headingmode)
        {
            HeadingMode = headingmode;
            DrawStringFromLeftNotCentered = false;
            // These defaults apply to any mode the chain below does not override: an 87x14 region,
            // no text and the origin left as the later steps set it.
            DrawRect = new Rectangle(46, 913, 87, 14);
            HorizontalTextOffset = 40;
            MenuStatusBar.SetMenuStatusBarColour(this);
            DrawOrigin = Vector2.Zero;
            // Branches are tested in order and the first match wins, so a mode listed in two
            // branches only ever reaches the first one.
            if (headingmode == ScreenHeadingMode.Train_EnterBattle)
            {
                HeadingText = AllGameText.Heading_Train_ToBattle;
                DrawStringFromLeftNotCentered = true;
                HorizontalTextOffset = 110;
                // The train headings use the wider 133x14 plate at y 898, which most menu modes
                // below share.
                DrawRect = new Rectangle(0, 898, 133, 14);
            }
            else if (headingmode == ScreenHeadingMode.Train_PurchaseItems)
            {
                HeadingText = AllGameText.Heading_Train_Shop;
                DrawStringFromLeftNotCentered = true;
                HorizontalTextOffset = 110;
                DrawRect = new Rectangle(0, 898, 133, 14);
            }
            else if (headingmode == ScreenHeadingMode.LevelSelect)
            {
                DrawRect = new Rectangle(0, 867, 172, 15);
                HeadingText = AllGameText.Heading_LevelSelect;
                // In the world map's RiskyTower area, the level-select heading swaps to the tower
                // text but keeps the same plate.
                if (WorldMap.ActiveAreainWorldMap == WorldMapZone.RiskyTower)
                {
                    HeadingText = AllGameText.ScreenHeader_TowerOfChallenge;
                }
                DrawStringFromLeftNotCentered = true;
                // This is not the final Y: after the chain the origin Y is reset to 0 and then set
                // to 1 for LevelSelect.
                DrawOrigin.Y = 400000;
            }
            else if (headingmode == ScreenHeadingMode.MonsterPedia)
            {
                HeadingText = AllGameText.Heading_monsterpedia;
                DrawStringFromLeftNotCentered = true;
            }
            else if (headingmode == ScreenHeadingMode.Options)
            {
                HeadingText = AllGameText.Heading_options;
                DrawStringFromLeftNotCentered = true;
            }
            else if (headingmode == ScreenHeadingMode.Achievements)
            {
                HeadingText = AllGameText.Heading_achievments;
                DrawStringFromLeftNotCentered = true;
            }
            else if (headingmode == ScreenHeadingMode.CloudSave)
            {
                DrawRect = new Rectangle(0, 898, 133, 14);
                HeadingText = AllGameText.Heading_coudsave;
                DrawStringFromLeftNotCentered = true;
            }
            else if (headingmode == ScreenHeadingMode.Manual)
            {
                DrawRect = new Rectangle(0, 898, 133 , 14);
                HeadingText = AllGameText.Heading_manual;
                DrawStringFromLeftNotCentered = true;
            }
            else if (headingmode == ScreenHeadingMode.credits)
            {
                HeadingText = AllGameText.Heading_Credits;
                DrawStringFromLeftNotCentered = true;
            }
            else if (headingmode == ScreenHeadingMode.WorldMap)
            {
                HeadingText = AllGameText.Heading_WorldMap;
                DrawStringFromLeftNotCentered = true;
            }
            else if (headingmode == ScreenHeadingMode.SelectAHero)
            {
                DrawRect = new Rectangle(0, 898, 133, 14);
                HeadingText = AllGameText.Heading_SelectHero;
                DrawStringFromLeftNotCentered = true;
            }
            else if (headingmode == ScreenHeadingMode.FreeMonsters)
            {
                DrawRect = new Rectangle(0, 898, 133, 14);
                HeadingText = AllGameText.Heading_ReleaseMonster;
                DrawStringFromLeftNotCentered = true;
            }
            else if (headingmode == ScreenHeadingMode.SelectDice)
            {
                DrawRect = new Rectangle(0, 898, 133, 14);
                HeadingText = AllGameText.Heading_SelectDice;
                DrawStringFromLeftNotCentered = true;
            }
            else if (headingmode == ScreenHeadingMode.DiceOPedia)
            {
                DrawRect = new Rectangle(0, 898, 133, 14);
                HeadingText = AllGameText.Heading_DiceoPedia;
                DrawStringFromLeftNotCentered = true;
            }
            else if (headingmode == ScreenHeadingMode.SelectItems)
            {
                DrawRect = new Rectangle(0, 898, 133, 14);
                HeadingText = AllGameText.Heading_SelectItems;
                DrawStringFromLeftNotCentered = true;
            }
            else if (headingmode == ScreenHeadingMode.BuyCaptureDice)
            {
                DrawRect = new Rectangle(0, 898, 133, 14);
                HeadingText = AllGameText.Heading_SelectCaptureDice;
                DrawStringFromLeftNotCentered = true;
            }
            else if (headingmode == ScreenHeadingMode.FuseMonsters)
            {
                DrawRect = new Rectangle(0, 898, 133, 14);
                HeadingText = AllGameText.Heading_FuseMOnsters;
                DrawStringFromLeftNotCentered = true;
            }
            else if (headingmode == ScreenHeadingMode.FreeMonsters)
            {
                DrawRect = new Rectangle(0, 898, 133, 14);
                HeadingText = AllGameText.Heading_ReleaseMonster;
                DrawStringFromLeftNotCentered = true;
            }
            else if (headingmode == ScreenHeadingMode.SelectAMonster)
            {
                DrawRect = new Rectangle(0, 898, 133, 14);
                HeadingText = AllGameText.Heading_SelectMonster;
                DrawStringFromLeftNotCentered = true;
            }
            else if (headingmode == ScreenHeadingMode.Stickers)
            {
                // The source rectangle starts 20 pixels in and is 20 pixels narrower, so the
                // plate's left 20 pixels are not drawn.
                DrawRect = new Rectangle(0+20, 898, 133 - 20, 14);
                HeadingText = AllGameText.StickersHeading;
                DrawStringFromLeftNotCentered = true;
            }
            else if (headingmode == ScreenHeadingMode.HomeTown)
            {
                DrawRect = new Rectangle(0 + 20, 898, 133 - 20, 14);
                HeadingText = AllGameText.HomeTownsHeading;
                DrawStringFromLeftNotCentered = false;
                DrawStringFromLeftNotCentered = true;
                HorizontalTextOffset = 110;
                // This final rectangle, 50 pixels in and 83 wide, replaces the one set at the top
                // of this branch.
                DrawRect = new Rectangle(0 + 20 + 30, 898, 133 - 50, 14);

            }
            
            // Origin handling runs after the chain so that it works from the chosen mode's final
            // DrawRect.
            SetDrawOriginToCentre();

            // Forcing Y to 0 anchors the plate by its top edge. Left-aligned headings also get X
            // 0, so their location becomes the plate's top-left corner.
            DrawOrigin.Y = 0;
            if (DrawStringFromLeftNotCentered)
            {
                DrawOrigin.X = 0;
            }
            if (headingmode == ScreenHeadingMode.LevelSelect)
            {
                DrawOrigin.Y = 1;
            }

            // Scale 4 also sets the text's vertical offset in DrawScreenHeader.
            scale = 4;
        }

        /// <summary>
        /// Draws nothing for SelectItems or while an overworld quest reward is active, so those
        /// screens show no heading even though one was built.
        /// </summary>
        public void DrawScreenHeader(SpriteBatch pointspritebatch, Texture2D HUDSheet, SpriteFont GameFont, Vector2 Location)
        {
            if (HeadingMode != ScreenHeadingMode.SelectItems && PrilaTro.Overworld.OverWorldQuestRewardsManager.OverWorldQuestRewardActive == false)
            {
                Draw(pointspritebatch, HUDSheet, Location, scale, 0, true);
                if (DrawStringFromLeftNotCentered)
                {
                    // The text sits HorizontalTextOffset to the right of Location and scale*3
                    // down. With scale 4 and the train offset of 110, that is Location + (110,
                    // 12).
                    TextFunctions.DrawTextWithDropShadow(HeadingText, 4, Location+new Vector2(HorizontalTextOffset, scale * 3), Color.LightBlue, 1, GameFont, pointspritebatch, Game1.ReferenceScreenRes, true, false);
                }
            }
            

            

        }
    }
}
