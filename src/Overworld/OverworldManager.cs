/*
 * Runs the town overworld each frame by calling its parts in a fixed order: the quest reward
 * scene, the home town, the hint sequence, tap cancelling, the hint data rebuild, the hint
 * portrait bar, the map layout and the cinema button. Static flags let other code ask for release
 * taps to be cancelled or hint data to be rebuilt on the next update. While a hint sequence is
 * active, input is cleared and the drag zeroed before the bar and the layout see them. Drawing
 * follows a similar order, with the reward scene drawn last over everything.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using PrilaTro.Overworld.MapPieceTypes.Building;

namespace PrilaTro.Overworld
{
    class OverworldManager
    {
        /// <summary>
        /// Static and starting at HomeTown; hometownmanager is created only when a manager is built
        /// while this is HomeTown.
        /// </summary>
        internal static OverWorldLocation currentOverworld = OverWorldLocation.HomeTown;

        public WorldLayoutManager layoutmanager;

        OverworldAutoHintUI.OverWorldUIManager overworldUIManager;

        /// <summary>
        /// When set, release taps are cleared, and the flag sets itself again while any finger is
        /// still down.
        /// </summary>
        internal static bool CancelReleaseTaps = false;

        private HomeTownManager hometownmanager;


        private CinemaButtonManager cinemabuttonmanager;

        private bool UseCinemaButton;

        internal static bool ForceResetHintData = false;

        internal static bool ForceResetHintDataFromUIBar = false;

        /// <summary>
        /// Static, so the hint sequence is shared by every OverworldManager instance.
        /// </summary>
        internal static OverWorldHintManager overworldhintmanager = new OverWorldHintManager();

        private OverWorldQuestRewardsManager overworldquestrewardmanager;
        public OverworldManager(Player localplayer, SpriteFont GameFont, ref int SelectedLocalPlayerID)
        {
            
            overworldquestrewardmanager = new OverWorldQuestRewardsManager();
            
            if (currentOverworld == OverWorldLocation.HomeTown)
            {
                hometownmanager = new HomeTownManager(localplayer, GameFont);
            }
            
            layoutmanager = new WorldLayoutManager(localplayer, ref SelectedLocalPlayerID,GameFont);
            CreateAutoHintUI(localplayer, SelectedLocalPlayerID);


            UseCinemaButton = false;
            // The cinema button is used only while the cinema building is below construction level
            // 3 and more than 5 area-0 levels are complete; both values are read once, here.
            if(Player.BuildingConstructionLevel[BuildingRevealManager.GetPieceTypeToInt(PrilaTro.Overworld.MapPieceTypes.MapPieceType.Structure_HomeVillage_Cinema)] < 3 &&
            Player.CompletedLevelsPerArea[0]>5)
            {
                UseCinemaButton = true;
                cinemabuttonmanager = new CinemaButtonManager(localplayer);
            }
            
        }

        public void CreateAutoHintUI(Player localplayer, int SelectedLocalPlayerID)
        {
            overworldUIManager = new OverworldAutoHintUI.OverWorldUIManager(localplayer, SelectedLocalPlayerID);
        }

        public void Updateoverworldmanager(float DeltaTime, Vector2 OffsetInScreenSpace, Vector2[] ReleaseTapArray, Player localplayer, SpriteFont GameFont, bool DragActive, ref Vector2 DragVectorThisFrame, Vector2[] MultTouchTouchLocations, ref int SelectedLocalPlayerID, Vector2 TouchStartLocation, Vector2[] MultiTouchTapArray, Game1 Game1Instance)
        {
            // Runs first, so while the reward scene is up its input clearing happens before the
            // rest of the frame reads input.
            overworldquestrewardmanager.UpdateOverWorldQuestRewardsManager(localplayer, DeltaTime, MultiTouchTapArray, GameFont, Game1Instance);

            if(currentOverworld == OverWorldLocation.HomeTown)
            {
                hometownmanager.UpdateHomeTownManager();
            }
       
            if (overworldhintmanager.OverWorldHintManagerIsActive == true)
            {
                bool BlockInputs, ForceResetData;

                bool HintComplete =  overworldhintmanager.UpdateOverWorldHintManager(DeltaTime, out BlockInputs, MultiTouchTapArray, Game1Instance, localplayer, out ForceResetData, GameFont);

                if (HintComplete == true)
                {
                    overworldUIManager.LerpOffForHintText(false);

                    if (OverWorldHintManager.BuildingHintThroughLinkReady == true)
                    {
                        OverWorldHintManager.BuildingHintThroughLinkReady = false;
                        overworldhintmanager.OverWorldHintManagerIsActive = false;
                        // A hint that ends with a building link switches the hint manager off and
                        // opens that building's shortcut.
                        BuildingManager.ActivateBuilingShortcutByPieceType(OverWorldHintManager.BuildingHintThrough_PieceType, localplayer, GameFont, SelectedLocalPlayerID);
                    }
                }
                if (ForceResetData == true)
                {
                    layoutmanager.ResetBuildings(localplayer, SelectedLocalPlayerID,GameFont);
                }

                Game1Instance.EmptyInput_EachFrame();
                // DragActive is a value parameter, so setting it false affects only the rest of
                // this call; DragVectorThisFrame is ref, so the caller's vector is zeroed too.
                DragActive = false; DragVectorThisFrame = new Vector2(0, 0);

                if (BlockInputs == true)
                {
                    overworldUIManager.LerpOffForHintText(true);
                    WorldMapHorizontalLocationManager.HintActivated = true;
                        
                    
                }
            }

            if (Game1.CancelNextTapRelease == true)
            {
                Game1.CancelNextTapRelease = false;
            }

            if (OverworldManager.CancelReleaseTaps == true || OverworldManager.ForceResetHintData == true)
            {
                CharacterSelect_Customization_OKButton.ForceOffScreen();

                OverworldManager.CancelReleaseTaps = false;
                // Release taps are moved to (-10000, -10000). If any touch location still has an X
                // of 0 or more, the flag is set again so the next frame cancels too, until every
                // finger has lifted.
                for (int i = 0; i < ReleaseTapArray.Length; i++)
                {
                    ReleaseTapArray[i] = new Vector2(-10000, -10000);
                }

                for (int i = 0; i < MultTouchTouchLocations.Length; i++)
                {
                    if (MultTouchTouchLocations[i].X >= 0)
                    {
                        OverworldManager.CancelReleaseTaps = true;
                    }
                }
            }

            if(OverworldManager.ForceResetHintData == true || OverworldManager.ForceResetHintDataFromUIBar == true)
            {
                if(DiceSmasher.CameFromTownMap)
                {
                    DiceSmasher.CameFromTownMap = false;
                }

                if (Game1.ForcedStateCameFromTownMapShortCut)
                {
                    Game1.ForcedStateCameFromTownMapShortCut = false;
                }


                // SetUpHintData reads ForceResetHintDataFromUIBar, so both flags are cleared only
                // after it returns.
                SetUpHintData(localplayer, GameFont, SelectedLocalPlayerID);
                OverworldManager.ForceResetHintData = false;
                OverworldManager.ForceResetHintDataFromUIBar = false;
            }

            overworldUIManager.UpdateOverWorldUI(DeltaTime, ReleaseTapArray, DragActive, ref DragVectorThisFrame, TouchStartLocation, localplayer, ref SelectedLocalPlayerID,MultiTouchTapArray);
            // The swipe-back lerp value shifts the layout sideways on top of the screen offset.
            layoutmanager.UpdateWorldLayoutManager(OffsetInScreenSpace + new Vector2(Mobile_SwipeToTownManager.lerperForSwipingBackToWorldMap.Value,0), ReleaseTapArray, DeltaTime, localplayer, GameFont, DragActive, DragVectorThisFrame, SelectedLocalPlayerID);

            if (UseCinemaButton == true && cinemabuttonmanager !=null)
            {
                cinemabuttonmanager.UpdateCinemaButtonManager(MultiTouchTapArray, DeltaTime);
            }
        }

        public void SetUpHintData(Player localplayer, SpriteFont GameFont,int SelectedLocalPlayerID)
        {
            CharacterSelect.SetNewAutoHintManager(localplayer,GameFont);

            // A rebuild requested from the bar keeps the current bar, with its scroll and
            // selection; any other rebuild replaces the bar with a new one.
            if (ForceResetHintDataFromUIBar == false)
            {
                overworldUIManager = new OverworldAutoHintUI.OverWorldUIManager(localplayer, SelectedLocalPlayerID);
            }

            layoutmanager.SetUpShopKeepersBasedOnAutoHintData(localplayer, ref SelectedLocalPlayerID, GameFont);
        }

        /// <summary>
        /// Draws the map first, then the hint bar, the hint sequence and the cinema button, with
        /// the reward scene on top.
        /// </summary>
        public void DrawOverWorldManager(SpriteBatch pointspritebatch, Texture2D OverWorldSheet, Vector2 OffsetInScreenSpace, SpriteBatch pointspritebatchtoplayer, Texture2D SpriteSheet, SpriteFont GameFont, Texture2D HUDSheet)
        {
            layoutmanager.DrawLouyoutManager(pointspritebatch, OverWorldSheet, OffsetInScreenSpace, pointspritebatchtoplayer, SpriteSheet, GameFont);
           
            overworldUIManager.DrawOverWorldUI(pointspritebatchtoplayer, SpriteSheet, GameFont);
            
            if (overworldhintmanager.OverWorldHintManagerIsActive == true)
            {
                overworldhintmanager.DrawOverWorldHintManager(pointspritebatchtoplayer, SpriteSheet, GameFont, HUDSheet,OverWorldSheet);
            }

            if (UseCinemaButton == true)
            {
                cinemabuttonmanager.DrawCinemaButtonManager(pointspritebatchtoplayer, SpriteSheet, GameFont);
            }

            overworldquestrewardmanager.DrawOverWorldQuestRewardsManager(pointspritebatchtoplayer, SpriteSheet, GameFont, HUDSheet);
        }
    }
}
