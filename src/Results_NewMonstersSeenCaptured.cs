/*
 * Records the monsters newly seen and captured in a round and presents them as two queues of
 * sliding portraits. SetUpNewMonstersSeenCaptured updates the player's MonstersSeenOrCaptured
 * entries and the all-time catch count. It tries to add each capture to the hero's backup monsters
 * and builds one portrait per new sighting and one per individual capture.
 * UpdateMonstersSeenOfCaptured plays the seen queue, then the captured queue, and each portrait
 * activates the next as it leaves. It returns true once both queues have finished. The heading
 * text slides on and off around each queue through a shared lerper, and the static flags tell the
 * update whether either queue has anything in it.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
namespace PrilaTro
{
    class Results_NewMonstersSeenCaptured
    {

        Results_PortaitsForMonstersSeenOrCaptured[] portraitsseen;
        Results_PortaitsForMonstersSeenOrCaptured[] portraitsCaptured;

        /// <summary>
        /// One entry per captured portrait, holding whether TryToAddNewMonsterToBackUpMonsters
        /// accepted that capture.
        /// </summary>
        bool[] AddedToHeroSlotsNotZoo;

        int NewseenCount;
        int CapturedCount;

        internal static bool NewEnemiesSeen = false;
        internal static bool NewEnemiesCaptured = false;

        bool ShowingCaptured;
        string HeadingString;

        LerpHandler_Float lerper;
 public Results_NewMonstersSeenCaptured()
        {

        }


 public void SetUpNewMonstersSeenCaptured(int[] MonstersSeenThisRound_Temp, int[] MonstersCapturedThisRound_Temp, Player localplayer, Hero hero, int[] MonstersCapturedThisRound_BUT_DID_NOT_FIT_Temp, List<Vector3> MonstersCapturedSecondaryColours_Temp, List<int> IDForMonstersCaptured_SecondaryColour)
 {



     SetUpLerper(true);


     ShowingCaptured = false;

     // An entry below -1 with a sighting this round moves up by one (-2 becomes -1) and counts as
     // new. Other sightings are zeroed in the caller's array, so the portrait pass below skips
     // them.
     for (int i = 0; i < MonstersSeenThisRound_Temp.Length; i++)
     {
         if (localplayer.MonstersSeenOrCaptured[i] < -1 &&MonstersSeenThisRound_Temp[i]>0)
         {
             localplayer.MonstersSeenOrCaptured[i] += 1;
             NewseenCount++;
         }
         else
         {

             if (MonstersSeenThisRound_Temp[i] > 0)
             {
                 MonstersSeenThisRound_Temp[i] = 0;
             }


         }
     }
     
     if (!Game1.PVP_Active)
     {
         for (int i = 0; i < MonstersCapturedThisRound_Temp.Length; i++)
         {

             if (MonstersCapturedThisRound_Temp[i] > 0)
             {
                 // A monster caught twice adds 2, so it gets two portraits.
                 CapturedCount += MonstersCapturedThisRound_Temp[i];

                 Player.MonstersCaught_AllTimeCount += MonstersCapturedThisRound_Temp[i];

             }

         }
     }
     else
     {
         // In PVP nothing is counted as captured, no captured portraits are built and the player's
         // record is not changed by captures.
         CapturedCount = 0;
     }

     portraitsseen = new Results_PortaitsForMonstersSeenOrCaptured[NewseenCount];
     portraitsCaptured = new Results_PortaitsForMonstersSeenOrCaptured[CapturedCount];
     AddedToHeroSlotsNotZoo = new bool[CapturedCount];

     int CreatedCount = 0;
     for (int i = 0; i < MonstersSeenThisRound_Temp.Length; i++)
     {
         if (MonstersSeenThisRound_Temp[i] > 0)
         {
             portraitsseen[CreatedCount] = new Results_PortaitsForMonstersSeenOrCaptured(true, i);
             CreatedCount++;
         }
     }

     if (!Game1.PVP_Active)
     {
  CreatedCount = 0;
         for (int i = 0; i < MonstersCapturedThisRound_Temp.Length; i++)
         {
             if (MonstersCapturedThisRound_Temp[i] > 0)
             {


                 // One portrait and one add attempt per individual catch. CreatedCount keeps the
                 // portrait and result arrays aligned.
                 for (int TimesCaught = 0; TimesCaught < MonstersCapturedThisRound_Temp[i]; TimesCaught++)
                 {
                     portraitsCaptured[CreatedCount] = new Results_PortaitsForMonstersSeenOrCaptured(true, i);
                     AddedToHeroSlotsNotZoo[CreatedCount] = hero.TryToAddNewMonsterToBackUpMonsters(i, MonstersCapturedSecondaryColours_Temp, IDForMonstersCaptured_SecondaryColour);

                     // Either way, a negative record entry is raised to 0 for a captured monster.
                     if (!AddedToHeroSlotsNotZoo[CreatedCount])
                     {
                         if (localplayer.MonstersSeenOrCaptured[i] < 0)
                         {
                             localplayer.MonstersSeenOrCaptured[i] = 0;
                         }

                     }
                     else
                     {
                         if (localplayer.MonstersSeenOrCaptured[i] < 0)
                         {
                             localplayer.MonstersSeenOrCaptured[i] = 0;
                         }
                     }

                     CreatedCount++;
                 }
             }



         }

         // Catches that did not fit get no portrait. Their counts go straight into the player's
         // record (after raising a negative entry to 0) and into the all-time total.
         for (int i = 0; i < MonstersCapturedThisRound_BUT_DID_NOT_FIT_Temp.Length; i++)
         {
             if (MonstersCapturedThisRound_BUT_DID_NOT_FIT_Temp[i] > 0)
             {
                 if (localplayer.MonstersSeenOrCaptured[i] < 0)
                 {
                     localplayer.MonstersSeenOrCaptured[i] = 0;
                 }
                 localplayer.MonstersSeenOrCaptured[i] += MonstersCapturedThisRound_BUT_DID_NOT_FIT_Temp[i];

                 Player.MonstersCaught_AllTimeCount += MonstersCapturedThisRound_BUT_DID_NOT_FIT_Temp[i];
             }
         }


     }

     // Only the first portrait of each queue starts active; later ones are switched on in turn by
     // UpdateMonstersSeenOfCaptured.
     if (portraitsCaptured.Length > 0)
     {
         portraitsCaptured[0].bActive = true;
         NewEnemiesCaptured = true;
     }
     else
     {
         NewEnemiesCaptured = false;
     }

     if (portraitsseen.Length > 0)
     {
         portraitsseen[0].bActive = true;
         NewEnemiesSeen = true;
     }
     else
     {
         NewEnemiesSeen = false;

     }

     HeadingString = AllGameText.ResultsMonstersCaptured;
     
 }

 void SetUpLerper(bool BringOnToSCreen)
 {
     // True builds a new lerper and starts it. False reuses the existing one with the values
     // reversed, so a true call must come first.
     if (BringOnToSCreen == true)
     {
         lerper = new LerpHandler_Float();
         lerper.SetLerp(true, 0, -300, 2.0f);
     }
     else
     {
         lerper.SetLerp(false, -300, 0, 2.0f);
     }
 }


 public bool UpdateMonstersSeenOfCaptured(float DeltaTime, Vector2[] MultiTouchTapArray, Player localplayer)
 {

     bool ScreenComplete = false;

     // With neither flag set the screen finishes at once and the lerper is not advanced.
     if (NewEnemiesSeen || NewEnemiesCaptured)
     {

     }
     else
     {
         ScreenComplete = true;

     }

     if (!ScreenComplete)
     {
         lerper.UpdateLerpHandler(DeltaTime);
     }


     HeadingString = AllGameText.ResultsMonstersCaptured;

     if (ShowingCaptured == false)
     {
         HeadingString = AllGameText.ResultsMonstersSeen;
     }


     // The seen queue plays first. After it, ShowingCaptured is true, so later calls move to the
     // captured branch.
     if (!ShowingCaptured && NewEnemiesSeen == true)
     {
         for (int i = 0; i < portraitsseen.Length; i++)
         {

             #region SeenMonsters
             bool StartedLerpOff;
             bool WantToLoadNextMonsterSeen = portraitsseen[i].UpdateSeenMonster(DeltaTime,out StartedLerpOff, MultiTouchTapArray, localplayer);

             // A portrait asks for the next one once it has slid far enough off (see
             // UpdateSeenMonster). The next is activated only if it exists and is not yet active.
             if (WantToLoadNextMonsterSeen)
             {
                 if (portraitsseen.Length > i + 1)
                 {
                     if (portraitsseen[i + 1].bActive == false)
                     {
                         portraitsseen[i + 1].bActive = true;

                     }
                 }
             }

             // When the last portrait starts leaving, the heading is sent back the other way.
             if (StartedLerpOff)
             {
                 if (i == portraitsseen.Length - 1)//last on is played
                 {
                     SetUpLerper(false);
                 }
             }

             if (i + 1 == portraitsseen.Length)
             {
                 // The switch to captured waits until the last seen portrait has fully finished
                 // sliding off. The heading is brought on again only if there are captures to
                 // show.
                 if (portraitsseen[i].bActive == true && portraitsseen[i].LerpingOn == false)
                 {
                     if (portraitsseen[i].offsetmanager.IsLerpComplete())
                     {

                         ShowingCaptured = true;

                         if (portraitsCaptured.Length > 0)
                         {
                             SetUpLerper(true);
                         }

                     }
                 }



             }




             #endregion
         }
     }
     else
         if (NewEnemiesCaptured == true)
         {
             ShowingCaptured = true;

             for (int i = 0; i < portraitsCaptured.Length; i++)
             {
                 #region captured monsters
                 bool StartedLerpOff;
                 bool WantToLoadNextMonsterSeen = portraitsCaptured[i].UpdateSeenMonster(DeltaTime,out StartedLerpOff, MultiTouchTapArray, localplayer);

                 if (WantToLoadNextMonsterSeen)
                 {
                     if (portraitsCaptured.Length > i + 1)
                     {
                         if (portraitsCaptured[i + 1].bActive == false)
                         {
                             portraitsCaptured[i + 1].bActive = true;

                         }
                     }
                 }

                 if (StartedLerpOff)
                 {
                     if (portraitsCaptured.Length > 0)
                     {
                         if (i == portraitsCaptured.Length - 1)//last on is played
                         {
                             SetUpLerper(false);
                         }
                     }
                 }

                 if (i + 1 == portraitsCaptured.Length)
                 {
                     if (portraitsCaptured[i].bActive == true && portraitsCaptured[i].LerpingOn == false)
                     {
                         if (portraitsCaptured[i].offsetmanager.IsLerpComplete())
                         {


                             // Done only once the last captured portrait has finished its slide
                             // off.
                             ScreenComplete = true;


                         }
                     }



                 }
                 #endregion
             }

         }
         else
         {
             // Reached after the seen queue ends with no captures (ShowingCaptured true,
             // NewEnemiesCaptured false), which ends the screen on the next call.
             ScreenComplete = true;
         }

     return ScreenComplete;
 }

 public void DrawMonstersSeenOfCaptured(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont)
 {
     

     if (ShowingCaptured == false)
     {
         for (int i = 0; i < portraitsseen.Length; i++)
         {
             portraitsseen[i].DrawSeenMonster(pointspritebatch, SpriteSheet, GameFont);
         }
     }
     else
     {
         for (int i = 0; i < portraitsCaptured.Length; i++)
         {
             portraitsCaptured[i].DrawSeenMonster(pointspritebatch, SpriteSheet, GameFont);
         }

     }


     // The heading is centred at x = 512 and moves vertically with the lerper.
     TextFunctions.DrawJustifiedText(HeadingString, 8, new Vector2(512, 100+ lerper.Value), Color.White, 1, GameFont, pointspritebatch, false, true);


 }

    }
}
