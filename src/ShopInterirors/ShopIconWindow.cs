/*
 * Builds a strip of four shop icon buttons inside a framed window, plus a speech-style tutorial
 * box whose greeting text is picked at random. The constructor lays out and sets up the buttons,
 * then calls SetupTutBox. After that, UpdateShopIconWindow passes each frame's taps to the buttons
 * and returns the type of the button that claimed them, and DrawShopIconWindow renders the label,
 * frame, buttons and box. Button hit tests and drawing both use the caller's offset plus the
 * window's own origin, so the window moves as one unit.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using PrilaTro.Overworld;
using PrilaTro.Metrics;
using PrilaTro.Overworld.MapPieceTypes;

namespace PrilaTro.ShopInterirors
{
    class ShopIconWindow
    {
        FF_Frame frame;

        Shop_ItemIconButton[] icons;

        Vector2 WindowOrigin;

        TutorialBox tutbox;

        /// <summary>
        /// These are static and created only once, so every window shares them and the greeting
        /// sequence carries on across visits instead of restarting; one picks home-village
        /// descriptions, the other inventory intros.
        /// </summary>
        static UniqueRandomizer uniquerandomizer;
        static UniqueRandomizer uniquerandomizerForInventory;

        bool BuildingMaterialsUnlocked;

        public ShopIconWindow(float HeightPos, SpriteFont GameFont)
        {
            // Only the vertical position varies; the frame and buttons are placed relative to this
            // origin at update and draw time.
            WindowOrigin = new Vector2(0f, HeightPos);


            frame = new FF_Frame(new Vector2(30f, 20f), new Vector2(960f, 170f), 0f);
            icons = new Shop_ItemIconButton[4];


            // True only when the player's architect office construction level is above zero.
            BuildingMaterialsUnlocked = false;
            if (Player.BuildingConstructionLevel[BuildingRevealManager.GetPieceTypeToInt(MapPieceType.Structure_HomeVillage_ArchitectsOffice)] > 0)
            {
                BuildingMaterialsUnlocked = true;
            }

            // Spreads the four buttons evenly over the reference width less a 100 margin on each
            // side: x = 100 + (W - 200) / 5 * (i + 1), so a width of 1200 puts them at x 300, 500,
            // 700 and 900, all at y 100.
            float buffer = 100f;
            for (int i = 0; i < icons.Length; i++)
            {
                icons[i] = new Shop_ItemIconButton();
                icons[i].vLocation = new Vector2(buffer + (Game1.ReferenceScreenRes.X - buffer * 2f) / (icons.Length + 1f) * (i + 1), 100f);
            }

            icons[0].SetUpShopIconButton(ShopButtonType.PheonixUp, icons[0].vLocation);
            icons[1].SetUpShopIconButton(ShopButtonType.PheonixUp_Upgrade, icons[1].vLocation);
            icons[2].SetUpShopIconButton(ShopButtonType.MonsterCatcherUpgrade, icons[2].vLocation);


            icons[3].SetUpShopIconButton(ShopButtonType.BuildingMaterials, icons[3].vLocation);


            // Every button gets scale 6 and its tap width after its SetUpShopIconButton call.
            for (int i = 0; i < icons.Length; i++)
            {
                icons[i].scale = 6f;
                icons[i].setTapWidthScaled(1f);
            }


            SetupTutBox(GameFont);
        }
        public void SetupTutBox(SpriteFont GameFont)
        {

            if (uniquerandomizer == null)
            {
                uniquerandomizer = new UniqueRandomizer(0, 9);
            }
            if (uniquerandomizerForInventory == null)
            {
                uniquerandomizerForInventory = new UniqueRandomizer(0, 3);
            }


            int ExtraNumber = 0;

            // Any picked value the switch below does not list leaves this ShopPureIntro1 default
            // in place.
            string Description = AllGameText.ShopPureIntro1;

            // Opened from the inventory, one of four intro texts is used; otherwise one of nine
            // home-village descriptions.
            if (ShopInteriorManager.CameFormInventory)
            {
                ExtraNumber = uniquerandomizerForInventory.GetValue();

                switch (ExtraNumber)
                {
                    case 0:
                        Description = AllGameText.ShopPureIntro0;
                        break;
                    case 1:
                        Description = AllGameText.ShopPureIntro1;
                        break;
                    case 2:
                        Description = AllGameText.ShopPureIntro2;
                        break;
                    case 3:
                        Description = AllGameText.ShopPureIntro3;
                        break;

                }

            }
            else
            {

                ExtraNumber = uniquerandomizer.GetValue();

                switch (ExtraNumber)
                {
                    case 0:
                        Description = AllGameText.Shop_RacoonHome_Description1;
                        break;
                    case 1:
                        Description = AllGameText.Shop_RacoonHome_Description2;
                        break;
                    case 2:
                        Description = AllGameText.Shop_RacoonHome_Description3;
                        break;
                    case 3:
                        Description = AllGameText.Shop_RacoonHome_Description4;
                        break;
                    case 4:
                        Description = AllGameText.Shop_RacoonHome_Description5;
                        break;
                    case 5:
                        Description = AllGameText.Shop_RacoonHome_Description6;
                        break;
                    case 6:
                        Description = AllGameText.Shop_RacoonHome_Description7;
                        break;
                    case 7:
                        Description = AllGameText.Shop_RacoonHome_Description8;
                        break;
                    case 8:
                        Description = AllGameText.Shop_RacoonHome_Description9;
                        break;

                }
            }

            // A new box replaces any earlier one, so calling this again rerolls the greeting;
            // SetForSpeech restyles its frame after setup.
            tutbox = new TutorialBox();
            tutbox.SetUpTutorial(Description, GameFont, ActiveTutorialMode.None, true, new Vector2(50f, 50f), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX", 3f, false);
            tutbox.paragraph.ff_frame.SetForSpeech();
        }

        /// <summary>
        /// Returns the type of the first button in array order that claims a tap, or None; once one
        /// claims, later buttons are not updated this frame.
        /// </summary>
        public ShopButtonType UpdateShopIconWindow(float DeltaTime, Vector2[] MultiTouchTapArray, Vector2 Offset, Player localplayer)
        {
            tutbox.UpdateTutorialBox(DeltaTime);

            ShopButtonType Answer = ShopButtonType.None;

            bool IconClaimed = false;
            for (int i = 0; i < icons.Length; i++)
            {
                if (!IconClaimed)
                {
                    IconClaimed = icons[i].UpdateShopIconButton(MultiTouchTapArray, Offset + WindowOrigin, DeltaTime, true);

                    if (IconClaimed)
                    {
                        Answer = icons[i].ButtonType;
                    }
                    else
                    {
                        // Each button that does not claim passes the taps on to the box's skip
                        // check, so with no claim the check runs once per button.
                        tutbox.CheckForTapToSkipText(MultiTouchTapArray, false, localplayer);
                    }
                }
            }


            return Answer;
        }


        /// <summary>
        /// The tap hint is drawn 25 right of and 40 above the window origin, then the frame and
        /// buttons; the tutorial box is given only Offset, so it stays at its own screen position
        /// instead of following WindowOrigin.
        /// </summary>
        public void DrawShopIconWindow(SpriteBatch pointspritebatchtoplayer, Texture2D HUDSheet, Vector2 Offset, Texture2D SpriteSheet, SpriteFont GameFont)
        {

            TextFunctions.DrawTextWithDropShadow(AllGameText.ShopPure_TapDescription, 4f, Offset + WindowOrigin + new Vector2(25f, -40f), Color.White, 1f, GameFont, pointspritebatchtoplayer, Game1.ScreenResolution, true, false);


            frame.DrawFF_Frame(pointspritebatchtoplayer, HUDSheet, 1f, Offset + WindowOrigin);

            for (int i = 0; i < icons.Length; i++)
            {
                icons[i].DrawShopIconButton(pointspritebatchtoplayer, SpriteSheet, Offset + WindowOrigin, 1f, false, 1f, false);
            }

            tutbox.DrawTutorialBox(GameFont, pointspritebatchtoplayer, HUDSheet, Offset);
        }
    }

}
