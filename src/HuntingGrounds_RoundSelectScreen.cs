/*
 * Drives the hunting-grounds screen. HuntingGrounds_RoundSelectMode prepares PvP for the chosen
 * hero and slides its title and buttons down from above through a lerp offset. Each frame it
 * returns whether a battle should start, ignoring starts in the first half second.
 * MultiplayerLoadingScreen separately shows a scrolling dungeon with walking characters under a
 * black mask. SetUpScrollingWorld must precede the scrolling-world update and draw, and
 * SetUpNewRoundSelectScreen must precede the round-select update and draw.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;


namespace PrilaTro
{
    class HuntingGrounds_RoundSelectMode
    {
        float ScreenTimer;
        /// <summary>
        /// Static so other code can read it; set true on setup and false when the player leaves for
        /// trophy rewards or leaderboards.
        /// </summary>
        public static bool isAtHuntingGrounds = false;

        /// <summary>
        /// Null until SetUpScrollingWorld creates it.
        /// </summary>
        MultiplayerLoadingScreen multiplayerloadinscreen;
        MenuStatusBar_MiniStatusBar ministatusbarfortrophydice;
        WinStreak winstreak = new WinStreak();

        public HuntingGrounds_RoundSelectButtons buttons = new HuntingGrounds_RoundSelectButtons();
        /// <summary>
        /// Supplies the offset applied to the title, the buttons and the scrolling-world draw call.
        /// </summary>
        Lerp_OffsetManager lerper= new Lerp_OffsetManager();
           

        /// <summary>
        /// Sets up the status bar first, then PvP for the hero at index SelectedLocalPlayerID in
        /// localplayer.heroes.
        /// </summary>
        public void SetUpNewRoundSelectScreen(ScrollingBackground scrollingbackgroundformenu, ClsColour clearscreencolour, Player localplayer, int SelectedLocalPlayerID)
        {
            isAtHuntingGrounds = true;
            SetUpStatusBar();

            PVP_GameManager.SetUpPVP(localplayer.heroes[SelectedLocalPlayerID],localplayer);

            ScreenTimer = 0;
            scrollingbackgroundformenu.SetColourMode(MenuState.HuntingGrounds);
            // Starts one reference screen height above and moves toward zero offset, so the
            // content slides down into place.
            lerper.LerpOnScreenToTargetPointZero(new Vector2(0, -Game1.ReferenceScreenRes.Y));
            lerper.SetLerpSpeed(2f);
            buttons.SetUpHuntingButtons(localplayer, SelectedLocalPlayerID);
        }

        public void SetUpScrollingWorld(Player localplayer, ClsColour clearscreencolour, int SelectedLocalPlayerID)
        {         
            // A new instance is created on each call, discarding any earlier dungeon state.
            multiplayerloadinscreen = new MultiplayerLoadingScreen();
            multiplayerloadinscreen.SetUpMultiPlayerLoadingScreen(localplayer, clearscreencolour,SelectedLocalPlayerID);
        }

        public void SetUpStatusBar()
        {
            ministatusbarfortrophydice = new MenuStatusBar_MiniStatusBar();
            ministatusbarfortrophydice.SetUpNewMiniStatusBar(false, false, true, true);
        }

        public void UpdateScrollingWorld(float DeltaTime)
        {
            multiplayerloadinscreen.UpdateMultiPlayerLoadingScreen(DeltaTime);
        }
    

        public bool UpdateNewRoundSelectScreen(float DeltaTime, Vector2[] MultiTouchTapArray, ScrollingBackground scrollingbackgroundformenu, out ButtonResult btnresult, Player localplayer, int SelectedHeroID, Vector2 Offset)
        {
            ministatusbarfortrophydice.UpdateMenuStatusBar(DeltaTime);      
            scrollingbackgroundformenu.UpdateScrollingBackGround(DeltaTime);
            ScreenTimer += DeltaTime;                  
            bool StartBattle = false;
            btnresult = ButtonResult.None;          
            lerper.UpdateLerp(DeltaTime);       
            // The buttons are updated every frame, so btnresult can be set even when the start is
            // suppressed below.
            StartBattle = buttons.UpdateHuntingButtons(MultiTouchTapArray, DeltaTime, out btnresult, localplayer, SelectedHeroID,Offset);
            // For example, a start tap at 0.3 seconds is ignored, while one at 0.6 seconds is
            // returned.
            if (ScreenTimer < 0.5f)
            {
                StartBattle = false;
            }

            // Only these two results leave the hunting grounds; the status bar slides off for
            // them.
            if (btnresult == ButtonResult.GoToTrophyRewards || btnresult == ButtonResult.GoToLeaderboards)
            {
                isAtHuntingGrounds = false;
                ministatusbarfortrophydice.LerpOffScreen();
            }

            return StartBattle;
        }

        public void DrawScrollingWorld(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont, Texture2D DungeonTiles)
        {
            Vector2 offset = new Vector2(lerper.Offset.X,lerper.Offset.Y);
            multiplayerloadinscreen.DrawMultiPlayerLoadingScreen(pointspritebatch, SpriteSheet,offset, GameFont,DungeonTiles);
        }
        public void DrawNewRoundSelectScreen( ScrollingBackground scrollingbackgroundformenu,  SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont, Texture2D DungeonTiles,Texture2D HUDSheet, Player localplayer, Vector2 LateralOffsetForTree)
        {
            Vector2 offset = new Vector2(lerper.Offset.X, lerper.Offset.Y);
            // The title is centred horizontally at y 100 and shifted by both the lerp offset and
            // LateralOffsetForTree.
            TextFunctions.DrawJustifiedText(AllGameText.HuntingGrounds, 8, new Vector2(Game1.ReferenceScreenRes.X*0.5f, 100)  + offset+LateralOffsetForTree, Color.White, 0.8f, GameFont, pointspritebatch, false, true);

            buttons.DrawHuntingButtons(pointspritebatch, SpriteSheet, GameFont, offset+LateralOffsetForTree);

            // The status bar is drawn without the lerp offset, so it does not slide with the rest.
            ministatusbarfortrophydice.DrawMiniStatusBar(pointspritebatch, HUDSheet, SpriteSheet, GameFont, localplayer);
        }
    }

    /// <summary>
    /// Draws a scrolling dungeon floor with a black mask below it and walking characters on top.
    /// </summary>
    class MultiplayerLoadingScreen
    {
        GameObject Mask;
        float MaskHeight;
        ScrollingDungeonController scrollingDungeon;
        WalkingCharacters walkingcharacters;

        public void SetUpMultiPlayerLoadingScreen(Player localPlayer, ClsColour clsclr,int SelectedLocalPlayerID)
        {
            // Sets the screen clear colour to black.
            clsclr.SetAllColours(0,0,0);
            Mask = new GameObject();
            Mask.SetAllColours(0, 0, 0);
            Mask.DrawRect = Game1.WhitePixelRect;
            // The mask top is the floor height plus 4 times PixelScale plus 32. It reads
            // DungeonFloorHeight before the assignment of 384 below, so it uses whatever value the
            // static holds at this point.
            Mask.vLocation = new Vector2(0, ScrollingDungeonController.DungeonFloorHeight + (8 * Game1.PixelScale * 0.5f) + (4 * 8));
            // The mask height covers the area from the mask top to the bottom of the reference
            // screen.
            MaskHeight = Game1.ReferenceScreenRes.Y - Mask.vLocation.Y;
            scrollingDungeon = new ScrollingDungeonController();
            ScrollingDungeonController.DungeonFloorHeight = 384;
            scrollingDungeon.SetupScrollingDungeonController(localPlayer, 0.5f, SelectedLocalPlayerID);

            walkingcharacters = new WalkingCharacters();
            walkingcharacters.SetUpWalkingCharacters();
        }

        public void UpdateMultiPlayerLoadingScreen(float DeltaTime)
        {
            scrollingDungeon.UpdateScrollingDungeonController(DeltaTime);
            walkingcharacters.UpdateWalkingCharacters(DeltaTime);       
        }

        public void DrawMultiPlayerLoadingScreen(SpriteBatch pointspritebatch, Texture2D SpriteSheet,Vector2 Offset, SpriteFont GameFont, Texture2D DungeonTiles)
        {
            // The dungeon is drawn first, the masks over it, and the characters last so they stay
            // visible.
            scrollingDungeon.DrawScrollingDungeonController(pointspritebatch,DungeonTiles);

            Mask.Draw(pointspritebatch,SpriteSheet,Mask.vLocation ,new Vector2(Game1.ReferenceScreenRes.X , MaskHeight), 0, true,Mask.DrawRect, 1f, Color.Black);
            float shiftup = 12;
            // A second strip is drawn 12 pixels below the mask top with the dice rectangle, tinted
            // dark blue.
            Mask.Draw(pointspritebatch, SpriteSheet, Mask.vLocation + new Vector2(0, shiftup), shiftup, 0, true, ScrollingBackground.ScrollingBackGroundDiceRectangle, 1f, new Color(0.05f, 0.05f, 0.1f));
            walkingcharacters.DrawWalkingCharacters(pointspritebatch, SpriteSheet,GameFont);
        }    
    }

    class WinStreak
    {
        int Wins;

        public void AddWin()
        {
        }

        public void LoseStreak()
        {
        }

        public void UpdateStreak()
        { 
        }

        public void DrawStreak()
        {
        }
    }  
}
