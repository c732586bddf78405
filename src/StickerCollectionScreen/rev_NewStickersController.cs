/*
 * Reveals the stickers collected in the last tower one at a time by moving the world camera. Setup
 * counts the pending IDs, then either marks the reveal active or, when there are none, zooms a
 * zoomed-in camera back out. In the Waiting state, each update pops the next ID and pans the
 * camera to that sticker's set frame at zoom 6. In the Panning state, once the camera is close
 * enough, the frame is told to show the new sticker and the controller moves on to
 * WitingForTransitionToComplete. Input is cleared every frame while stickers are pending.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace PrilaTro.StickerCollectionScreen
{
    class rev_NewStickersController
    {
        /// <summary>
        /// Pending count taken at setup; UpdateRewardController does work only while it is above
        /// zero.
        /// </summary>
        int NumberToShow;

        StickerAddState stickeraddstate;
        int CurrentID;


        /// <summary>
        /// Set false at setup and set true by rev_Sticker when a reveal animation finishes.
        /// </summary>
        internal static bool SetIsReadyForCheck;
        internal static bool StickerRevalActive;

        public rev_NewStickersController()
        {
            
        }
        static int ZoomInZ = 6;
        public void SetUpNewRewardController()
        {
            StickerRevalActive = false;
            // A null list leaves the reveal inactive with nothing to show.
            if (StickerCollectedDuringCurrentTower.StickerIDs_CollectedInLastTower != null)
            {
                NumberToShow = StickerCollectedDuringCurrentTower.StickerIDs_CollectedInLastTower.Count();
                stickeraddstate = StickerAddState.Waiting;
                SetIsReadyForCheck = false;
                if (NumberToShow > 0)
                {
                    StickerRevalActive = true;
                }
                else
                {
                    // With nothing to reveal, a camera still heading for the zoomed-in level is
                    // sent back to zoom 2 at its current origin.
                    if (Game1.TargetWorldOriginandScale.Z == ZoomInZ)
                    {
                        Game1.SetWorldOriginAndScale(Game1.WorldOriginandScale, new Vector3(Game1.WorldOriginandScale.X, Game1.WorldOriginandScale.Y, 2), 3);
                    }
                }

            }
            else
            {
                NumberToShow = 0;
            }
        }

        enum StickerAddState
        {
            Waiting,
            Panning,
            WitingForTransitionToComplete,
            SlammingDown,
            NewSetComplete
        }

        public void UpdateRewardController(Vector2[] MultiTouchTapArray, Game1 Game1Instance, rev_StickerSetFrame[,] stickerset_frames)
        {
            if (NumberToShow > 0)
            {
                if (stickeraddstate == StickerAddState.Waiting)
                {
                    UpdateWaiting(stickerset_frames);
                }
                if (stickeraddstate == StickerAddState.Panning)
                {
                    UpdatePanning(stickerset_frames);
                }

                if (stickeraddstate == StickerAddState.WitingForTransitionToComplete)
                {
                }

                Game1Instance.EmptyInput_EachFrame();
            }  
        }

        void UpdateWaiting(rev_StickerSetFrame[,] stickerset_frames)
        {
            if (StickerCollectedDuringCurrentTower.StickerIDs_CollectedInLastTower.Count > 0)
            {
                // Takes the oldest pending ID and removes it from the list, so each ID is revealed
                // once.
                CurrentID = StickerCollectedDuringCurrentTower.StickerIDs_CollectedInLastTower[0];
                StickerCollectedDuringCurrentTower.StickerIDs_CollectedInLastTower.RemoveAt(0);
                // The frame is looked up by the monster's tier and set, so stickerset_frames must
                // cover every tier and set value that appears in the monster data.
                Vector2 location = stickerset_frames[MonsterData.monstersdataobjects[CurrentID].StickerSetteir, MonsterData.monstersdataobjects[CurrentID].StickerSet].vLocation;

                Game1.SetWorldOriginAndScale(Game1.WorldOriginandScale, new Vector3(location.X, location.Y, ZoomInZ), 3 );

                stickeraddstate = StickerAddState.Panning;
            }
        }

        void UpdatePanning(rev_StickerSetFrame[,] stickerset_frames)
        {
            // The length covers X, Y and zoom together, so the new sticker is activated only once
            // the camera is within 0.8 of its target on all three combined.
            if ((Game1.WorldOriginandScale - Game1.TargetWorldOriginandScale).Length() < 0.8f)
            {
                stickerset_frames[MonsterData.monstersdataobjects[CurrentID].StickerSetteir, MonsterData.monstersdataobjects[CurrentID].StickerSet].ActivateNewSticker(CurrentID);
                stickeraddstate = StickerAddState.WitingForTransitionToComplete;
            }
        }

        public void DrawNewStickersController()
        {
        }
    }
}
