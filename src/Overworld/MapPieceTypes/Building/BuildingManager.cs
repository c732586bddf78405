/*
 * Decides how each overworld building piece looks and acts, based on the player's construction
 * progress, feature switches and tutorial step, and sends taps on it to a menu, an interior, a
 * purchase overlay or a shopkeeper hint. One BuildingManager is built per map piece. Its
 * constructor works out whether the building is built, rewrites the piece's rectangles when it is
 * not, and registers a shopkeeper character. UpdateBuilding, driven with a frame delta, reads
 * mobile taps, filters them through tutorial and progress rules, and then either shows a hint or
 * calls AttemptToActivateBuilding, which hands off to the static shortcut switch. Most results are
 * passed through static flags on Game1 and other classes rather than returned.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Media;


using System.Timers;
using System.Xml.Serialization;


using PrilaTro.FirstTimeBuyer_bargains;



using PrilaTro.ShopInterirors;
using Ionic.Zlib;



namespace PrilaTro.Overworld.MapPieceTypes.Building
{
    /// <summary>
    /// Holds the state for one map piece. Instances are independent except for the static
    /// characterforbuilding and canPlaySound fields, which all managers share.
    /// </summary>
    class BuildingManager
    {
        /// <summary>
        /// Created only when Game1.Platform_IsMobile is set and null otherwise, which is why
        /// UpdateBuilding uses it only inside its mobile branch.
        /// </summary>
        MobileBuilding mobilebuilding;
        /// <summary>
        /// Null unless BuildingComponent.DoesThisBuildinghaveAComponent accepts the piece type;
        /// update and draw both check for null before using it.
        /// </summary>
        BuildingComponent buildingcomponent;
        /// <summary>
        /// Holds the return value of IsThisBuildingVisuallyLocked, true once the player's
        /// construction level for this type reaches its minimum; while false, taps lead to the
        /// shopkeeper hint instead of the building.
        /// </summary>
        public bool BuildingIsBuilt;
        /// <summary>
        /// Receives the IsReadyForUnlock out value from IsThisBuildingVisuallyLocked, so it is true
        /// only for a building that is not built and not held back by the architect or a feature
        /// switch; it gates the build tool.
        /// </summary>
        public bool IsWaitingForReveal;

        public bool IsWaitingToBeBuiltUsingBuildingMaterials;

        /// <summary>
        /// Static, so each new manager replaces it; every created shopkeeper is still kept in
        /// OverWorldCharacterManager.charactersforbuilding.
        /// </summary>
        static CharacterForBuilding characterforbuilding;


        /// <summary>
        /// Created only when IsWaitingForReveal is true during SetUpBuildingState; it stays null
        /// for other pieces.
        /// </summary>
        ReadyToBuildTool buildtool;

        /// <summary>
        /// Shared by all managers. UpdateBuilding resets it to true at the start of each call
        /// before tutorial rules narrow it.
        /// </summary>
        public static bool canPlaySound;
       
        /// <summary>
        /// Builds all per-piece state from the piece type and the player's saved progress; nothing
        /// here reacts to input.
        /// </summary>
        public BuildingManager(MapPiece mappiece)
        {
            if (Game1.Platform_IsMobile)
            {
                mobilebuilding = new MobileBuilding(mappiece);
            }

            // Provisional value; SetUpBuildingState replaces it with the computed one a few steps
            // below.
            BuildingIsBuilt = true;

            if (BuildingComponent.DoesThisBuildinghaveAComponent(mappiece.piecetype))
            {
                buildingcomponent = new BuildingComponent(mappiece);
            }
            IsWaitingForReveal = false;


            // Must run before SetUpNewShopKeeper so the shopkeeper is created with the final built
            // state rather than the provisional true.
            SetUpBuildingState(mappiece);

            SetUpNewShopKeeper(mappiece);
        }


        /// <summary>
        /// Creates a shopkeeper for this piece using the current BuildingIsBuilt value and appends
        /// it to the shared overworld character list; calling it again adds another entry rather
        /// than replacing the first.
        /// </summary>
        public void SetUpNewShopKeeper(MapPiece mappiece)
        {
           characterforbuilding  = new CharacterForBuilding(BuildingIsBuilt, mappiece);


           OverWorldCharacterManager.charactersforbuilding.Add(characterforbuilding);
   
        }

        /// <summary>
        /// Returns true when the building is built and can be visited; the out values describe an
        /// unbuilt building. IsReadyForUnlock starts true and is cleared when the building is
        /// already built, when it needs the architect (minimum level above 1) and the architect has
        /// not made it ready, or when a per-type check below vetoes it. Example: minimum 2, player
        /// level 1, architect ready gives a return of false, IsReadyForUnlock true and
        /// IsWaitingToBeBuiltUsingBuildingMaterials true.
        /// </summary>
        internal static bool IsThisBuildingVisuallyLocked(MapPieceType piecetype, out bool IsReadyForUnlock, out bool IsWaitingToBeBuiltUsingBuildingMaterials)
        {
            bool IsBuildingAvailableForVisits = false;

            IsWaitingToBeBuiltUsingBuildingMaterials = false;

            IsReadyForUnlock = true;


            // The player's level is read at the integer index BuildingRevealManager maps the piece
            // type to; a level at or above the building's minimum counts as built.
            if (Player.BuildingConstructionLevel[BuildingRevealManager.GetPieceTypeToInt(piecetype)] >=
            BuildingRevealManager.GetMinimumConstructionLevelForThisBuilding(piecetype))
            {
                IsBuildingAvailableForVisits = true;

                IsReadyForUnlock = false;
            }
            else
            {
                // With a minimum level of 0 or 1, an unbuilt building keeps IsReadyForUnlock true
                // without any architect check; only buildings that need more levels depend on the
                // architect.
                if (BuildingRevealManager.GetMinimumConstructionLevelForThisBuilding(piecetype) > 1)
                {
                    if (Architect_BuildingAvailable.IsThisBuildingReadyToBuildFromTheArchitect(piecetype))
                    {
                        IsWaitingToBeBuiltUsingBuildingMaterials = true;
                    }
                    else
                    {
                        IsReadyForUnlock = false;
                    }
                }
            }
            // Per-type vetoes applied after the level test. IsReadyForUnlock is already false for
            // a built building, so these cases only matter for unbuilt ones and never change the
            // return value.
            switch (piecetype)
            {
                case MapPieceType.Structure_HomeVillage_EcoHouse:
                    if (Game1.Feature_MonsterFreedom_releasesystemDisabled)
                    {
                        IsReadyForUnlock = false;
                    }
                    break;

                case MapPieceType.Structure_HomeVillage_DNAEnhanceShop:
                    if (Game1.Feature_Enhance_FuseDisabled)
                    {
                        IsReadyForUnlock = false;
                    }
                    break;

                case MapPieceType.Structure_HomeVillage_DiceSmasherBuilding:
                    if (Game1.Feature_Customization_DiceSmasherDisabled)
                    {
                        IsReadyForUnlock = false;
                    }
                    break;


                case MapPieceType.Structure_HomeVillage_CaptureDiceShop:
                    if (Game1.Feature_Customization_CaptureDiceDisabled)
                    {
                        IsReadyForUnlock = false;
                    }
                    break;

                case MapPieceType.Structure_HomeVillage_PhoenixUpgradeShop:
                    if (Game1.Feature_TrainShopIsDisabled)
                    {
                        IsReadyForUnlock = false;
                    }
                    break;

                case MapPieceType.Structure_HomeVillage_HuntersHouse:
                    if (Game1.MonsterHunterBuildingDisabled)
                    {
                        IsReadyForUnlock = false;
                    }
                    break;

                case MapPieceType.Structure_HomeVillage_DiceBuildingShop:
                    if (Game1.Feature_Customization_DiceCustomizationDisabled)
                    {
                        IsReadyForUnlock = false;
                    }
                    break;

                case MapPieceType.Structure_HomeVillage_DicePlansShop:
                    if (Game1.Feature_Customization_DiceCustomizationDisabled)
                    {
                        IsReadyForUnlock = false;
                    }
                    break;


                // The monster pen cannot be revealed until at least one level in area 0 is
                // completed.
                case MapPieceType.Structure_HomeVillage_MonsterSelect:
                    if (Player.CompletedLevelsPerArea[0] < 1)
                    {
                        IsReadyForUnlock = false;
                    }
                    break;

                case MapPieceType.Structure_HomeVillage_Itemsshop:
                    if (Game1.Feature_Customization_ItemCustomiation_Disabled)
                    {
                        IsReadyForUnlock = false;
                    }
                    break;

                case MapPieceType.Structure_HomeVillage_Mine:
                    if (Game1.Fature_MinerForUncutDiceHasBeenNotBeenFoundYet)
                    {
                        IsReadyForUnlock = false;
                    }
                    break;

                case MapPieceType.Structure_HomeVillage_ArchitectsOffice:
                    // Both conditions must hold to block. For example, area 3 at 1 with area 2 at
                    // 3 blocks it, while area 2 reaching 4 or area 3 reaching 2 lets it through.
                    if (Player.UnlockedLevelsPerArea[3] <= 1 && Player.UnlockedLevelsPerArea[2] <= 3)
                    {
                        IsReadyForUnlock = false;
                    }
                    break;

                default:
                break;
            }

            return IsBuildingAvailableForVisits;
        }


        /// <summary>
        /// Recomputes the state fields for the piece; IsWaitingForReveal and
        /// IsWaitingToBeBuiltUsingBuildingMaterials are written directly through the out
        /// parameters. It only moves a piece into its unbuilt look and never restores a built one.
        /// An existing buildtool is kept if IsWaitingForReveal turns false, which is why update and
        /// draw test that flag as well as checking for null.
        /// </summary>
        public void SetUpBuildingState(MapPiece mappiece)
        {
            BuildingIsBuilt = IsThisBuildingVisuallyLocked(mappiece.piecetype, out IsWaitingForReveal, out IsWaitingToBeBuiltUsingBuildingMaterials);            

            if (BuildingIsBuilt == false)
            {
                SetMapPieceToUnbuiltState(mappiece);
            }

        


            if (IsWaitingForReveal == true)
            {
                // The tool is given only the piece type, not the piece itself.
                buildtool = new ReadyToBuildTool(mappiece.piecetype);
            }          
        }

   

        /// <summary>
        /// Hands the work entirely to the piece's own SetUpPieceRectangles; this class keeps no
        /// built-state rectangle values of its own.
        /// </summary>
        internal static void SetBuildingToFullyBuilt(MapPiece mappiece)
        {
            mappiece.SetUpPieceRectangles();
        }


        /// <summary>
        /// Writes fixed rectangle values for the unbuilt look of each listed building type;
        /// unlisted types and the Mine keep their rectangles. In most cases PieceElements[0] sits
        /// directly above the main rectangle, so its Y plus its height equals the main Y; for the
        /// Dice Smasher, 209 + 48 = 257. These cases index PieceElements[0] without a check, so
        /// those piece types need at least one element. Afterwards, buildings whose minimum
        /// construction level is above 1 go on to SetBuildingUnderConstruction, which can overwrite
        /// these values.
        /// </summary>
        internal static void SetMapPieceToUnbuiltState(MapPiece mappiece)
        {

            switch (mappiece.piecetype)
            {
                // Only the main rectangle changes for the Eco House; its element keeps whatever
                // the piece set up.
                case MapPieceType.Structure_HomeVillage_EcoHouse:
                    {
                         mappiece.DrawRect.X = 645;
                        mappiece.DrawRect.Y = 218;
                     mappiece.DrawRect.Width = 77;
                        mappiece.DrawRect.Height = 70;
                    }
                break;
                // Only the element's Y changes here, so its X, width and height stay as they were.
                case MapPieceType.Structure_HomeVillage_DNAEnhanceShop:
                    {
                        mappiece.DrawRect.X = 0;
                       mappiece.DrawRect.Y = 224;
                      mappiece.DrawRect.Width = 58;
                        mappiece.DrawRect.Height = 64;
                    }
                    mappiece.PieceElements[0].DrawRect.Y = 208;
                break;
                case MapPieceType.Structure_HomeVillage_DiceSmasherBuilding:
                    {
                        mappiece.DrawRect.X = 499;
                       mappiece.DrawRect.Y = 257;
                       mappiece.DrawRect.Width = 145;
                        mappiece.DrawRect.Height = 64;
                    }
                    mappiece.PieceElements[0].DrawRect.X = 499;
                    mappiece.PieceElements[0].DrawRect.Y = 209;
                    mappiece.PieceElements[0].DrawRect.Width = 145;
                    mappiece.PieceElements[0].DrawRect.Height = 48;
                break;
                // The Hunter's House element is only 9 tall: 215 + 9 = 224 lines it up with the
                // main Y.
                case MapPieceType.Structure_HomeVillage_HuntersHouse:
                    {
                        mappiece.DrawRect.X = 723;
                        mappiece.DrawRect.Y = 224;
                       mappiece.DrawRect.Width = 59;
                        mappiece.DrawRect.Height = 64;
                    }
                    mappiece.PieceElements[0].DrawRect.X = 723;
                    mappiece.PieceElements[0].DrawRect.Y = 215;
                    mappiece.PieceElements[0].DrawRect.Width = 59;
                    mappiece.PieceElements[0].DrawRect.Height = 9;
                break;
                // The main rectangle keeps its height here, and the element keeps its width and
                // height.
                case MapPieceType.Structure_HomeVillage_CaptureDiceShop:
                    {
                        mappiece.DrawRect.Y = 224;
                        mappiece.DrawRect.X = 177;
                       mappiece.DrawRect.Width=76;
                    }
                    mappiece.PieceElements[0].DrawRect.X = 177;
                    mappiece.PieceElements[0].DrawRect.Y = 208;
                break;
                case MapPieceType.Structure_HomeVillage_PhoenixUpgradeShop:
                    {
                        mappiece.DrawRect.X = 313;
                        mappiece.DrawRect.Y = 224;
                      mappiece.DrawRect.Width=62;
                       mappiece.DrawRect.Height = 64;
                    }
                    mappiece.PieceElements[0].DrawRect.X = 313;
                    mappiece.PieceElements[0].DrawRect.Y = 208;
                    mappiece.PieceElements[0].DrawRect.Width = 62;
                    mappiece.PieceElements[0].DrawRect.Height = 16;
                break;
                case MapPieceType.Structure_HomeVillage_DiceBuildingShop:
                    {
                        mappiece.DrawRect.X = 59;
                        mappiece.DrawRect.Y = 224;
                       mappiece.DrawRect.Width = 58;
                        mappiece.DrawRect.Height = 64;
                    }
                    mappiece.PieceElements[0].DrawRect.X = 59;
                    mappiece.PieceElements[0].DrawRect.Y = 208;
                    mappiece.PieceElements[0].DrawRect.Width = 58;
                    mappiece.PieceElements[0].DrawRect.Height = 16;
                break;
                case MapPieceType.Structure_HomeVillage_DicePlansShop:
                    {
                        mappiece.DrawRect.X = 118;

                        mappiece.DrawRect.Y = 224;
                        mappiece.DrawRect.Width = 57;
                        mappiece.DrawRect.Height = 64;
                    }
                    mappiece.PieceElements[0].DrawRect.X = 118;
                    mappiece.PieceElements[0].DrawRect.Y = 208;
                    mappiece.PieceElements[0].DrawRect.Width = 57;
                    mappiece.PieceElements[0].DrawRect.Height = 16;
                break;

                case MapPieceType.Structure_HomeVillage_MonsterSelect:
                    {
                       mappiece.DrawRect.X = 435;
                       mappiece.DrawRect.Y = 224;
                        mappiece.DrawRect.Width = 63;
                        mappiece.DrawRect.Height = 64;
                    }
                    mappiece.PieceElements[0].DrawRect.X = 435;  
                    mappiece.PieceElements[0].DrawRect.Y = 208;
                    mappiece.PieceElements[0].DrawRect.Width = 63;
                    mappiece.PieceElements[0].DrawRect.Height = 16;
                break;
                case MapPieceType.Structure_HomeVillage_Itemsshop:
                    {
                        mappiece.DrawRect.X = 254;
                        mappiece.DrawRect.Y = 224;
                        mappiece.DrawRect.Width = 58;
                        mappiece.DrawRect.Height = 66;
                    }
                    mappiece.PieceElements[0].DrawRect.X = 254;                   
                    mappiece.PieceElements[0].DrawRect.Y = 208;
                    mappiece.PieceElements[0].DrawRect.Width = 58;
                    mappiece.PieceElements[0].DrawRect.Height = 16;
                break;


                // The Mine gets no unbuilt rectangles, so it keeps its setup unless the
                // construction step below changes it.
                case MapPieceType.Structure_HomeVillage_Mine:
                    break;
                // Uses a lower row than the other buildings: the element at 296 with height 24
                // ends at 320, the main rectangle's Y.
                case MapPieceType.Structure_HomeVillage_ArchitectsOffice:
                    {
                        mappiece.DrawRect.X = 352;
                        mappiece.DrawRect.Y = 320;
                        mappiece.DrawRect.Width = 59;
                        mappiece.DrawRect.Height = 64;
                    }
                    mappiece.PieceElements[0].DrawRect.X = 352;
                    mappiece.PieceElements[0].DrawRect.Y = 296;
                    mappiece.PieceElements[0].DrawRect.Width = 59;
                    mappiece.PieceElements[0].DrawRect.Height = 24;
                    break;
            default:
                    break;
            }

            // Only buildings with a minimum above 1 use the staged construction look, and the
            // player's current saved level picks the stage.
            if (BuildingRevealManager.GetMinimumConstructionLevelForThisBuilding(mappiece.piecetype) > 1)
            {
                
                int BuildLevel = Player.BuildingConstructionLevel[BuildingRevealManager.GetPieceTypeToInt(mappiece.piecetype)];

                SetBuildingUnderConstruction(BuildLevel, mappiece,mappiece.piecetype);
            }
        }

        /// <summary>
        /// Acts only on buildings that need the architect. If the architect has made the building
        /// ready, levels 0, 1 and 2 each select a fixed stage with widths 50, 55 and 62, and any
        /// other level leaves the rectangles as they were. If it is not ready, both rectangles
        /// become 1 by 1 at 0,0.
        /// </summary>
        internal static void SetBuildingUnderConstruction(int BuildLevel,MapPiece mappiece, MapPieceType piecetype)
        {                   
            if (Architect_BuildingAvailable.DoesThisBuildingRequireTheArchitectToBuild(piecetype))
            {
                if (Architect_BuildingAvailable.IsThisBuildingReadyToBuildFromTheArchitect(piecetype))
                {
                    if (BuildLevel == 0)
                    {
                        // Moves the origin by half the width lost so the narrower stage stays
                        // centred. This reads the old DrawRect.Width, so it must run before the
                        // width is reassigned. Example: a 58-wide rectangle becoming 50 moves the
                        // origin left by (58 - 50) * 0.5 = 4. Because it subtracts instead of
                        // assigning, every extra call shifts the origin again.
                        mappiece.DrawOrigin.X -= (mappiece.DrawRect.Width - 50) * 0.5f;
                        // The element shares the piece's horizontal origin and gets a vertical
                        // origin of 11, matching the 11-pixel element height set below.
                        mappiece.PieceElements[0].DrawOrigin.X = mappiece.DrawOrigin.X;
                        mappiece.PieceElements[0].DrawOrigin.Y = 11;

                        mappiece.DrawRect.X = 593;
                        mappiece.DrawRect.Y = 332;
                        mappiece.DrawRect.Width = 50;
                        mappiece.DrawRect.Height = 51;

                        // The element ends at 321 + 11 = 332, the main rectangle's Y, so the
                        // stage's top strip sits directly above it.
                        mappiece.PieceElements[0].DrawRect.X = 593;
                        mappiece.PieceElements[0].DrawRect.Y = 321;
                        mappiece.PieceElements[0].DrawRect.Width = 50;
                        mappiece.PieceElements[0].DrawRect.Height = 11;
                    }
                    else if (BuildLevel == 1)
                    {
                        // Same centring rule with a 55-wide stage; a 63-wide rectangle shifts left
                        // by (63 - 55) * 0.5 = 4.
                        mappiece.DrawOrigin.X -= (mappiece.DrawRect.Width - 55) * 0.5f;
                        mappiece.PieceElements[0].DrawOrigin.X = mappiece.DrawOrigin.X;
                        mappiece.PieceElements[0].DrawOrigin.Y = 11;

                        mappiece.DrawRect.X = 537;
                        mappiece.DrawRect.Y = 332;
                        mappiece.DrawRect.Width = 55;
                        mappiece.DrawRect.Height = 52;

                        mappiece.PieceElements[0].DrawRect.X = 537;
                        mappiece.PieceElements[0].DrawRect.Y = 321;
                        mappiece.PieceElements[0].DrawRect.Width = 55;
                        mappiece.PieceElements[0].DrawRect.Height = 11;
                    }

                    else if (BuildLevel == 2)
                    {
                        // Same rule with width 62. A narrower old rectangle gives a negative shift
                        // and moves the origin right: a 58-wide one gives (58 - 62) * 0.5 = -2, so
                        // X grows by 2.
                        mappiece.DrawOrigin.X -= (mappiece.DrawRect.Width - 62) * 0.5f;
                        mappiece.PieceElements[0].DrawOrigin.X = mappiece.DrawOrigin.X;
                        mappiece.PieceElements[0].DrawOrigin.Y = 11;

                        mappiece.DrawRect.X = 473;
                        mappiece.DrawRect.Y = 332;
                        mappiece.DrawRect.Width = 62;
                        mappiece.DrawRect.Height = 52;

                        mappiece.PieceElements[0].DrawRect.X = 473;
                        mappiece.PieceElements[0].DrawRect.Y = 321;
                        mappiece.PieceElements[0].DrawRect.Width = 62;
                        mappiece.PieceElements[0].DrawRect.Height = 11;
                    }
                }
                else
                {
                    // A building that needs the architect but is not yet ready has both rectangles
                    // reduced to a single pixel at 0,0.
                    mappiece.DrawRect.X = 0;
                    mappiece.DrawRect.Y = 0;
                    mappiece.DrawRect.Width = 1;
                    mappiece.DrawRect.Height = 1;

                    mappiece.PieceElements[0].DrawRect.X = 0;
                    mappiece.PieceElements[0].DrawRect.Y = 0;
                    mappiece.PieceElements[0].DrawRect.Width = 1;
                    mappiece.PieceElements[0].DrawRect.Height = 1;
                }
            }

         
        }

        /// <summary>
        /// During three tutorial steps, narrows canPlaySound so only the building the step asks for
        /// plays a sound. In any other tutorial step the value already in canPlaySound is left
        /// unchanged.
        /// </summary>
        public void CheckWhetherCanPlaySound(MapPiece piece)
        {
            if (Game1.tutorialmode == ActiveTutorialMode.Menu_TownReveal_ExplainClickOnBuilding)
            {
                if (piece.piecetype == MapPieceType.Structure_HomeVillage_MonsterSelect)
                {
                    canPlaySound = true;
                }
                else
                {
                    canPlaySound = false;
                }
            }
            else if (Game1.tutorialmode == ActiveTutorialMode.Menu_AssignMonster03_TapTheMOnsterPen)
            {
                if (piece.piecetype == MapPieceType.Structure_HomeVillage_MonsterSelect)
                {
                    canPlaySound = true;
                }
                else
               {
                    canPlaySound = false;
                }
            }
            else if (Game1.tutorialmode == ActiveTutorialMode.Menu_RevealEcoHouse03_BuildHouse)
            {
                if (piece.piecetype == MapPieceType.Structure_HomeVillage_EcoHouse)
                {
                    canPlaySound = true;
                }
                else
                {
                    canPlaySound = false;
                }
            }
        
        }

        /// <summary>
        /// Handles one update for the piece. Taps are read only on mobile; on other platforms
        /// ActivatedBuilding stays false, so only the component and build tool are updated. A tap
        /// leads to at most one outcome, a shopkeeper hint or an activation, never both, because
        /// the hint branch always clears ActivatedBuilding.
        /// </summary>
        public void UpdateBuilding(Vector2[] ReleaseTapArray, float DeltaTime, MapPiece piece, Vector2 OffsetInWorldSpace, Player localplayer, SpriteFont GameFont,int SelectedLocalPlayerID)
        {
            // Reset on every call because the flag is static and may still hold another building's
            // tutorial restriction.
            canPlaySound = true;

            bool ActivatedBuilding = false;
            
            if (Game1.Platform_IsMobile)
            {
                // During the Eco House build tutorial only the Eco House polls for taps; other
                // buildings skip UpdateMobileBuilding and cannot be activated.
                if (Game1.tutorialmode == ActiveTutorialMode.Menu_RevealEcoHouse03_BuildHouse)
                {
                    if(piece.piecetype != MapPieceType.Structure_HomeVillage_EcoHouse)
                    {

                    }
                    else
                    {
                        ActivatedBuilding = mobilebuilding.UpdateMobileBuilding(ReleaseTapArray, piece, OffsetInWorldSpace);

                    }
                }
                else
                {
                        ActivatedBuilding = mobilebuilding.UpdateMobileBuilding(ReleaseTapArray, piece, OffsetInWorldSpace);
                }

                // Sound rules are narrowed only during tutorials; outside them every activation
                // plays the navigate sound.
                if (Game1.tutorialmode != ActiveTutorialMode.None)
                {
                 
                    CheckWhetherCanPlaySound(piece);
                }

                // The sound plays before the checks below, so a tap that later becomes a hint or
                // is cancelled by progress rules still makes the sound.
                if (ActivatedBuilding == true && canPlaySound == true)
                {
                    Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_Navigate);
                }

                bool IsShopKeepPotentiallySpeaking = false;

                bool IsRandomDialogue = false;

                // Tapping an unbuilt building never opens it; it can only lead to the shopkeeper's
                // hint.
                if (ActivatedBuilding == true && BuildingIsBuilt == false)
                {
                    IsShopKeepPotentiallySpeaking = true;
                }

                if (ActivatedBuilding == true && BuildingIsBuilt == true)
                {
                    bool ForceShopgKeeperSpeach = false;
                    if(piece.piecetype == MapPieceType.Structure_HomeVillage_Mine && Game1.Fature_MinerForUncutDiceHasBeenNotBeenFoundYet == true)
                    {
                        ForceShopgKeeperSpeach = true;

                    }

                    if (piece.piecetype == MapPieceType.Structure_HomeVillage_BargainHouse)
                    {
                        ForceShopgKeeperSpeach = true;

                    }

                    // Game1.Rnd.Next(0, 6) yields 0 to 5, so the values 0, 1 and 2 send half the
                    // taps on a built building to random dialogue instead of opening it. The Mine
                    // while its miner flag is set, and the Bargain House, always take the dialogue
                    // path.
                    if (Game1.Rnd.Next(0, 6) < 3 || ForceShopgKeeperSpeach == true)
                    {                        
                            IsRandomDialogue = true;
                            IsShopKeepPotentiallySpeaking = true;
                            ActivatedBuilding = false;                                             
                    }

                    // These four types cancel the dialogue roll and always open, whatever the
                    // random value was.
                    if(piece.piecetype == MapPieceType.Structure_HomeVillage_SpaGuysMassageHouse ||
                        piece.piecetype == MapPieceType.Structure_HomeVillage_PhoenixUpgradeShop ||
                        piece.piecetype == MapPieceType.Structure_HomeVillage_MonsterSelect ||
                        piece.piecetype == MapPieceType.Structure_HomeVillage_Itemsshop)
                    {
                        IsRandomDialogue = false;
                        IsShopKeepPotentiallySpeaking = false;
                        ActivatedBuilding = true;
                    }
                }
               
                // In the monster-pen tutorial step, other buildings cannot be opened and no
                // building shows a hint.
                if (Game1.tutorialmode == ActiveTutorialMode.Menu_AssignMonster03_TapTheMOnsterPen )
                {

                    if (piece.piecetype != MapPieceType.Structure_HomeVillage_MonsterSelect)
                    {
                        ActivatedBuilding = false;
                    }

                    IsShopKeepPotentiallySpeaking = false;
                }

                if (IsShopKeepPotentiallySpeaking == true)
                {
                    // During the town reveal steps only the monster pen may speak, and only while
                    // its construction level is still 0.
                    if (Game1.tutorialmode == ActiveTutorialMode.Menu_TownReveal_ExplainClickOnBuilding || Game1.tutorialmode == ActiveTutorialMode.Menu_TownReveal_WaitToReturnToMapView)
                    {
                        if (piece.piecetype != MapPieceType.Structure_HomeVillage_MonsterSelect)
                        {
                            IsShopKeepPotentiallySpeaking = false;
                        }
                        if(Player.BuildingConstructionLevel[BuildingRevealManager.GetPieceTypeToInt(MapPieceType.Structure_HomeVillage_MonsterSelect)] != 0)
                        { 
                            IsShopKeepPotentiallySpeaking = false;
                        }                        
                    }

                    if (Game1.tutorialmode == ActiveTutorialMode.Menu_AssignMonster03_TapTheMOnsterPen)
                    {
                        IsShopKeepPotentiallySpeaking = false;
                    }
                    // Every tap that reaches the hint branch is cancelled as an activation, even
                    // when the rules above then suppress the hint itself.
                    ActivatedBuilding = false;
                    if (IsShopKeepPotentiallySpeaking == true)
                    {
                        ActivateBuildingHint(piece, GameFont, localplayer, IsRandomDialogue);
                    }
                }
                // Buildings cannot be opened until area 0 has at least two completed levels; a
                // hint already shown above is not affected.
                if (Player.CompletedLevelsPerArea[0] < 2)
                {
                    ActivatedBuilding = false;
                }




                // Repeats the monster-pen tutorial restriction after the hint logic, so other
                // buildings stay closed during that step.
                if (Game1.tutorialmode == ActiveTutorialMode.Menu_AssignMonster03_TapTheMOnsterPen && piece.piecetype != MapPieceType.Structure_HomeVillage_MonsterSelect)
                {
                    ActivatedBuilding = false;
                    IsShopKeepPotentiallySpeaking = false;
                }


            }



                // Runs on every platform, whether or not the piece was tapped.
                if (buildingcomponent != null)
                {                    
                    buildingcomponent.UpdateBuildingComponent(DeltaTime, piece);
                }

            // The overlay and IAP checks inside AttemptToActivateBuilding can still block this.
            if (ActivatedBuilding == true)
            {
                AttemptToActivateBuilding(piece, localplayer, GameFont,SelectedLocalPlayerID);
            }


            // Both conditions are needed because buildtool is not cleared when IsWaitingForReveal
            // later becomes false.
            if (IsWaitingForReveal == true && buildtool != null)
            {
                buildtool.UpdateBuildTool(DeltaTime);
            }
        }     

        /// <summary>
        /// Draws the component with pointspritebatch and the build tool with spritebatchtoplayer.
        /// Each part is drawn only when it exists, and the tool only while the building is still
        /// waiting for reveal.
        /// </summary>
        public void DrawBuildingComponents(SpriteBatch pointspritebatch, Texture2D SpriteSheet, Vector2 PieceLocationPlusOffetInWorldSpace, Texture2D OverWorldSheet, MapPiece piece, SpriteBatch spritebatchtoplayer)
        {        
            if(buildingcomponent != null)
            {
                buildingcomponent.DrawBuildingComponent(pointspritebatch,SpriteSheet, PieceLocationPlusOffetInWorldSpace);                
            }


             if (IsWaitingForReveal == true && buildtool!=null)
             {
                buildtool.DrawBuildTool(spritebatchtoplayer, OverWorldSheet, PieceLocationPlusOffetInWorldSpace,piece.OffsetToCenter, piece.scale);
             }
        }

        /// <summary>
        /// Opens the overworld hint for this building and passes this manager to the hint manager.
        /// A building that needs the architect shows no hint until the architect has made it ready;
        /// other buildings always show it.
        /// </summary>
        public void ActivateBuildingHint(MapPiece piece, SpriteFont GameFont, Player localplayer, bool IsRandomDialogue)
        {
            bool CanBeActivated = true;

            if(Architect_BuildingAvailable.DoesThisBuildingRequireTheArchitectToBuild(piece.piecetype) == true)
            {
                if (Architect_BuildingAvailable.IsThisBuildingReadyToBuildFromTheArchitect(piece.piecetype) == false)
                {
                    CanBeActivated = false;
                }
            }

            if (CanBeActivated == true)
            {
                OverworldManager.overworldhintmanager.ActivateNewOverWorldHintManager(this, piece, GameFont, localplayer, IsRandomDialogue);
            }
        }

        /// <summary>
        /// Ignored while any overlay is open or the IAP viewer is active, so a tap cannot open a
        /// second screen on top of one already showing.
        /// </summary>
        public void AttemptToActivateBuilding(MapPiece piece, Player localplayer, SpriteFont GameFont,int SelectedLocalPlayerID)
        {
         
            if (Game1.overlaymode == OverlayMode.None && IAP_OverLayController.IAPViewerActive == false)
            {
                ActivateBuilingShortcutByPieceType(piece.piecetype, localplayer, GameFont,SelectedLocalPlayerID);
            }
        }

        /// <summary>
        /// Maps a building type to where a tap leads. Menu buildings set Game1.forcemenustatetoThis
        /// and mark the request as coming from the town map shortcut. Interior buildings set
        /// Game1.overlaymode to BuildingInteriorSetUp and name the interior in ShopInteriorManager.
        /// The Mine and the Bargain House open the IAP overlay, and unlisted types do nothing.
        /// </summary>
        internal static void ActivateBuilingShortcutByPieceType(MapPieceType piecetype, Player localplayer, SpriteFont GameFont, int SelectedLocalPlayerID)
        {
            switch (piecetype)
            {
                case MapPieceType.Structure_HomeVillage_MonsterSelect:
                    Game1.forcemenustatetoThis = CustomizationMode.ForceToMonsterSelect;
                    Game1.ForcedStateCameFromTownMapShortCut = true;
                    DiceSmasher.CameFromTownMap = true;
                    break;

                case MapPieceType.Structure_HomeVillage_inn:
                    Game1.forcemenustatetoThis = CustomizationMode.ForceToHeroSelect;
                    Game1.ForcedStateCameFromTownMapShortCut = true;
                    DiceSmasher.CameFromTownMap = true;
                    break;

                case MapPieceType.Structure_HomeVillage_HuntersHouse:
                    Game1.forcemenustatetoThis = CustomizationMode.ForceToHuntersHouse;
                    Game1.ForcedStateCameFromTownMapShortCut = true;
                    DiceSmasher.CameFromTownMap = true;
                    break;

                // Opens dice selection for whichever of hero or monster is currently chosen for
                // customization.
                case MapPieceType.Structure_HomeVillage_DiceBuildingShop:
                    if (Game1.HeroSelectedForCustomizationRatherThanMonster == true)
                    {
                        Game1.forcemenustatetoThis = CustomizationMode.ForceToHeroDiceSelect;
                    }
                    else
                    {
                        Game1.forcemenustatetoThis = CustomizationMode.ForceToMonsterDiceSelect;
                    }

                    Game1.ForcedStateCameFromTownMapShortCut = true;
                    break;

                // The net effect matches the Dice Building Shop: hero customization leads to hero
                // dice selection and monster customization to monster dice selection, because the
                // second test overrides the else branch.
                case MapPieceType.Structure_HomeVillage_DicePlansShop:
                    if (Game1.HeroSelectedForCustomizationRatherThanMonster == true)
                    {
                        Game1.forcemenustatetoThis = CustomizationMode.ForceToHeroDiceSelect;
                    }
                    else
                    {
                        Game1.forcemenustatetoThis = CustomizationMode.ForceToHeroDiceSelect;
                    }
                    if (Game1.HeroSelectedForCustomizationRatherThanMonster == false)
                    {
                        Game1.forcemenustatetoThis = CustomizationMode.ForceToMonsterDiceSelect;
                    }
                    Game1.ForcedStateCameFromTownMapShortCut = true;
                    break;


                case MapPieceType.Structure_HomeVillage_CaptureDiceShop:
                    Game1.forcemenustatetoThis = CustomizationMode.ForeToCaptureDice;
                    Game1.ForcedStateCameFromTownMapShortCut = true;
                    break;

                case MapPieceType.Structure_HomeVillage_Itemsshop:
                    Game1.forcemenustatetoThis = CustomizationMode.ForceToItemSelect;
                    Game1.ForcedStateCameFromTownMapShortCut = true;
                    break;


                // The Mine opens the in-app purchase overlay rather than a menu.
                case MapPieceType.Structure_HomeVillage_Mine:
                    Game1.iapoverlay.ActivateIAP(localplayer, false, GameFont);
                    break;


                case MapPieceType.Structure_HomeVillage_EcoHouse:
                    DiceSmasher.CameFromTownMap = true;
                    // Runs the pet selection first, so
                    // CharacterSelect.SelectedPetMonsterControllerID can move to another slot
                    // before the eco view opens; the view opens whatever the result.
                    bool found = AttemptToSelectAmonsterIfHeroActive(localplayer, SelectedLocalPlayerID);
                    Game1.forcemenustatetoThis = CustomizationMode.ForceToFreeMonsterEcoView;
                    CharacterSelect_MonsterSellSystem.CameFromTownMap = true;
                    Game1.ForcedStateCameFromTownMapShortCut = true;
                    break;


                case MapPieceType.Structure_HomeVillage_DNAEnhanceShop:
                    // The DNA view opens only when monster customization is active or the hero's
                    // selected pet checks out; otherwise the tap does nothing.
                    bool found2 = AttemptToSelectAmonsterIfHeroActive(localplayer, SelectedLocalPlayerID);
                    if (found2 == true)
                    {
                        Game1.forcemenustatetoThis = CustomizationMode.ForceToDNAView;
                        Game1.ForcedStateCameFromTownMapShortCut = true;
                    }                   
                    break;


                case MapPieceType.Structure_HomeVillage_DiceSmasherBuilding:
                    Game1.overlaymode = OverlayMode.DiceSmashingSetUp;
                    DiceSmasher.CameFromTownMap = true;
                    break;


                // The Phoenix and Architect interiors open without the construction-level check
                // that the later cases use.
                case MapPieceType.Structure_HomeVillage_PhoenixUpgradeShop:
                    Game1.overlaymode = OverlayMode.BuildingInteriorSetUp;
                    ShopInteriorManager.InteriorThatWillBeActivated = MapPieceType.Structure_HomeVillage_PhoenixUpgradeShop;
                    break;

                case MapPieceType.Structure_HomeVillage_ArchitectsOffice:
                    Game1.overlaymode = OverlayMode.BuildingInteriorSetUp;
                    ShopInteriorManager.InteriorThatWillBeActivated = MapPieceType.Structure_HomeVillage_ArchitectsOffice;
                    break;

                // Each case from here repeats the test IsThisBuildingVisuallyLocked uses for its
                // return value, so only a built building opens its interior.
                case MapPieceType.Structure_HomeVillage_QuestHouse:
                    if (Player.BuildingConstructionLevel[BuildingRevealManager.GetPieceTypeToInt(piecetype)] >= BuildingRevealManager.GetMinimumConstructionLevelForThisBuilding(piecetype))
                    {
                        Game1.overlaymode = OverlayMode.BuildingInteriorSetUp;
                        ShopInteriorManager.InteriorThatWillBeActivated = MapPieceType.Structure_HomeVillage_QuestHouse;
                    }
                    break;
                case MapPieceType.Structure_HomeVillage_Cinema:
                    if (Player.BuildingConstructionLevel[BuildingRevealManager.GetPieceTypeToInt(piecetype)] >= BuildingRevealManager.GetMinimumConstructionLevelForThisBuilding(piecetype))
                    {
                        Game1.overlaymode = OverlayMode.BuildingInteriorSetUp;
                        ShopInteriorManager.InteriorThatWillBeActivated = MapPieceType.Structure_HomeVillage_Cinema;
                    }
                    break;
                case MapPieceType.Structure_HomeVillage_CosplayConventionCenter:
                    if (Player.BuildingConstructionLevel[BuildingRevealManager.GetPieceTypeToInt(piecetype)] >= BuildingRevealManager.GetMinimumConstructionLevelForThisBuilding(piecetype))
                    {
                        Game1.overlaymode = OverlayMode.BuildingInteriorSetUp;
                        ShopInteriorManager.InteriorThatWillBeActivated = MapPieceType.Structure_HomeVillage_CosplayConventionCenter;
                    }
                    break;

                case MapPieceType.Structure_HomeVillage_CostumeStore:
                    if (Player.BuildingConstructionLevel[BuildingRevealManager.GetPieceTypeToInt(piecetype)] >= BuildingRevealManager.GetMinimumConstructionLevelForThisBuilding(piecetype))
                    {
                        Game1.overlaymode = OverlayMode.BuildingInteriorSetUp;
                        ShopInteriorManager.InteriorThatWillBeActivated = MapPieceType.Structure_HomeVillage_CostumeStore;
                    }
                    break;
                // Sets the monster bargain and item-house view flags, then opens the IAP overlay.
                case MapPieceType.Structure_HomeVillage_BargainHouse:
                    if (Player.BuildingConstructionLevel[BuildingRevealManager.GetPieceTypeToInt(piecetype)] >= BuildingRevealManager.GetMinimumConstructionLevelForThisBuilding(piecetype))
                    {
                        IAP_OverLayController.ForceMonsterBargains = true;
                        FirstTimeBuyerSystem.EnableThisItemHouseView = true;
                        Game1.iapoverlay.ActivateIAP(localplayer, false, GameFont);
                        ShopInteriorManager.InteriorThatWillBeActivated = MapPieceType.Structure_HomeVillage_QuestHouse;
                    }
                    break;
                case MapPieceType.Structure_HomeVillage_CryoBuilding:
                    if (Player.BuildingConstructionLevel[BuildingRevealManager.GetPieceTypeToInt(piecetype)] >= BuildingRevealManager.GetMinimumConstructionLevelForThisBuilding(piecetype))
                    {
                        Game1.overlaymode = OverlayMode.BuildingInteriorSetUp;
                        ShopInteriorManager.InteriorThatWillBeActivated = MapPieceType.Structure_HomeVillage_CryoBuilding;
                    }
                    break;
                case MapPieceType.Structure_HomeVillage_HallOfRecords:
                    if (Player.BuildingConstructionLevel[BuildingRevealManager.GetPieceTypeToInt(piecetype)] >= BuildingRevealManager.GetMinimumConstructionLevelForThisBuilding(piecetype))
                    {
                        Game1.overlaymode = OverlayMode.BuildingInteriorSetUp;
                        ShopInteriorManager.InteriorThatWillBeActivated = MapPieceType.Structure_HomeVillage_HallOfRecords;
                    }
                    break;
                case MapPieceType.Structure_HomeVillage_JobCenter:
                    if (Player.BuildingConstructionLevel[BuildingRevealManager.GetPieceTypeToInt(piecetype)] >= BuildingRevealManager.GetMinimumConstructionLevelForThisBuilding(piecetype))
                    {
                        Game1.overlaymode = OverlayMode.BuildingInteriorSetUp;
                        ShopInteriorManager.InteriorThatWillBeActivated = MapPieceType.Structure_HomeVillage_JobCenter;
                    }
                    break;
                case MapPieceType.Structure_HomeVillage_DyeShop:
                    if (Player.BuildingConstructionLevel[BuildingRevealManager.GetPieceTypeToInt(piecetype)] >= BuildingRevealManager.GetMinimumConstructionLevelForThisBuilding(piecetype))
                    {
                        Game1.overlaymode = OverlayMode.BuildingInteriorSetUp;
                        ShopInteriorManager.InteriorThatWillBeActivated = MapPieceType.Structure_HomeVillage_DyeShop;
                    }
                    break;
                case MapPieceType.Structure_HomeVillage_MonsterPedia:
                    if (Player.BuildingConstructionLevel[BuildingRevealManager.GetPieceTypeToInt(piecetype)] >= BuildingRevealManager.GetMinimumConstructionLevelForThisBuilding(piecetype))
                    {
                        Game1.overlaymode = OverlayMode.BuildingInteriorSetUp;
                        ShopInteriorManager.InteriorThatWillBeActivated = MapPieceType.Structure_HomeVillage_MonsterPedia;
                    }
                    break;
                case MapPieceType.Structure_HomeVillage_PunkRockClub:
                    if (Player.BuildingConstructionLevel[BuildingRevealManager.GetPieceTypeToInt(piecetype)] >= BuildingRevealManager.GetMinimumConstructionLevelForThisBuilding(piecetype))
                    {
                        Game1.overlaymode = OverlayMode.BuildingInteriorSetUp;
                        ShopInteriorManager.InteriorThatWillBeActivated = MapPieceType.Structure_HomeVillage_PunkRockClub;
                    }
                    break;
                case MapPieceType.Structure_HomeVillage_SaleCamp:
                    if (Player.BuildingConstructionLevel[BuildingRevealManager.GetPieceTypeToInt(piecetype)] >= BuildingRevealManager.GetMinimumConstructionLevelForThisBuilding(piecetype))
                    {
                        Game1.overlaymode = OverlayMode.BuildingInteriorSetUp;
                        ShopInteriorManager.InteriorThatWillBeActivated = MapPieceType.Structure_HomeVillage_SaleCamp;
                    }
                    break;
                case MapPieceType.Structure_HomeVillage_GrowthChamber:
                    if (Player.BuildingConstructionLevel[BuildingRevealManager.GetPieceTypeToInt(piecetype)] >= BuildingRevealManager.GetMinimumConstructionLevelForThisBuilding(piecetype))
                    {
                        Game1.overlaymode = OverlayMode.BuildingInteriorSetUp;
                        ShopInteriorManager.InteriorThatWillBeActivated = MapPieceType.Structure_HomeVillage_GrowthChamber;
                    }
                    break;
                case MapPieceType.Structure_HomeVillage_StickerMuseeum:
                    if (Player.BuildingConstructionLevel[BuildingRevealManager.GetPieceTypeToInt(piecetype)] >= BuildingRevealManager.GetMinimumConstructionLevelForThisBuilding(piecetype))
                    {
                        Game1.overlaymode = OverlayMode.BuildingInteriorSetUp;
                        ShopInteriorManager.InteriorThatWillBeActivated = MapPieceType.Structure_HomeVillage_StickerMuseeum;
                    }
                    break;
                case MapPieceType.Structure_HomeVillage_YardSale:
                    if (Player.BuildingConstructionLevel[BuildingRevealManager.GetPieceTypeToInt(piecetype)] >= BuildingRevealManager.GetMinimumConstructionLevelForThisBuilding(piecetype))
                    {
                        Game1.overlaymode = OverlayMode.BuildingInteriorSetUp;
                        ShopInteriorManager.InteriorThatWillBeActivated = MapPieceType.Structure_HomeVillage_YardSale;
                    }
                    break;

                case MapPieceType.Structure_HomeVillage_PoliceStation:
                    if (Player.BuildingConstructionLevel[BuildingRevealManager.GetPieceTypeToInt(piecetype)] >= BuildingRevealManager.GetMinimumConstructionLevelForThisBuilding(piecetype))
                    {
                        Game1.overlaymode = OverlayMode.BuildingInteriorSetUp;
                        ShopInteriorManager.InteriorThatWillBeActivated = MapPieceType.Structure_HomeVillage_PoliceStation;
                    }
                    break;

                default:
                    break;
            }
        }


        /// <summary>
        /// Returns whether a monster-only screen can be opened for the current selection. With
        /// monster customization active it always returns true. With a hero active, it returns true
        /// only when the hero's selected pet slot holds a pet with a petmonster, a MonsterID other
        /// than -1 and a template index other than -1. If the selected slot itself is null, nothing
        /// else happens and it returns false.
        /// </summary>
        internal static bool AttemptToSelectAmonsterIfHeroActive(Player localplayer, int SelectedLocalPlayerID)
        {
            bool CanAccessFreeHouse = false;

            if (Game1.HeroSelectedForCustomizationRatherThanMonster == true)
            {
                bool Found = false;
                // A value of -1 is turned into slot 0 and stored back, so the shared selection
                // changes even when the call returns false.
                if (CharacterSelect.SelectedPetMonsterControllerID == -1)
                {
                    CharacterSelect.SelectedPetMonsterControllerID = 0;
                }
                    if (localplayer.heroes[SelectedLocalPlayerID].PetMonsters[CharacterSelect.SelectedPetMonsterControllerID] != null)
                    {
                        if (localplayer.heroes[SelectedLocalPlayerID].PetMonsters[CharacterSelect.SelectedPetMonsterControllerID].petmonster != null && localplayer.heroes[SelectedLocalPlayerID].PetMonsters[CharacterSelect.SelectedPetMonsterControllerID].MonsterID != -1
                        && localplayer.heroes[SelectedLocalPlayerID].PetMonsters[CharacterSelect.SelectedPetMonsterControllerID].petmonster.TemplateCharacterArrayIndexID != -1)
                        {
                            Found = true;
                        }

                        if (Found == false)
                        {
                            // The scan only moves SelectedPetMonsterControllerID. Found is never
                            // set inside it, so every slot is visited, the index ends on the last
                            // slot whose MonsterID is not -1, and the call still returns false.
                            // Example: slots with IDs 5, -1, 7 leave the index at 2.
                            for (int i = 0; i < localplayer.heroes[SelectedLocalPlayerID].PetMonsters.Length; i++)
                            {
                                if (Found == false)
                                {
                                    if (localplayer.heroes[SelectedLocalPlayerID].PetMonsters[i].MonsterID != -1 && localplayer.heroes[SelectedLocalPlayerID].PetMonsters[i].MonsterID != -1)
                                    {
                                        CharacterSelect.SelectedPetMonsterControllerID = i;
                                    }
                                }
                            }
                        }
                    }
                

                if (Found == true)
                {
                    CanAccessFreeHouse = true;
                }
            }
            else
            {
                // Monster customization needs no pet lookup.
                CanAccessFreeHouse = true;
            }

            return CanAccessFreeHouse;
        }

    }
}
