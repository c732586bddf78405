/*
 * Picks the story element to play after a level ends and reports whether the shop should follow.
 * The choice is stored in the shared ActiveStoryElement, which StoryCueSheet.GetStoryState reads
 * to build its text steps. CheckLevelCompleteForStory first compares the finished level number
 * with the per-area completed counts in Player. When no level rule matches, it walks the tower
 * checkpoints using RiskySToryRoomsActivated, Game1.CurrentRoom and the tower flags. A checkpoint
 * takes two calls in the same room: the first only advances the counter, the second selects the
 * tower store and moves the room back by one. ForceShards applies a shard minimum on the pair of
 * values that selects DiceRecipeGuyUnlocked.
 */
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;

namespace PrilaTro
{
    /// <summary>
    /// Holds only static members, so the chosen element and the tower counter persist between calls
    /// and every caller shares them.
    /// </summary>
    class StoryCheck
    {

        /// <summary>
        /// CheckLevelCompleteForStory never resets this to None, so when no rule matches it keeps
        /// whatever an earlier call chose; StoryCueSheet.GetStoryState branches on it to pick which
        /// text sequence to return.
        /// </summary>
        internal static StoryElement ActiveStoryElement = StoryElement.None;

        /// <summary>
        /// Only the first matching branch of the else-if chain runs, and the items rule after the
        /// chain can still override its choice. The return value is true whenever the chosen
        /// element should be followed by the shop. Game1.CutSceneWasJustActive ends up true for
        /// every level rule except FirstLevelComplete and for the items rule, but never for a tower
        /// branch.
        /// </summary>
        internal static bool CheckLevelCompleteForStory(int ActiveLevel)
        {

            // Cleared before any test, so the flag describes only this call; it stays false for
            // FirstLevelComplete, for every tower branch and when nothing matches.
            Game1.CutSceneWasJustActive = false;
            // Defaults to false, so a call that matches no rule, or a tower call that only
            // advances the counter, reports no shop.
            bool LetShowShop = false;

            // First complete story
            if (ActiveLevel == 1 && Player.CompletedLevelsPerArea[0] == 0)
            {
                // Each level rule pairs a level number with one exact completed count for its
                // area: levels 1 to 7 read index 0, levels 101 to 107 read index 1. The count must
                // be one less than the level's place in the area. Example: finishing level 4
                // matches only while CompletedLevelsPerArea[0] is exactly 3; with 2 or 4 the test
                // fails and the chain moves on.
                ActiveStoryElement = StoryElement.FirstLevelComplete;
                LetShowShop = true;
            }
            // Activists Unlocked
            else if (ActiveLevel == 4 && Player.CompletedLevelsPerArea[0] == 3)
            {
                ActiveStoryElement = StoryElement.ActivistsUnlocked;
                // Setting the cutscene flag here, and in every later level rule, is what separates
                // these elements from FirstLevelComplete, which offers the shop with the flag left
                // false.
                Game1.CutSceneWasJustActive = true;
                LetShowShop = true;
            }
            // Shop Guy Unlocked
            else if (ActiveLevel == 6 && Player.CompletedLevelsPerArea[0] == 5)
            {
                ActiveStoryElement = StoryElement.ShopGuyUnlocked;
                LetShowShop = true;
                Game1.CutSceneWasJustActive = true;
            }
            // DiceRecipeGuy
            else if (ActiveLevel == 7 && Player.CompletedLevelsPerArea[0] == 6)
            {
                // ForceShards tests the same level 7 and count 6, though it reads
                // Game1.ActiveLevel rather than this method's parameter.
                ActiveStoryElement = StoryElement.DiceRecipeGuyUnlocked;
                Game1.CutSceneWasJustActive = true;
                LetShowShop = true;
            }
            else if (ActiveLevel == 101 && Player.CompletedLevelsPerArea[1] == 0)
            {
                // Area 1 starts here: level 101 matches only while CompletedLevelsPerArea[1] is
                // still 0.
                ActiveStoryElement = StoryElement.CaptureDiceGuyUnlocked;
                Game1.CutSceneWasJustActive = true;
                LetShowShop = true;
                Game1.CutSceneWasJustActive = true;
            }
            else if (ActiveLevel == 102 && Player.CompletedLevelsPerArea[1] == 1)
            {
                ActiveStoryElement = StoryElement.MinerGuyUnlocked;
                LetShowShop = true;
                Game1.CutSceneWasJustActive = true;
            }
            else if (ActiveLevel == 104 && Player.CompletedLevelsPerArea[1] == 3)
            {
                ActiveStoryElement = StoryElement.MonsterBargainPerson;
                LetShowShop = true;
                Game1.CutSceneWasJustActive = true;
            }
            else if (ActiveLevel == 105 && Player.CompletedLevelsPerArea[1] == 4 && Game1.feature_RateOurGameEnabled)
            {
                // This rule also requires Game1.feature_RateOurGameEnabled; with it off, level 105
                // matches no level rule and control continues into the tower checks.
                ActiveStoryElement = StoryElement.RateOurGame;
                Game1.CutSceneWasJustActive = true;
                LetShowShop = true;
                Game1.CutSceneWasJustActive = true;
            }
            else if (ActiveLevel == 106 && Player.CompletedLevelsPerArea[1] == 5)
            {
                ActiveStoryElement = StoryElement.KingdomOfCourageGuyFound;
                Game1.CutSceneWasJustActive = true;
                LetShowShop = true;
                Game1.CutSceneWasJustActive = true;
            }
            else if (ActiveLevel == 107 && Player.CompletedLevelsPerArea[1] == 6)
            {
                ActiveStoryElement = StoryElement.BiologistMet;
                LetShowShop = true;
                Game1.CutSceneWasJustActive = true;
            }
            else if (ActiveLevel == 301 && Player.CompletedLevelsPerArea[3] == 0 && Player.CompletedLevelsPerArea[2] <= 2 ||
                ActiveLevel == 203 && Player.CompletedLevelsPerArea[2] == 2 && Player.CompletedLevelsPerArea[3] == 0)

            {
                // Because && binds tighter than ||, this matches level 301 while area 3 has no
                // completions and area 2 has at most 2. It also matches level 203 while area 2 has
                // exactly 2 and area 3 none. Example: finishing 203 with counts [2]=2 and [3]=0
                // selects ArchitectMet.
                ActiveStoryElement = StoryElement.ArchitectMet;
                LetShowShop = true;
                Game1.CutSceneWasJustActive = true;
            }
            // Risky tower first floor for story (shop is on level 0!)
            else if (Game1.CurrentRoom == 0 && Game1.RiskyTowerActive)
            {
              // this is floor 1 , shop
                if (RiskySToryRoomsActivated == 0)
                {
                    // The room 0 store opens only while the counter is still 0, that is, before
                    // the room 1 branch has run. Once room 1 sets the counter to 1, a later call
                    // in room 0 selects nothing.
                    ActiveStoryElement = StoryElement.Risky_TowerStoreFirstFloor;
                    LetShowShop = true;
                }
            }
            // Risky tower for story
            else if (Game1.CurrentRoom == 1 && Game1.RiskyTowerActive || Game1.RiskyTowerResumed && Game1.CurrentRoom == 1)
            {
                //entered tower
                if (Game1.RiskyTowerResumed)
                {
                    // The room test accepts room 1 when the tower is active or a run was resumed.
                    // A resume is consumed once: the flag is cleared, the counter restarts at 0
                    // and the current room is stored in
                    // RiskyTowerTreasureRoom.TreasureRoosVisitied.
                    Game1.RiskyTowerResumed = false;
                    RiskySToryRoomsActivated = 0;
                    RiskyTowerTreasureRoom.TreasureRoosVisitied = Game1.CurrentRoom;
                }
                if (RiskySToryRoomsActivated == 0)
                {
                    // Room 1 selects no story element; it only marks the first step done and moves
                    // CurrentRoom back to 0.
                    RiskySToryRoomsActivated = 1;
                    Game1.CurrentRoom--;
                }
            } // now floor 6
            else if (Game1.CurrentRoom == 5 && Game1.RiskyTowerActive || Game1.RiskyTowerResumed && Game1.CurrentRoom == 5)
            {
                //entered tower
                if (Game1.RiskyTowerResumed)
                {
                    // Resuming at room 5 sets the counter straight to 2, so the even branch below
                    // runs in this same call and the store opens without the usual skip pass.
                    Game1.RiskyTowerResumed = false;
                    RiskySToryRoomsActivated = 2;
                    RiskyTowerTreasureRoom.TreasureRoosVisitied = Game1.CurrentRoom;
                }
                //the first thing to fire

                // is to ignore this IF
                if (RiskySToryRoomsActivated == 1)
                {
                    // Rooms 5, 10 and so on up to 45 share one scheme. For room 5k, arriving with
                    // the odd counter 2k-1 only raises it to 2k. A later call in the same room
                    // with 2k selects the store, raises the counter to 2k+1 and moves the room
                    // back by one. Example: room 10 with counter 3 becomes 4; the next call at
                    // room 10 shows the store and leaves the counter at 5 and CurrentRoom at 9.
                    RiskySToryRoomsActivated++;
                }
                else if (RiskySToryRoomsActivated == 2)
                {
                    // Every checkpoint from room 5 to room 45 selects this same element, so
                    // StoryCueSheet shows the same single tower-store step at each of them.
                    ActiveStoryElement = StoryElement.Risky_TowerStoreFloor6;
                    LetShowShop = true;

                    RiskySToryRoomsActivated++;
                    Game1.CurrentRoom--;
                }
            } // now floor 11
            else if (Game1.CurrentRoom == 10 && Game1.RiskyTowerActive || Game1.RiskyTowerResumed && Game1.CurrentRoom == 10)
            {
                //entered tower
                if (Game1.RiskyTowerResumed)
                {
                    RiskyTowerTreasureRoom.TreasureRoosVisitied = Game1.CurrentRoom;
                    Game1.RiskyTowerResumed = false;
                    // A resume at room 10 forces 4, the even value for this checkpoint; in general
                    // a resume at room 5k sets 2k, so the store opens on that call.
                    RiskySToryRoomsActivated = 4;
                }

                //the first thing to fire, is to ignore this IF
                if (RiskySToryRoomsActivated == 3)
                {
                    RiskySToryRoomsActivated++;
                }
                else if (RiskySToryRoomsActivated == 4)
                {
                    ActiveStoryElement = StoryElement.Risky_TowerStoreFloor6;
                    LetShowShop = true;

                    RiskySToryRoomsActivated++;
                    Game1.CurrentRoom--;
                }
            }  // now floor 16
            else if (Game1.CurrentRoom == 15 && Game1.RiskyTowerActive || Game1.RiskyTowerResumed && Game1.CurrentRoom == 15)
            {
                //entered tower
                if (Game1.RiskyTowerResumed)
                {
                    RiskyTowerTreasureRoom.TreasureRoosVisitied = Game1.CurrentRoom;
                    Game1.RiskyTowerResumed = false;
                    // Room 15 is checkpoint k=3, so a resume sets 6 and a normal arrival expects
                    // 5.
                    RiskySToryRoomsActivated = 6;
                }

                //the first thing to fire, is to ignore this IF
                if (RiskySToryRoomsActivated == 5)
                {
                    RiskySToryRoomsActivated++;
                }
                else if (RiskySToryRoomsActivated == 6)
                {
                    ActiveStoryElement = StoryElement.Risky_TowerStoreFloor6;
                    LetShowShop = true;

                    RiskySToryRoomsActivated++;
                    Game1.CurrentRoom--;
                }
            }// now floor 21
            else if (Game1.CurrentRoom == 20 && Game1.RiskyTowerActive || Game1.RiskyTowerResumed && Game1.CurrentRoom == 20)
            {
                //entered tower
                if (Game1.RiskyTowerResumed)
                {
                    RiskyTowerTreasureRoom.TreasureRoosVisitied = Game1.CurrentRoom;
                    Game1.RiskyTowerResumed = false;
                    // Room 20 is checkpoint k=4: a resume sets 8, a normal arrival expects 7.
                    RiskySToryRoomsActivated = 8;
                }

                //the first thing to fire, is to ignore this IF
                if (RiskySToryRoomsActivated == 7)
                {
                    RiskySToryRoomsActivated++;
                }
                else if (RiskySToryRoomsActivated == 8)
                {
                    ActiveStoryElement = StoryElement.Risky_TowerStoreFloor6;
                    LetShowShop = true;
                    RiskySToryRoomsActivated++;
                    Game1.CurrentRoom--;
                }


            } // now floor 26
            else if (Game1.CurrentRoom == 25 && Game1.RiskyTowerActive || Game1.RiskyTowerResumed && Game1.CurrentRoom == 25)
            {
                //entered tower
                if (Game1.RiskyTowerResumed)
                {
                    RiskyTowerTreasureRoom.TreasureRoosVisitied = Game1.CurrentRoom;
                    Game1.RiskyTowerResumed = false;
                    // Room 25 is checkpoint k=5: a resume sets 10, a normal arrival expects 9.
                    RiskySToryRoomsActivated = 10;
                }

                //the first thing to fire, is to ignore this IF
                if (RiskySToryRoomsActivated == 9)
                {
                    RiskySToryRoomsActivated++;
                }
                else if (RiskySToryRoomsActivated == 10)
                {

                    ActiveStoryElement = StoryElement.Risky_TowerStoreFloor6;
                    LetShowShop = true;
                    RiskySToryRoomsActivated++;
                    Game1.CurrentRoom--;
                }


            }// now floor 31
            else if (Game1.CurrentRoom == 30 && Game1.RiskyTowerActive || Game1.RiskyTowerResumed && Game1.CurrentRoom == 30)
            {
                //entered tower
                if (Game1.RiskyTowerResumed)
                {
                    RiskyTowerTreasureRoom.TreasureRoosVisitied = Game1.CurrentRoom;
                    Game1.RiskyTowerResumed = false;
                    // Room 30 is checkpoint k=6: a resume sets 12, a normal arrival expects 11.
                    RiskySToryRoomsActivated = 12;
                }

                //the first thing to fire, is to ignore this IF
                if (RiskySToryRoomsActivated == 11)
                {
                    RiskySToryRoomsActivated++;
                }
                else if (RiskySToryRoomsActivated == 12)
                {
                    ActiveStoryElement = StoryElement.Risky_TowerStoreFloor6;
                    LetShowShop = true;
                    RiskySToryRoomsActivated++;
                    Game1.CurrentRoom--;
                }


            }// now floor 36
            else if (Game1.CurrentRoom == 35 && Game1.RiskyTowerActive || Game1.RiskyTowerResumed && Game1.CurrentRoom == 35)
            {
                //entered tower
                if (Game1.RiskyTowerResumed)
                {
                    RiskyTowerTreasureRoom.TreasureRoosVisitied = Game1.CurrentRoom;
                    Game1.RiskyTowerResumed = false;
                    // Room 35 is checkpoint k=7: a resume sets 14, a normal arrival expects 13.
                    RiskySToryRoomsActivated = 14;
                }

                //the first thing to fire, is to ignore this IF
                if (RiskySToryRoomsActivated == 13)
                {
                    RiskySToryRoomsActivated++;
                }
                else if (RiskySToryRoomsActivated == 14)
                {

                    ActiveStoryElement = StoryElement.Risky_TowerStoreFloor6;
                    LetShowShop = true;
                    RiskySToryRoomsActivated++;
                    Game1.CurrentRoom--;
                }
            }// now floor 41
            else if (Game1.CurrentRoom == 40 && Game1.RiskyTowerActive || Game1.RiskyTowerResumed && Game1.CurrentRoom == 40)
            {
                //entered tower
                if (Game1.RiskyTowerResumed)
                {
                    RiskyTowerTreasureRoom.TreasureRoosVisitied = Game1.CurrentRoom;
                    Game1.RiskyTowerResumed = false;
                    // Room 40 is checkpoint k=8: a resume sets 16, a normal arrival expects 15.
                    RiskySToryRoomsActivated = 16;
                }

                //the first thing to fire, is to ignore this IF
                if (RiskySToryRoomsActivated == 15)
                {
                    RiskySToryRoomsActivated++;
                }
                else if (RiskySToryRoomsActivated == 16)
                {
                    ActiveStoryElement = StoryElement.Risky_TowerStoreFloor6;
                    LetShowShop = true;
                    RiskySToryRoomsActivated++;
                    Game1.CurrentRoom--;
                }

            }// now floor 46
            else if (Game1.CurrentRoom == 45 && Game1.RiskyTowerActive || Game1.RiskyTowerResumed && Game1.CurrentRoom == 45)
            {
                //entered tower
                if (Game1.RiskyTowerResumed)
                {
                    RiskyTowerTreasureRoom.TreasureRoosVisitied = Game1.CurrentRoom;
                    Game1.RiskyTowerResumed = false;
                    // Room 45 is the highest checkpoint handled; a resume sets 18. Rooms above 45,
                    // and rooms that are not multiples of 5 apart from 0 and 1, match no branch.
                    RiskySToryRoomsActivated = 18;
                }

                //the first thing to fire, is to ignore this IF
                if (RiskySToryRoomsActivated == 17)
                {
                    RiskySToryRoomsActivated++;
                }
                else if (RiskySToryRoomsActivated == 18)
                {
                    ActiveStoryElement = StoryElement.Risky_TowerStoreFloor6;
                    LetShowShop = true;
                    RiskySToryRoomsActivated++;
                    Game1.CurrentRoom--;
                }

            }
            //Level Independant



            // Items
            bool LetShowShopIsTutorial = false;

            // This test runs after the whole chain, whichever branch matched. Level 201 with no
            // area 2 completions therefore always ends on ItemsGuyUnlocked, with the shop and the
            // cutscene flag both set.
            if (ActiveLevel == 201 && Player.CompletedLevelsPerArea[2] == 0)
            {
                LetShowShopIsTutorial = true;
            }
            if (LetShowShopIsTutorial)
            {
                ActiveStoryElement = StoryElement.ItemsGuyUnlocked;
                LetShowShop = true;
                Game1.CutSceneWasJustActive = true;
            }

            // True means the chosen element should be followed by the shop; false means no rule
            // asked for it in this call.
            return LetShowShop;

        }

        /// <summary>
        /// Raises the player's health shards to at least 2, leaving any higher count unchanged. It
        /// acts only when Game1.ActiveLevel is 7 and area 0 has exactly 6 completions. Example: a
        /// count of 0 or 1 becomes 2, while 3 stays 3.
        /// </summary>
        internal static void ForceShards(Player localplayer)
        {

            if (Game1.ActiveLevel == 7 && Player.CompletedLevelsPerArea[0] == 6)
            {
                if (localplayer.DiceShardInventory.HealthShardCount < 2)
                {
                    localplayer.DiceShardInventory.HealthShardCount = 2;
                }                
            }




        }




        /// <summary>
        /// Tracks progress through the tower checkpoints. It is 0 before the first floor and 1
        /// after room 1. For checkpoint room 5k, the odd value 2k-1 means not yet reached, 2k means
        /// store pending and 2k+1 means handled. Resuming a run rewrites it from the room number.
        /// </summary>
        internal static int RiskySToryRoomsActivated = 0;

    }
}
