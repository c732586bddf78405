/*
 * Shows the speech box that appears when the player interacts with a home-village building piece
 * on the overworld. The constructor picks one string from TransitionalText in steps: first the
 * piece type, then the building manager's reveal and built flags, then the random-dialogue flag.
 * It may then replace that choice with construction-progress text read from Player and
 * BuildingRevealManager. The chosen text goes into a new TutorialBox, and a LerpHandler_Float
 * supplies the vertical offset the box is drawn at. Callers run UpdateTextBoxManager each frame
 * and DrawTextBoxManager to render, can swap in reveal text with SetUpReveal, and call
 * DeactivateTextBox to run the lerp back the other way.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;

using PrilaTro.Overworld.MapPieceTypes;
using PrilaTro.Overworld.MapPieceTypes.Building;


namespace PrilaTro.Overworld
{
    /// <summary>
    /// Holds one box at a time. The constructor and SetUpReveal both replace tutbox and lerper
    /// outright, so any text shown before is dropped rather than queued. Nothing here checks the
    /// fields for null, so update and draw rely on the constructor having set them, which it does
    /// on every path.
    /// </summary>
    class TextBoxManager
    {
        /// <summary>
        /// Box that lays out and draws the chosen text. It is rebuilt by the constructor and by
        /// SetUpReveal, and read by UpdateTextBoxManager and DrawTextBoxManager.
        /// </summary>
        TutorialBox tutbox;
        /// <summary>
        /// Its Value becomes the y offset in DrawTextBoxManager, so it decides where the box sits
        /// vertically. Setup calls SetLerp with 0 then -500, and DeactivateTextBox calls it with
        /// those two swapped.
        /// </summary>
        LerpHandler_Float lerper;

        /// <summary>
        /// Set to 0.5 in the constructor and lowered by DeltaTime on every update with no clamp, so
        /// it keeps falling below zero once half a second of updates has passed. SetUpReveal leaves
        /// it at whatever value it has reached.
        /// </summary>
        float tapDelay;

        /// <summary>
        /// Builds the text in three stages: the per-building switch, then the construction block
        /// that can overwrite its result, then the box and lerp setup. Most building cases check in
        /// a fixed order: IsWaitingForReveal, then not BuildingIsBuilt, then IsRandomDialogue, then
        /// a help text. A building still awaiting its reveal therefore never reaches the random
        /// lines, even when IsRandomDialogue is true. Some cases also write shared state: the items
        /// shop and the mine set OverWorldHintManager fields, and the architect's reveal raises
        /// Player.NumberOfBuildingPiecesStored.
        /// </summary>
        public TextBoxManager(BuildingManager buildingmanager, MapPiece mappiece, SpriteFont GameFont, bool IsRandomDialogue)
        {
            // Any path that assigns nothing keeps this initial value. Examples are the inn with
            // IsRandomDialogue false, the mine while waiting for reveal, and the monster select,
            // upgrade shop and spa cases when built with IsRandomDialogue true. A piece type with
            // no case also keeps it, unless the construction block below replaces it.
            string textstring = "Null STring";
            
            // Keyed only on the piece type, with no default case, so an unlisted type passes
            // through with the text unchanged. Every case ends in break, so at most one branch
            // chain runs per box.
            switch (mappiece.piecetype) 
            {
                #region A

                // This case is the template for most that follow: reveal text while the manager
                // waits for a reveal, a hint while the building is not built, a random line when
                // built with IsRandomDialogue set, and otherwise a help text.
                case MapPieceType.Structure_HomeVillage_CaptureDiceShop:
                    // The reveal flag is tested before the built flag, so a building that is
                    // waiting for its reveal gets the reveal text whatever BuildingIsBuilt says.
                    if (buildingmanager.IsWaitingForReveal)
                        textstring = TransitionalText.BuildingReveal_CaptureDice;
                    else if (!buildingmanager.BuildingIsBuilt)
                    {
                        textstring = TransitionalText.BuildingHint_CaptureDice;
                    }
                    else if (IsRandomDialogue)
                    {
                        // The switch below handles indices 0 through 6, mapping 0 to Dialogue01 up
                        // to 6 to Dialogue07. An index with no case would leave textstring as it
                        // was.
                        int randomTextIndex = Game1.Rnd.Next(0, 7);

                        switch (randomTextIndex)
                        {
                            case 0: textstring = TransitionalText.BuildingDialogue_CaptureDice01; break;
                            case 1: textstring = TransitionalText.BuildingDialogue_CaptureDice02; break;
                            case 2: textstring = TransitionalText.BuildingDialogue_CaptureDice03; break;
                            case 3: textstring = TransitionalText.BuildingDialogue_CaptureDice04; break;
                            case 4: textstring = TransitionalText.BuildingDialogue_CaptureDice05; break;
                            case 5: textstring = TransitionalText.BuildingDialogue_CaptureDice06; break;
                            case 6: textstring = TransitionalText.BuildingDialogue_CaptureDice07; break;
                        }
                    }
                    else // If it is not reveal or dialogue, set to hint
                    {
                        // Reached only when the building is built and IsRandomDialogue is false,
                        // so this help text, rather than the plain building hint, is what a
                        // non-random visit shows.
                        textstring = TransitionalText.BuildingHint_CaptureDiceHelp1;
                    }
                break;

                // Same chain as the capture dice shop, using the builder texts. Its random pick
                // again has seven cases, indices 0 through 6.
                case MapPieceTypes.MapPieceType.Structure_HomeVillage_DiceBuildingShop:
                    if (buildingmanager.IsWaitingForReveal)
                        textstring = TransitionalText.BuildingReveal_BuildDice;
                    else if (!buildingmanager.BuildingIsBuilt)
                    {
                        textstring = TransitionalText.BuildingHint_DiceBuilder;
                    }
                    else if (IsRandomDialogue)
                    {
                        // Seven builder lines, one per index 0 to 6, in the same order as their
                        // numbered names.
                        int randomTextIndex = Game1.Rnd.Next(0, 7);

                        switch (randomTextIndex)
                        {
                            case 0: textstring = TransitionalText.BuildingDialogue_Builder01; break;
                            case 1: textstring = TransitionalText.BuildingDialogue_Builder02; break;
                            case 2: textstring = TransitionalText.BuildingDialogue_Builder03; break;
                            case 3: textstring = TransitionalText.BuildingDialogue_Builder04; break;
                            case 4: textstring = TransitionalText.BuildingDialogue_Builder05; break;
                            case 5: textstring = TransitionalText.BuildingDialogue_Builder06; break;
                            case 6: textstring = TransitionalText.BuildingDialogue_Builder07; break;
                        }
                    }
                    else // If it is not reveal or dialogue, set to hint
                    {
                        textstring = TransitionalText.BuildingHint_DiceBuilderHelp;
                    }
                    break;

                // Same chain as above, using the dice plans texts, with seven random lines Plans01
                // to Plans07.
                case MapPieceType.Structure_HomeVillage_DicePlansShop:
                    if (buildingmanager.IsWaitingForReveal)
                        textstring = TransitionalText.BuildingReveal_DicePlans;
                    else if (!buildingmanager.BuildingIsBuilt)
                    {
                    textstring = TransitionalText.BuildingHint_DicePlans;
                    }
                    else if (IsRandomDialogue)
                    {
                        int randomTextIndex = Game1.Rnd.Next(0, 7);

                        switch (randomTextIndex)
                        {
                            case 0: textstring = TransitionalText.BuildingDialogue_Plans01; break;
                            case 1: textstring = TransitionalText.BuildingDialogue_Plans02; break;
                            case 2: textstring = TransitionalText.BuildingDialogue_Plans03; break;
                            case 3: textstring = TransitionalText.BuildingDialogue_Plans04; break;
                            case 4: textstring = TransitionalText.BuildingDialogue_Plans05; break;
                            case 5: textstring = TransitionalText.BuildingDialogue_Plans06; break;
                            case 6: textstring = TransitionalText.BuildingDialogue_Plans07; break;
                        }
                    }
                    else // If it is not reveal or dialogue, set to hint
                    {
                        textstring = TransitionalText.BuildingHint_DicePlansHelp;
                    }
                    break;

                // Same chain, using the dice smasher texts, with seven random Smasher lines keyed
                // 0 to 6.
                case MapPieceTypes.MapPieceType.Structure_HomeVillage_DiceSmasherBuilding:
                    if (buildingmanager.IsWaitingForReveal)
                        textstring = TransitionalText.BuildingReveal_DiceSmasher;
                    else if (!buildingmanager.BuildingIsBuilt)
                    {
                    textstring = TransitionalText.BuildingHint_DiceSmasher;
                    }
                    else if (IsRandomDialogue)
                    {
                        int randomTextIndex = Game1.Rnd.Next(0, 7);

                        switch (randomTextIndex)
                        {
                            case 0: textstring = TransitionalText.BuildingDialogue_Smasher01; break;
                            case 1: textstring = TransitionalText.BuildingDialogue_Smasher02; break;
                            case 2: textstring = TransitionalText.BuildingDialogue_Smasher03; break;
                            case 3: textstring = TransitionalText.BuildingDialogue_Smasher04; break;
                            case 4: textstring = TransitionalText.BuildingDialogue_Smasher05; break;
                            case 5: textstring = TransitionalText.BuildingDialogue_Smasher06; break;
                            case 6: textstring = TransitionalText.BuildingDialogue_Smasher07; break;
                        }
                    }
                    else // If it is not reveal or dialogue, set to hint
                    {
                        textstring = TransitionalText.BuildingHint_DiceSmasherHelp;
                    }
                    break;

                // Same chain, using the DNA shop texts, with seven random DNA lines keyed 0 to 6.
                case MapPieceTypes.MapPieceType.Structure_HomeVillage_DNAEnhanceShop:
                    if (buildingmanager.IsWaitingForReveal)
                        textstring = TransitionalText.BuildingReveal_DNA;
                    else if (!buildingmanager.BuildingIsBuilt)
                    {
                    textstring = TransitionalText.BuildingHint_DNAShop;
                    }
                    else if (IsRandomDialogue)
                    {
                        int randomTextIndex = Game1.Rnd.Next(0, 7);

                        switch (randomTextIndex)
                        {
                            case 0: textstring = TransitionalText.BuildingDialogue_DNA01; break;
                            case 1: textstring = TransitionalText.BuildingDialogue_DNA02; break;
                            case 2: textstring = TransitionalText.BuildingDialogue_DNA03; break;
                            case 3: textstring = TransitionalText.BuildingDialogue_DNA04; break;
                            case 4: textstring = TransitionalText.BuildingDialogue_DNA05; break;
                            case 5: textstring = TransitionalText.BuildingDialogue_DNA06; break;
                            case 6: textstring = TransitionalText.BuildingDialogue_DNA07; break;
                        }
                    }
                    else // If it is not reveal or dialogue, set to hint
                    {
                        textstring = TransitionalText.BuildingHint_DNAShopHelp;
                    }
                    break;

                // Same chain, but with a larger random set: Next(0, 13) pairs with cases 0 through
                // 12, giving thirteen lines Eco01 to Eco13.
                case MapPieceTypes.MapPieceType.Structure_HomeVillage_EcoHouse:

                    if (buildingmanager.IsWaitingForReveal)
                        textstring = TransitionalText.BuildingReveal_EcoHouse;
                    else if (!buildingmanager.BuildingIsBuilt)
                        {
                        textstring = TransitionalText.BuildingHint_EcoHouse;
                        }
                    else if (IsRandomDialogue)
                    {
                        int randomTextIndex = Game1.Rnd.Next(0, 13);

                        switch (randomTextIndex)
                        {
                            case 0: textstring = TransitionalText.BuildingDialogue_Eco01; break;
                            case 1: textstring = TransitionalText.BuildingDialogue_Eco02; break;
                            case 2: textstring = TransitionalText.BuildingDialogue_Eco03; break;
                            case 3: textstring = TransitionalText.BuildingDialogue_Eco04; break;
                            case 4: textstring = TransitionalText.BuildingDialogue_Eco05; break;
                            case 5: textstring = TransitionalText.BuildingDialogue_Eco06; break;
                            case 6: textstring = TransitionalText.BuildingDialogue_Eco07; break;
                            case 7: textstring = TransitionalText.BuildingDialogue_Eco08; break;
                            case 8: textstring = TransitionalText.BuildingDialogue_Eco09; break;
                            case 9: textstring = TransitionalText.BuildingDialogue_Eco10; break;
                            case 10: textstring = TransitionalText.BuildingDialogue_Eco11; break;
                            case 11: textstring = TransitionalText.BuildingDialogue_Eco12; break;
                            case 12: textstring = TransitionalText.BuildingDialogue_Eco13; break;
                        }
                    }
                    else // If it is not reveal or dialogue, set to hint
                    {
                        textstring = TransitionalText.BuildingHint_EcoHouseHelp;
                    }
                    break;

                // The only case that ignores the building manager. There is no reveal or built
                // check, and when IsRandomDialogue is false nothing is assigned, so the initial
                // text stays unless the construction block replaces it.
                case MapPieceTypes.MapPieceType.Structure_HomeVillage_inn:
                    if (IsRandomDialogue)
                    {
                        // (7 - 1) + 1 evaluates to 7, the same bound the seven-line cases pass,
                        // and it pairs with cases 0 through 6.
                        int randomTextIndex = Game1.Rnd.Next(0, (7 - 1) + 1);

                        switch (randomTextIndex)
                        {
                            case 0: textstring = TransitionalText.BuildingDialogue_Inn01; break;
                            case 1: textstring = TransitionalText.BuildingDialogue_Inn02; break;
                            case 2: textstring = TransitionalText.BuildingDialogue_Inn03; break;
                            case 3: textstring = TransitionalText.BuildingDialogue_Inn04; break;
                            case 4: textstring = TransitionalText.BuildingDialogue_Inn05; break;
                            case 5: textstring = TransitionalText.BuildingDialogue_Inn06; break;
                            case 6: textstring = TransitionalText.BuildingDialogue_Inn07; break;
                        }
                    }
                    break;

                // Same chain as the first group, with ten random lines and a side effect in the
                // not-built branch.
                case MapPieceTypes.MapPieceType.Structure_HomeVillage_Itemsshop:
                    if (buildingmanager.IsWaitingForReveal)
                        textstring = TransitionalText.BuildingReveal_ItemsShop;
                    else if (!buildingmanager.BuildingIsBuilt)
                    {
                        textstring = TransitionalText.BuildingHint_ItemsStore;

                        // Only the items shop and the mine set these static hint fields, and only
                        // in their not-built branch. Nothing in this class clears them, so they
                        // keep the last piece that set them after this box is gone.
                        OverWorldHintManager.BuildingHintThroughLinkReady = true;
                        OverWorldHintManager.BuildingHintThrough_PieceType = MapPieceType.Structure_HomeVillage_Itemsshop;
                    }
                    else if (IsRandomDialogue)
                    {
                        // Ten lines: cases 0 to 8 name Items01 to Items09, and default takes index
                        // 9 or any other unlisted value, giving Items10.
                        int randomTextIndex = Game1.Rnd.Next(0, 10);

                        switch (randomTextIndex)
                        {
                            case 0: textstring = TransitionalText.BuildingDialogue_Items01; break;
                            case 1: textstring = TransitionalText.BuildingDialogue_Items02; break;
                            case 2: textstring = TransitionalText.BuildingDialogue_Items03; break;
                            case 3: textstring = TransitionalText.BuildingDialogue_Items04; break;
                            case 4: textstring = TransitionalText.BuildingDialogue_Items05; break;
                            case 5: textstring = TransitionalText.BuildingDialogue_Items06; break;
                            case 6: textstring = TransitionalText.BuildingDialogue_Items07; break;
                            case 7: textstring = TransitionalText.BuildingDialogue_Items08; break;
                            case 8: textstring = TransitionalText.BuildingDialogue_Items09; break;
                            default: textstring = TransitionalText.BuildingDialogue_Items10; break;
                        }
                    }
                    else // If it is not reveal or dialogue, set to hint
                    {
                        textstring = TransitionalText.BuildingHint_ItemsStoreHelp;
                    }
                    break;

                // The not-built branch and the final else both pick BuildingHint_MonsterHunter.
                // For a built building, the only difference IsRandomDialogue makes is whether a
                // random Hunter line replaces that hint.
                case MapPieceTypes.MapPieceType.Structure_HomeVillage_HuntersHouse:
                    if (buildingmanager.IsWaitingForReveal)
                        textstring = TransitionalText.BuildingReveal_MonsterHunter;
                    else if (!buildingmanager.BuildingIsBuilt)
                    {
                        textstring = TransitionalText.BuildingHint_MonsterHunter;
                    }
                    else if (IsRandomDialogue)
                    {
                        // Ten cases, 0 to 9, with no default. Each maps to the Hunter line
                        // numbered one higher.
                        int randomTextIndex = Game1.Rnd.Next(0, 10);

                        switch (randomTextIndex)
                        {
                            case 0: textstring = TransitionalText.BuildingDialogue_Hunter01; break;
                            case 1: textstring = TransitionalText.BuildingDialogue_Hunter02; break;
                            case 2: textstring = TransitionalText.BuildingDialogue_Hunter03; break;
                            case 3: textstring = TransitionalText.BuildingDialogue_Hunter04; break;
                            case 4: textstring = TransitionalText.BuildingDialogue_Hunter05; break;
                            case 5: textstring = TransitionalText.BuildingDialogue_Hunter06; break;
                            case 6: textstring = TransitionalText.BuildingDialogue_Hunter07; break;
                            case 7: textstring = TransitionalText.BuildingDialogue_Hunter08; break;
                            case 8: textstring = TransitionalText.BuildingDialogue_Hunter09; break;
                            case 9: textstring = TransitionalText.BuildingDialogue_Hunter10; break;
                        }
                    }
                    else // If it is not reveal or dialogue, set to hint
                    {
                        textstring = TransitionalText.BuildingHint_MonsterHunter;
                    }
                    break;

                // Same reveal-then-built order as the others. The reveal branch is empty, and the
                // built branch adds a game-wide flag check before any random line.
                case MapPieceTypes.MapPieceType.Structure_HomeVillage_Mine:
                if (buildingmanager.IsWaitingForReveal) // At first reveal, no one talks since you will not know where you found them first time through without the camera
                {} 
                else if (!buildingmanager.BuildingIsBuilt)
                {
                    // The unbuilt mine shows its hint and, like the items shop, records itself in
                    // the OverWorldHintManager fields.
                    textstring = TransitionalText.BuildingHint_Mine;

                    OverWorldHintManager.BuildingHintThroughLinkReady = true;
                    OverWorldHintManager.BuildingHintThrough_PieceType = MapPieceType.Structure_HomeVillage_Mine;
                }
                else if (IsRandomDialogue)
                {
                    // When built with IsRandomDialogue set, this game-wide flag decides. While it
                    // is true the miner repeats the mine hint; once it is false, one of thirteen
                    // Miner lines is drawn.
                    if (Game1.Fature_MinerForUncutDiceHasBeenNotBeenFoundYet)
                    {
                       textstring = TransitionalText.BuildingHint_Mine; 
                    }
                    else
                    {
                        // Thirteen lines keyed 0 to 12, with Miner01 for index 0 through Miner13
                        // for index 12.
                        int randomTextIndex = Game1.Rnd.Next(0, 13);

                        switch (randomTextIndex)
                        {
                            case 0: textstring = TransitionalText.BuildingDialogue_Miner01; break;
                            case 1: textstring = TransitionalText.BuildingDialogue_Miner02; break;
                            case 2: textstring = TransitionalText.BuildingDialogue_Miner03; break;
                            case 3: textstring = TransitionalText.BuildingDialogue_Miner04; break;
                            case 4: textstring = TransitionalText.BuildingDialogue_Miner05; break;
                            case 5: textstring = TransitionalText.BuildingDialogue_Miner06; break;
                            case 6: textstring = TransitionalText.BuildingDialogue_Miner07; break;
                            case 7: textstring = TransitionalText.BuildingDialogue_Miner08; break;
                            case 8: textstring = TransitionalText.BuildingDialogue_Miner09; break;
                            case 9: textstring = TransitionalText.BuildingDialogue_Miner10; break;
                            case 10: textstring = TransitionalText.BuildingDialogue_Miner11; break;
                            case 11: textstring = TransitionalText.BuildingDialogue_Miner12; break;
                            case 12: textstring = TransitionalText.BuildingDialogue_Miner13; break;
                        }
                    }
                }
                else // If it is not reveal or dialogue, set to hint
                {
                    // Reached only for a built mine with IsRandomDialogue false, so this help text
                    // never appears on a random visit.
                    textstring = TransitionalText.BuildingHint_MineHelp;
                }
                break;

                // No random lines for this building. The last branch tests !IsRandomDialogue, so a
                // built building visited with IsRandomDialogue true assigns nothing here.
                case MapPieceTypes.MapPieceType.Structure_HomeVillage_MonsterSelect:
                    if (buildingmanager.IsWaitingForReveal)
                        textstring = TransitionalText.BuildingReveal_MonsterSelect;
                    else if (!buildingmanager.BuildingIsBuilt)
                    {
                        textstring = TransitionalText.BuildingHint_MonsterSelect;
                    }
                    else if (!IsRandomDialogue)
                    {
                        textstring = TransitionalText.BuildingHint_MonsterSelectHelp;
                    }
                break;

                // Same three-branch shape as the monster select: reveal, unbuilt hint, or help
                // text only when IsRandomDialogue is false.
                case MapPieceTypes.MapPieceType.Structure_HomeVillage_PhoenixUpgradeShop:
                    if (buildingmanager.IsWaitingForReveal)
                        textstring = TransitionalText.BuildingReveal_UpgradeShop;
                    else if (!buildingmanager.BuildingIsBuilt)
                    {
                        textstring = TransitionalText.BuildingHint_PhoenixUpgradeShop;
                    }
                    else if (!IsRandomDialogue)
                    {
                        textstring = TransitionalText.BuildingHint_PhoenixUpgradeShopHelp;
                    }                    

                break;

                // Same three-branch shape again. A built spa visited with IsRandomDialogue true
                // keeps the initial text.
                case MapPieceTypes.MapPieceType.Structure_HomeVillage_SpaGuysMassageHouse:
                    if (buildingmanager.IsWaitingForReveal)
                        textstring = TransitionalText.BuildingReveal_SpaGuy;
                    else if (!buildingmanager.BuildingIsBuilt)
                    {
                        textstring = TransitionalText.BuildingHint_SpaGuy;
                    }
                    else if (!IsRandomDialogue)
                    {
                        textstring = TransitionalText.BuildingHint_SpaGuyHelp;
                    }
                    break;  

                    // Same chain as the first group, with eight random lines and a change to the
                    // player's stored pieces during the reveal.
                    case MapPieceTypes.MapPieceType.Structure_HomeVillage_ArchitectsOffice:
                    if (buildingmanager.IsWaitingForReveal)
                    {
                        // Raises the stored piece count to at least 5 and never lowers it, so 2
                        // becomes 5 and 8 stays 8. It runs every time a box is built while the
                        // reveal is pending, and before the construction block below reads the
                        // same counter.
                        if (Player.NumberOfBuildingPiecesStored < 5)
                            Player.NumberOfBuildingPiecesStored = 5;

                        textstring = TransitionalText.BuildingReveal_Architect;
                    }
                    else if (!buildingmanager.BuildingIsBuilt)
                    {
                        // The unbuilt branch and the final else both use the architect help text,
                        // so only the reveal and random branches differ.
                        textstring = TransitionalText.BuildingHint_ArchitectGuyHelp;
                    }
                    else if (IsRandomDialogue)
                    {
                        // Eight lines keyed 0 to 7, Architect01 to Architect08.
                        int randomTextIndex = Game1.Rnd.Next(0, 8);

                        switch (randomTextIndex)
                        {
                            case 0: textstring = TransitionalText.BuildingDialogue_Architect01; break;
                            case 1: textstring = TransitionalText.BuildingDialogue_Architect02; break;
                            case 2: textstring = TransitionalText.BuildingDialogue_Architect03; break;
                            case 3: textstring = TransitionalText.BuildingDialogue_Architect04; break;
                            case 4: textstring = TransitionalText.BuildingDialogue_Architect05; break;
                            case 5: textstring = TransitionalText.BuildingDialogue_Architect06; break;
                            case 6: textstring = TransitionalText.BuildingDialogue_Architect07; break;
                            case 7: textstring = TransitionalText.BuildingDialogue_Architect08; break;
                        }
                    }
                    else
                    {
                        textstring = TransitionalText.BuildingHint_ArchitectGuyHelp;
                    }
                    break;

                    #endregion
                    // The unbuilt branch and the final else share the quest house help text.
                    // Eleven random lines are keyed 0 to 10, and their names carry no leading zero
                    // (QuestHouse1 to QuestHouse11).
                    case MapPieceTypes.MapPieceType.Structure_HomeVillage_QuestHouse:
                    if (buildingmanager.IsWaitingForReveal)
                        textstring = TransitionalText.BuildingReveal_QuestHouse;
                    else if (!buildingmanager.BuildingIsBuilt)
                    {
                        textstring = TransitionalText.BuildingHint_QuestHouseHelp;
                    }
                    else if (IsRandomDialogue)
                    {
                        // Cases 0 to 10 match the eleven lines. An index with no case would leave
                        // textstring as it was.
                        int randomTextIndex = Game1.Rnd.Next(0, 11);

                        switch (randomTextIndex)
                        {
                            case 0: textstring = TransitionalText.BuildingDialogue_QuestHouse1; break;
                            case 1: textstring = TransitionalText.BuildingDialogue_QuestHouse2; break;
                            case 2: textstring = TransitionalText.BuildingDialogue_QuestHouse3; break;
                            case 3: textstring = TransitionalText.BuildingDialogue_QuestHouse4; break;
                            case 4: textstring = TransitionalText.BuildingDialogue_QuestHouse5; break;
                            case 5: textstring = TransitionalText.BuildingDialogue_QuestHouse6; break;
                            case 6: textstring = TransitionalText.BuildingDialogue_QuestHouse7; break;
                            case 7: textstring = TransitionalText.BuildingDialogue_QuestHouse8; break;
                            case 8: textstring = TransitionalText.BuildingDialogue_QuestHouse9; break;
                            case 9: textstring = TransitionalText.BuildingDialogue_QuestHouse10; break;
                            case 10: textstring = TransitionalText.BuildingDialogue_QuestHouse11; break;
                        }
                    }
                    else
                    {
                        textstring = TransitionalText.BuildingHint_QuestHouseHelp;
                    }
                    break;

                    // Reveal text, then the bargains help text for both unbuilt and non-random
                    // built visits, with fourteen random BargainGirl lines.
                    case MapPieceTypes.MapPieceType.Structure_HomeVillage_BargainHouse:
                    if (buildingmanager.IsWaitingForReveal)
                        textstring = TransitionalText.BuildingBargainsReveal;
                    else if (!buildingmanager.BuildingIsBuilt)
                    {
                        textstring = TransitionalText.BuildingHint_BargainsHouseHelp;
                    }
                    else if (IsRandomDialogue)
                    {
                        // Fourteen cases, 0 to 13, for BargainGirl_Hint01 to Hint14.
                        int randomTextIndex = Game1.Rnd.Next(0, 14);

                        switch (randomTextIndex)
                        {
                            case 0: textstring = TransitionalText.BargainGirl_Hint01; break;
                            case 1: textstring = TransitionalText.BargainGirl_Hint02; break;
                            case 2: textstring = TransitionalText.BargainGirl_Hint03; break;
                            case 3: textstring = TransitionalText.BargainGirl_Hint04; break;
                            case 4: textstring = TransitionalText.BargainGirl_Hint05; break;
                            case 5: textstring = TransitionalText.BargainGirl_Hint06; break;
                            case 6: textstring = TransitionalText.BargainGirl_Hint07; break;
                            case 7: textstring = TransitionalText.BargainGirl_Hint08; break;
                            case 8: textstring = TransitionalText.BargainGirl_Hint09; break;
                            case 9: textstring = TransitionalText.BargainGirl_Hint10; break;
                            case 10: textstring = TransitionalText.BargainGirl_Hint11; break;
                            case 11: textstring = TransitionalText.BargainGirl_Hint12; break;
                            case 12: textstring = TransitionalText.BargainGirl_Hint13; break;
                            case 13: textstring = TransitionalText.BargainGirl_Hint14; break;
                        }
                    }
                    else
                    {
                        textstring = TransitionalText.BuildingHint_BargainsHouseHelp;
                    }
                    break;

                    // In this case and the ones after it, the reveal branch picks a BuildingHint_
                    // text and the unbuilt branch a reveal text. A maintainer adding a building
                    // should copy whichever pattern it needs, not assume one.
                    case MapPieceTypes.MapPieceType.Structure_HomeVillage_Cinema:
                    if (buildingmanager.IsWaitingForReveal)
                        textstring = TransitionalText.BuildingHint_Cinema;
                    else if (!buildingmanager.BuildingIsBuilt)
                    {
                        textstring = TransitionalText.BuildingCinemaReveal;
                    }
                    else if (IsRandomDialogue)
                    {
                        // Cases 0 to 3 give Hint01 to Hint04, cases 4 to 12 give Hint06 to Hint14,
                        // and default, reached by index 13 or any unlisted value, gives Hint05.
                        int randomTextIndex = Game1.Rnd.Next(0, 14);

                        switch (randomTextIndex)
                        {
                            case 0: textstring = TransitionalText.CinemaGuy_Hint01; break;
                            case 1: textstring = TransitionalText.CinemaGuy_Hint02; break;
                            case 2: textstring = TransitionalText.CinemaGuy_Hint03; break;
                            case 3: textstring = TransitionalText.CinemaGuy_Hint04; break;
                            case 4: textstring = TransitionalText.CinemaGuy_Hint06; break;
                            case 5: textstring = TransitionalText.CinemaGuy_Hint07; break;
                            case 6: textstring = TransitionalText.CinemaGuy_Hint08; break;
                            case 7: textstring = TransitionalText.CinemaGuy_Hint09; break;
                            case 8: textstring = TransitionalText.CinemaGuy_Hint10; break;
                            case 9: textstring = TransitionalText.CinemaGuy_Hint11; break;
                            case 10: textstring = TransitionalText.CinemaGuy_Hint12; break;
                            case 11: textstring = TransitionalText.CinemaGuy_Hint13; break;
                            case 12: textstring = TransitionalText.CinemaGuy_Hint14; break;
                            default: textstring = TransitionalText.CinemaGuy_Hint05; break;
                        }
                    }
                    else
                    {
                        textstring = TransitionalText.BuildingHint_Cinema;
                    }
                    break;

                    #region C

                    // The reveal branch and the final else share the convention hint text. The
                    // unbuilt branch uses the cosplay reveal text.
                    case MapPieceTypes.MapPieceType.Structure_HomeVillage_CosplayConventionCenter:
                    if (buildingmanager.IsWaitingForReveal)
                        textstring = TransitionalText.BuildingHint_CosPlayConvention;
                    else if (!buildingmanager.BuildingIsBuilt)
                    {
                        textstring = TransitionalText.BuildingHint_CosPlayBuildingReveal;
                    }
                    else if (IsRandomDialogue)
                    {
                        // Cases 0 to 12 give CosPlay_Hint01 to Hint13, and default, reached by
                        // index 13, gives Hint14.
                        int randomTextIndex = Game1.Rnd.Next(0, 14);

                        switch (randomTextIndex)
                        {
                            case 0: textstring = TransitionalText.CosPlay_Hint01; break;
                            case 1: textstring = TransitionalText.CosPlay_Hint02; break;
                            case 2: textstring = TransitionalText.CosPlay_Hint03; break;
                            case 3: textstring = TransitionalText.CosPlay_Hint04; break;
                            case 4: textstring = TransitionalText.CosPlay_Hint05; break;
                            case 5: textstring = TransitionalText.CosPlay_Hint06; break;
                            case 6: textstring = TransitionalText.CosPlay_Hint07; break;
                            case 7: textstring = TransitionalText.CosPlay_Hint08; break;
                            case 8: textstring = TransitionalText.CosPlay_Hint09; break;
                            case 9: textstring = TransitionalText.CosPlay_Hint10; break;
                            case 10: textstring = TransitionalText.CosPlay_Hint11; break;
                            case 11: textstring = TransitionalText.CosPlay_Hint12; break;
                            case 12: textstring = TransitionalText.CosPlay_Hint13; break;
                            default: textstring = TransitionalText.CosPlay_Hint14; break;
                        }
                    }
                    else
                    {
                        textstring = TransitionalText.BuildingHint_CosPlayConvention;
                    }
                    break;

                    // The costume store's unbuilt branch reuses the cosplay reveal text, and its
                    // final else reuses the convention hint.
                    case MapPieceTypes.MapPieceType.Structure_HomeVillage_CostumeStore:
                    if (buildingmanager.IsWaitingForReveal)
                        textstring = TransitionalText.BuildingHint_CostumeShop;
                    else if (!buildingmanager.BuildingIsBuilt)
                    {
                        textstring = TransitionalText.BuildingHint_CosPlayBuildingReveal;
                    }
                    else if (IsRandomDialogue)
                    {
                        // Fifteen lines from Next(0, 15): cases 0 to 13 give CosStore01 to
                        // CosStore14, and default takes index 14 for CosStore15.
                        int randomTextIndex = Game1.Rnd.Next(0, 15);

                        switch (randomTextIndex)
                        {
                            case 0: textstring = TransitionalText.CosStore01; break;
                            case 1: textstring = TransitionalText.CosStore02; break;
                            case 2: textstring = TransitionalText.CosStore03; break;
                            case 3: textstring = TransitionalText.CosStore04; break;
                            case 4: textstring = TransitionalText.CosStore05; break;
                            case 5: textstring = TransitionalText.CosStore06; break;
                            case 6: textstring = TransitionalText.CosStore07; break;
                            case 7: textstring = TransitionalText.CosStore08; break;
                            case 8: textstring = TransitionalText.CosStore09; break;
                            case 9: textstring = TransitionalText.CosStore10; break;
                            case 10: textstring = TransitionalText.CosStore11; break;
                            case 11: textstring = TransitionalText.CosStore12; break;
                            case 12: textstring = TransitionalText.CosStore13; break;
                            case 13: textstring = TransitionalText.CosStore14; break;
                            default: textstring = TransitionalText.CosStore15; break;
                        }
                    }
                    else
                    {
                        textstring = TransitionalText.BuildingHint_CosPlayConvention;
                    }
                    break;

                    #endregion

                    #region  d

                    // The reveal, unbuilt and final else branches all produce
                    // BuildingHint_CryoBuilding, so the only varied text is the random CryoIntro
                    // line.
                    case MapPieceTypes.MapPieceType.Structure_HomeVillage_CryoBuilding:
                        if (buildingmanager.IsWaitingForReveal)
                            textstring = TransitionalText.BuildingHint_CryoBuilding;
                        else if (!buildingmanager.BuildingIsBuilt)
                        {
                            textstring = TransitionalText.BuildingHint_CryoBuilding;
                        }
                        else if (IsRandomDialogue)
                        {
                            // Cases 0 to 11 give CryoIntro01 to CryoIntro12, and default takes
                            // index 12 for CryoIntro13.
                            int randomTextIndex = Game1.Rnd.Next(0, 13);

                            switch (randomTextIndex)
                            {
                                case 0: textstring = TransitionalText.CryoIntro01; break;
                                case 1: textstring = TransitionalText.CryoIntro02; break;
                                case 2: textstring = TransitionalText.CryoIntro03; break;
                                case 3: textstring = TransitionalText.CryoIntro04; break;
                                case 4: textstring = TransitionalText.CryoIntro05; break;
                                case 5: textstring = TransitionalText.CryoIntro06; break;
                                case 6: textstring = TransitionalText.CryoIntro07; break;
                                case 7: textstring = TransitionalText.CryoIntro08; break;
                                case 8: textstring = TransitionalText.CryoIntro09; break;
                                case 9: textstring = TransitionalText.CryoIntro10; break;
                                case 10: textstring = TransitionalText.CryoIntro11; break;
                                case 11: textstring = TransitionalText.CryoIntro12; break;
                                default: textstring = TransitionalText.CryoIntro13; break;
                            }
                        }
                        else
                        {
                            textstring = TransitionalText.BuildingHint_CryoBuilding;
                        }
                        break;

                    #endregion

                    #region E

						// Same pattern as the cinema: hint text while waiting for the reveal,
						// reveal text while unbuilt, and two random lines once built.
						case MapPieceTypes.MapPieceType.Structure_HomeVillage_HallOfRecords:
                        if (buildingmanager.IsWaitingForReveal)
                            textstring = TransitionalText.BuildingHint_HallOfRecords;
                        else if (!buildingmanager.BuildingIsBuilt)
                        {
                            textstring = TransitionalText.BuildingReval_HallOfRecords;
                        }
                        else if (IsRandomDialogue)
                        {
                            // Next(0, 2) pairs with cases 0 and 1, choosing between the two
                            // records lines.
                            int randomTextIndex = Game1.Rnd.Next(0, 2);

                            switch (randomTextIndex)
                            {
                                case 0: textstring = TransitionalText.HallOfRecordsRandomDialogue01; break;
                                case 1: textstring = TransitionalText.HallOfRecordsRandomDialogue02; break;
                            }
                        }
                        else
                        {
                            textstring = TransitionalText.BuildingHint_HallOfRecords;
                        }
                        break;

                    #endregion

                    // This case and each one down to the police station share one shape: the hint
                    // text while waiting for the reveal, the reveal text while unbuilt, one of two
                    // random lines when built with IsRandomDialogue set, and otherwise the hint
                    // text again.
                    case MapPieceTypes.MapPieceType.Structure_HomeVillage_JobCenter:
                    if (buildingmanager.IsWaitingForReveal)
                        textstring = TransitionalText.BuildingHint_JobCenter;
                    else if (!buildingmanager.BuildingIsBuilt)
                    {
                        textstring = TransitionalText.BuildingReveal_JobCenter;
                    }
                    else if (IsRandomDialogue)
                    {
                        int randomTextIndex = Game1.Rnd.Next(0, 2);

                        switch (randomTextIndex)
                        {
                        case 0: textstring = TransitionalText.JobCenterRandomDialogue01; break;
                        case 1: textstring = TransitionalText.JobCenterRandomDialogue02; break;
                        }
                    }
                    else
                    {
                        textstring = TransitionalText.BuildingHint_JobCenter;
                    }
                    break;

                    // Two-line pattern for the dye shop, keyed 0 and 1.
                    case MapPieceTypes.MapPieceType.Structure_HomeVillage_DyeShop:
                    if (buildingmanager.IsWaitingForReveal)
                        textstring = TransitionalText.BuildingHint_DyeSHop;
                    else if (!buildingmanager.BuildingIsBuilt)
                    {
                        textstring = TransitionalText.BuildingReveal_DyeSHop;
                    }
                    else if (IsRandomDialogue)
                    {
                        int randomTextIndex = Game1.Rnd.Next(0, 2);

                        switch (randomTextIndex)
                        {
                        case 0: textstring = TransitionalText.DyeSHopRandomDialogue01; break;
                        case 1: textstring = TransitionalText.DyeSHopRandomDialogue02; break;
                        }
                    }
                    else
                    {
                        textstring = TransitionalText.BuildingHint_DyeSHop;
                    }
                    break;

                    // Two-line pattern for the monster pedia, keyed 0 and 1.
                    case MapPieceTypes.MapPieceType.Structure_HomeVillage_MonsterPedia:
                    if (buildingmanager.IsWaitingForReveal)
                        textstring = TransitionalText.BuildingHint_MonsterPedia;
                    else if (!buildingmanager.BuildingIsBuilt)
                    {
                        textstring = TransitionalText.BuildingReveal_MonsterPedia;
                    }
                    else if (IsRandomDialogue)
                    {
                        int randomTextIndex = Game1.Rnd.Next(0, 2);

                        switch (randomTextIndex)
                        {
                        case 0: textstring = TransitionalText.MonsterPediaRandomDialogue01; break;
                        case 1: textstring = TransitionalText.MonsterPediaRandomDialogue02; break;
                        }
                    }
                    else
                    {
                        textstring = TransitionalText.BuildingHint_MonsterPedia;
                    }
                    break;
                    
                    // Two-line pattern for the punk rock club, keyed 0 and 1.
                    case MapPieceTypes.MapPieceType.Structure_HomeVillage_PunkRockClub:
                    if (buildingmanager.IsWaitingForReveal)
                        textstring = TransitionalText.BuildingHint_PunkRock;
                    else if (!buildingmanager.BuildingIsBuilt)
                    {
                        textstring = TransitionalText.BuildingReval_PunkRock;
                    }
                    else if (IsRandomDialogue)
                    {
                        int randomTextIndex = Game1.Rnd.Next(0, 2);

                        switch (randomTextIndex)
                        {
                        case 0: textstring = TransitionalText.PunkRockRandomDialogue01; break;
                        case 1: textstring = TransitionalText.PunkRockRandomDialogue02; break;
                        }
                    }
                    else
                    {
                        textstring = TransitionalText.BuildingHint_PunkRock;
                    }
                    break;

                    // Two-line pattern for the sale camp, keyed 0 and 1.
                    case MapPieceTypes.MapPieceType.Structure_HomeVillage_SaleCamp:
                    if (buildingmanager.IsWaitingForReveal)
                        textstring = TransitionalText.BuildingHint_SaleCamp;
                    else if (!buildingmanager.BuildingIsBuilt)
                    {
                        textstring = TransitionalText.BuildingReveal_SaleCamp;
                    }
                    else if (IsRandomDialogue)
                    {
                        int randomTextIndex = Game1.Rnd.Next(0, 2);

                        switch (randomTextIndex)
                        {
                        case 0: textstring = TransitionalText.SaleCampRandomDialogue01; break;
                        case 1: textstring = TransitionalText.SaleCampRandomDialogue02; break;
                        }
                    }
                    else
                    {
                        textstring = TransitionalText.BuildingHint_SaleCamp;
                    }
                    break;
                    
                    // Two-line pattern for the growth chamber, keyed 0 and 1.
                    case MapPieceTypes.MapPieceType.Structure_HomeVillage_GrowthChamber:
                    if (buildingmanager.IsWaitingForReveal)
                        textstring = TransitionalText.BuildingHint_GrowthChamber;
                    else if (!buildingmanager.BuildingIsBuilt)
                    {
                        textstring = TransitionalText.BuildingReveal_GrowthChamber;
                    }
                    else if (IsRandomDialogue)
                    {
                        int randomTextIndex = Game1.Rnd.Next(0, 2);

                        switch (randomTextIndex)
                        {
                        case 0: textstring = TransitionalText.GrowthChamberRandomDialogue01; break;
                        case 1: textstring = TransitionalText.GrowthChamberRandomDialogue02; break;
                        }
                    }
                    else
                    {
                        textstring = TransitionalText.BuildingHint_GrowthChamber;
                    }
                    break;

                    // Two-line pattern for the sticker museum, keyed 0 and 1.
                    case MapPieceTypes.MapPieceType.Structure_HomeVillage_StickerMuseeum:
                    if (buildingmanager.IsWaitingForReveal)
                        textstring = TransitionalText.BuildingHint_StickerMuseeum;
                    else if (!buildingmanager.BuildingIsBuilt)
                    {
                        textstring = TransitionalText.BuildingReveal_StickerMuseeum;
                    }
                    else if (IsRandomDialogue)
                    {
                        int randomTextIndex = Game1.Rnd.Next(0, 2);

                        switch (randomTextIndex)
                        {
                        case 0: textstring = TransitionalText.StickerMuseeumRandomDialogue01; break;
                        case 1: textstring = TransitionalText.StickerMuseeumRandomDialogue02; break;
                        }
                    }
                    else
                    {
                        textstring = TransitionalText.BuildingHint_StickerMuseeum;
                    }
                    break;

                    // Two-line pattern, except that the reveal branch uses
                    // BuildingHint_YardSaleBuilding while the final else uses
                    // BuildingHint_YardSale.
                    case MapPieceTypes.MapPieceType.Structure_HomeVillage_YardSale:
                    if (buildingmanager.IsWaitingForReveal)
                        textstring = TransitionalText.BuildingHint_YardSaleBuilding;
                    else if (!buildingmanager.BuildingIsBuilt)
                    {
                        textstring = TransitionalText.BuildingReveal_YardSale;
                    }
                    else if (IsRandomDialogue)
                    {
                        int randomTextIndex = Game1.Rnd.Next(0, 2);

                        switch (randomTextIndex)
                        {
                        case 0: textstring = TransitionalText.YardSaleRandomDialogue01; break;
                        case 1: textstring = TransitionalText.YardSaleRandomDialogue02; break;
                        }
                    }
                    else
                    {
                        textstring = TransitionalText.BuildingHint_YardSale;
                    }
                    break;

                        // Last case of the switch. A piece type not matched by any case above
                        // leaves textstring at its initial value here.
                        case MapPieceTypes.MapPieceType.Structure_HomeVillage_PoliceStation:
                        if (buildingmanager.IsWaitingForReveal)
                            textstring = TransitionalText.BuildingHint_PoliceStation;
                        else if (!buildingmanager.BuildingIsBuilt)
                        {
                            textstring = TransitionalText.BuildingReveal_PoliceStation;
                        }
                        else if (IsRandomDialogue)
                        {
                            int randomTextIndex = Game1.Rnd.Next(0, 2);

                            switch (randomTextIndex)
                            {
                            case 0: textstring = TransitionalText.PoliceStationRandomDialogue01; break;
                            case 1: textstring = TransitionalText.PoliceStationRandomDialogue02; break;
                            }
                        }
                        else
                        {
                            textstring = TransitionalText.BuildingHint_PoliceStation;
                        }
                        break;
            }

            // Building construction 

            if (BuildingRevealManager.GetMinimumConstructionLevelForThisBuilding(mappiece.piecetype) > 1) // This is neccesary so new buildings which arn't unlockable do not show construction level 0 first time.
            {
                // Reads the player's current level for this site. GetPieceTypeToInt turns the
                // piece type into the array index, so every piece type that passes the > 1 check
                // needs a slot in BuildingConstructionLevel.
                int constructionstage = Player.BuildingConstructionLevel[BuildingRevealManager.GetPieceTypeToInt(mappiece.piecetype)];
                // The level a finished site must reach. It is above 1 for every piece that gets
                // this far, so it is at least 2.
                int espectedstage =  BuildingRevealManager.GetMinimumConstructionLevelForThisBuilding(mappiece.piecetype);

                if (constructionstage < espectedstage) // Which means we have not completed construction at this site
                {
                    // Worked example with an expected stage of 3: stage 0 gives Level0 and stage 1
                    // gives Level1. Stage 2 skips both and is caught by the next check as Level2.
                    // Stage 3 or higher leaves the switch's text in place.
                    if (constructionstage == 0)
                        textstring = TransitionalText.BuildingConstructionLevel0;
                    else if (constructionstage == 1)
                        textstring = TransitionalText.BuildingConstructionLevel1;

                    // Runs after the 0 and 1 checks and overrides them. With expected 2 and stage
                    // 1, Level1 is set and then replaced by Level2. With expected 4 and stage 2,
                    // none of the three checks match, so the switch's text is kept even though
                    // construction is unfinished.
                    if (constructionstage == (espectedstage - 1))
                        textstring = TransitionalText.BuildingConstructionLevel2;
                }

                // Checked after the level texts, so an empty piece store replaces any level
                // message while construction is unfinished. A count of zero and a negative count
                // both qualify.
                if (Player.NumberOfBuildingPiecesStored <= 0 && constructionstage < espectedstage)
                {
                    textstring = TransitionalText.BuildingConstructionNoParts;
                }

                // Only five piece types set a prefix. For any other type it stays empty, and the
                // concatenation below leaves the text as it was.
                string buildingCostString = string.Empty;

                // The prefixes reuse the same help and hint strings the switch above already picks
                // for these five buildings.
                switch (mappiece.piecetype)
                {
                    case MapPieceType.Structure_HomeVillage_BargainHouse: buildingCostString = TransitionalText.BuildingHint_BargainsHouseHelp; break;
    	            case MapPieceType.Structure_HomeVillage_QuestHouse: buildingCostString = TransitionalText.BuildingHint_QuestHouseHelp; break;
                    case MapPieceType.Structure_HomeVillage_Cinema:buildingCostString = TransitionalText.BuildingHint_Cinema; break;
                    case MapPieceType.Structure_HomeVillage_CosplayConventionCenter: buildingCostString = TransitionalText.BuildingHint_CosPlayConvention; break;
                    case MapPieceType.Structure_HomeVillage_CostumeStore: buildingCostString = TransitionalText.BuildingHint_CostumeShop; break;

                }
                // The prefix is joined directly, with no separator, and only while construction is
                // unfinished. Once the stage reaches the expected level, the switch's text is
                // shown alone.
                if (constructionstage < espectedstage)
                    textstring = buildingCostString + textstring;
            }


            // Start the tutorial

            tutbox = new TutorialBox();
            // Font, position (420, 100), the fixed string, 3f and the flags are passed as given.
            // SetUpReveal repeats this exact call, so both paths lay the box out the same way.
            tutbox.SetUpTutorial(textstring, GameFont, ActiveTutorialMode.None, true, new Vector2(420, 100), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX", 3f, false);
            // Called right after SetUpTutorial, and in the same order in SetUpReveal.
            tutbox.paragraph.ff_frame.SetForSpeech(); // Move it slightly for cases like the magic mine which has 3 lines of text.

            // A fresh lerper is made for each box, so any lerp left over from a deactivated box is
            // discarded.
            lerper = new LerpHandler_Float();
            // Starts with 0 and -500 over 3, while DeactivateTextBox passes -500 and 0, so the two
            // calls move the draw offset in opposite directions.
            lerper.SetLerp(true, 0, -500, 3);

            // Restarted for each box built by this constructor only.
            tapDelay = 0.5f;

        }

        /// <summary>
        /// Call once per frame while the box is live. The order within a frame is countdown, tap
        /// check, box update, then lerp update, so DrawTextBoxManager reads the offset after this
        /// frame's lerp step.
        /// </summary>
        public void UpdateTextBoxManager(float DeltaTime, Vector2[] MultiTouchTapArray, Player localplayer)
        {
            // Elapsed time comes from the caller. A zero DeltaTime leaves both the countdown and
            // the lerp unchanged for that frame.
            tapDelay -= DeltaTime;

             // The tap array and player go straight to the box, with false. Whatever a tap does to
             // the text takes effect before the box's own update runs for this frame.
             tutbox.CheckForTapToSkipText(MultiTouchTapArray, false, localplayer);
             // Advances the box by the same DeltaTime used for the countdown and the lerp.
             tutbox.UpdateTutorialBox(DeltaTime);

            // Moves the value DrawTextBoxManager uses as the box's y offset.
            lerper.UpdateLerpHandler(DeltaTime);
        }

        /// <summary>
        /// Replaces the current box with reveal text for a piece type given directly, not through a
        /// MapPiece. It does not consult the building manager, Player or hint fields, does not
        /// apply the construction override, and does not reset tapDelay.
        /// </summary>
        public void SetUpReveal(MapPieceType mappiece, SpriteFont GameFont)
        {
            // Fifteen piece types are listed below. For any other type the box is built with this
            // empty text.
            string textstring = string.Empty;

            // No default case, so an unlisted type falls through with the empty text.
            switch (mappiece)
            {
                case MapPieceType.Structure_HomeVillage_BargainHouse: textstring = TransitionalText.BuildingBargainsReveal; break;
    			case MapPieceType.Structure_HomeVillage_QuestHouse: textstring = TransitionalText.BuildingReveal_QuestHouse; break;
                case MapPieceType.Structure_HomeVillage_Cinema:textstring = TransitionalText.BuildingCinemaReveal; break;
                case MapPieceType.Structure_HomeVillage_CosplayConventionCenter: textstring = TransitionalText.BuildingHint_CosPlayBuildingReveal; break;
                case MapPieceType.Structure_HomeVillage_CostumeStore: textstring = TransitionalText.BuildingHint_HomeVillageCostumeStoreReveal; break;
                case MapPieceType.Structure_HomeVillage_HallOfRecords: textstring = TransitionalText.BuildingHint_HomeVillageHallOfRecordsReveal; break;
                case MapPieceType.Structure_HomeVillage_JobCenter: textstring = TransitionalText.BuildingHint_HomeVillageJobCenterReveal; break;
                case MapPieceType.Structure_HomeVillage_DyeShop: textstring = TransitionalText.BuildingHint_HomeVillageDyeSHopReveal; break;
                case MapPieceType.Structure_HomeVillage_MonsterPedia: textstring = TransitionalText.BuildingHint_HomeVillageMonsterPediaReveal; break;
                case MapPieceType.Structure_HomeVillage_PunkRockClub: textstring = TransitionalText.BuildingHint_HomeVillagePunkRockReveal; break;
                case MapPieceType.Structure_HomeVillage_SaleCamp: textstring = TransitionalText.BuildingHint_HomeVillageSaleCampReveal; break;
                case MapPieceType.Structure_HomeVillage_GrowthChamber: textstring = TransitionalText.BuildingHint_HomeVillageGrowthChamberReveal; break;
                case MapPieceType.Structure_HomeVillage_StickerMuseeum: textstring = TransitionalText.BuildingHint_HomeVillageStickerMuseeumReveal; break;
                case MapPieceType.Structure_HomeVillage_YardSale: textstring = TransitionalText.BuildingHint_HomeVillageUardSaleReveal; break;
                case MapPieceType.Structure_HomeVillage_PoliceStation: textstring = TransitionalText.BuildingHint_HomeVillagePiliceStationReveal; break;
            }

            // Same box construction as in the constructor, so a reveal box looks and sits like a
            // normal one.
            tutbox = new TutorialBox();
            tutbox.SetUpTutorial(textstring, GameFont, ActiveTutorialMode.None, true, new Vector2(420, 100), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX", 3f, false);
            // Same speech adjustment as the constructor applies after SetUpTutorial.
            tutbox.paragraph.ff_frame.SetForSpeech();

            // A new lerper restarts the offset from the same setup arguments as the constructor,
            // even if the previous box was mid-deactivation.
            lerper = new LerpHandler_Float();
            lerper.SetLerp(true, 0, -500, 3);
        }

        /// <summary>
        /// Only restarts the lerp, with 0 and -500 reversed and the first argument false. The box
        /// itself is kept, so update and draw keep running on it afterwards.
        /// </summary>
        public void DeactivateTextBox()
        {
            lerper.SetLerp(false, -500, 0, 3);
        }

        /// <summary>
        /// Draws at x 0 and y equal to lerper.Value, so the box's vertical position follows the
        /// lerp. It relies on the constructor or SetUpReveal having set both fields.
        /// </summary>
        public void DrawTextBoxManager(SpriteBatch pointspritebatchtoplayer, SpriteFont GameFont, Texture2D HUDSheet)
        {
            tutbox.DrawTutorialBox(GameFont, pointspritebatchtoplayer, HUDSheet, new Vector2(0, lerper.Value));
        }


    }
}
