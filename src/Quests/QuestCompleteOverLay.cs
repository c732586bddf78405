/*
 * Shows the reward overlay for one completed quest on top of the quest results view and, when the
 * player confirms, applies the reward. The constructor builds the message text from the static
 * quest-completion count. The caller then runs UpdateQuestCompleteOverLay and
 * DrawQuestCompleteOverLay each frame. On the first accepted OK press, the update raises the
 * count, clears the quest's objective target, raises hero and pet XP, adds 100 coins and starts
 * sliding the quest entry away. It returns true once that slide is nearly done.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using PrilaTro;

namespace PrilaTro.Quests
{
    class QuestCompleteOverLay: GameObject
    {
        BackOKButton ConfirmQuestCompleteButton;
        string QuestComplete;
        string RewardString;
        string ProgressString;
        TutorialBox tutbox;
        /// <summary>
        /// Set when the whole hundreds of quests counted so far fall short of the stored quest rank
        /// count. It switches the progress line to the rank-earned message.
        /// </summary>
        Boolean WaitingToRankUp;
        /// <summary>
        /// Vertical offset added to the quest entry's Y position; the exit check in the update
        /// reads it.
        /// </summary>
        LerpHandler_Float verticallerperforeveything;
        float timer;

        /// <summary>
        /// Guards the reward so it is applied once, even if the OK button reports further presses
        /// while the entry slides out.
        /// </summary>
        Boolean HasMadeNewQuest;
        public QuestCompleteOverLay(Player localplayer, SpriteFont GameFont  )
        {
            HasMadeNewQuest = false;
            timer = 0;

            WaitingToRankUp = false;
            ConfirmQuestCompleteButton = new BackOKButton(localplayer);
            ConfirmQuestCompleteButton.BackOKButtonForSkip(localplayer);
            ConfirmQuestCompleteButton.Back_OKButton.SetButtonText(false, AllGameText.OK, string.Empty);

            SetAlpha(false, 0.3f, 0, 0.8f);



      

            QuestComplete = "Quest Complete!";

            // Quests left before the next multiple of 100, minus one, because the count only rises
            // when OK is accepted in the update. Example: 37 completed gives 100 - 37 = 63, then
            // 62; 99 completed gives 1, then 0; 0 completed gives 99.
            int ProgressTargetReward = 100 - (Player.NumberOfQuestsCompleted % 100);
            ProgressTargetReward--;
            // Whole hundreds of completed quests, e.g. 250 gives 2; comparing it with the stored
            // rank count decides WaitingToRankUp.
            int RankedUpThisManyTimes = (int)Math.Floor(Player.NumberOfQuestsCompleted / 100f);
            ProgressTargetReward = Math.Max(0, ProgressTargetReward);

            if (RankedUpThisManyTimes < Player.RankedUpThisManyTimesInQuests)
            {
                WaitingToRankUp = true;
            }
          

            if (WaitingToRankUp)
            {
                ProgressString = "New Quest Rank Earned!";
            }
            else 
            {
                ProgressString = "Complete " + ProgressTargetReward + " More quests to rank up";
            }

            // The coin figure matches the 100 coins added when OK is accepted.
            RewardString = "~~25 % XP Bonus, and " + 100 + " coins earned";


            tutbox = new TutorialBox();
            // The progress line and the reward line are joined into one string for the box.
            tutbox.SetUpTutorial(ProgressString + RewardString, GameFont, ActiveTutorialMode.None, true, new Vector2(120, 160), "XXXXXXXXXXXXXXXXXXXXXXXXXX", 3f, false);

            verticallerperforeveything = new LerpHandler_Float();

            verticallerperforeveything.SetLerp(true, 0, -768, 3);

            tutbox.paragraph.ff_frame.SetForMasseuese();

            ConfirmQuestCompleteButton.Back_OKButton.SetToGreen();
            ConfirmQuestCompleteButton.Back_OKButton.GoldenFlashingText = true;

        }

        public bool UpdateQuestCompleteOverLay(float DeltaTime, Vector2[] MultiTouchTapArray, QuestEntry questentry, out bool ForceResetQuests, Player localplayer, int SelectedLocalPlayerID)
        {
            bool ExitIsPossible = false;
            ForceResetQuests = false;

            // The accumulated time gates the OK button: it takes no taps until more than 2.5 has
            // passed.
            timer += DeltaTime;

            bool RectButtonPressed = false;
            if (timer > 2.5f)
            {
                RectButtonPressed = ConfirmQuestCompleteButton.UpdateBackOKButton(MultiTouchTapArray, DeltaTime);
            }

            UpdateColours(DeltaTime);

            tutbox.UpdateTutorialBox(DeltaTime);


            verticallerperforeveything.UpdateLerpHandler(DeltaTime);

            if (RectButtonPressed && !HasMadeNewQuest)
            {
                HasMadeNewQuest = true;

                // The static count rises only here, on the accepted press. ForceResetQuests tells
                // the caller to rebuild the quest entries on this frame.
                Player.NumberOfQuestsCompleted++;
                ForceResetQuests = true;
                questentry.Complete = false;

                // QuestIndex 0 and 1 map to the first and second quest slots. Any other value,
                // including a negative one, clears the third slot's target.
                switch (questentry.QuestIndex)
                {
                    case 0:
                        {
                            QuestManager.Quest1_ObjectiveTargetValue = -1;
                        }
                        break;
                    case 1:
                        {
                            QuestManager.Quest2_ObjectiveTargetValue = -1;
                        }
                        break;
                    default:
                        {
                            QuestManager.Quest3_ObjectiveTargetValue = -1;
                        }
                        break;
                }


                // XP gained this round is raised by half of itself, e.g. 40 becomes 60; a hero
                // with no XP this round is left unchanged.
                if (localplayer.heroes[SelectedLocalPlayerID].battledata.NewXPEarnedThisRound > 0)
                {
                    localplayer.heroes[SelectedLocalPlayerID].battledata.NewXPEarnedThisRound +=
                        localplayer.heroes[SelectedLocalPlayerID].battledata.NewXPEarnedThisRound / 2;
                }

                for (int i = 0; i < localplayer.heroes[SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters.Length; i++)
                {
                    // Only assigned pets that are still alive get the bonus. The loop indexes
                    // PetMonsters with the index stored in the assignment array.
                    int PetIndex = localplayer.heroes[SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters[i];
                    if (PetIndex > -1
                        && localplayer.heroes[SelectedLocalPlayerID].PetMonsters[PetIndex].petmonster.battledata.Health > 0)
                    {
                        localplayer.heroes[SelectedLocalPlayerID].PetMonsters[PetIndex].petmonster.battledata.NewXPEarnedThisRound +=
                            localplayer.heroes[SelectedLocalPlayerID].PetMonsters[PetIndex].petmonster.battledata.NewXPEarnedThisRound / 2;
                    }
                }



                localplayer.AddOrRemoveCoins(100);

                // Starts the exit slide; the check below ends the overlay once the offset passes
                // 760, close to the 768 given here.
                verticallerperforeveything.SetLerp(false, 768, 0, 3);
            }

            // Exit is reported only after the reward has been applied and the slide is nearly
            // done, so the caller keeps drawing the overlay during the slide.
            if (HasMadeNewQuest && verticallerperforeveything.Value > 760f)
            {
                ExitIsPossible = true;
            }

            return ExitIsPossible;
        }

        public void DrawQuestCompleteOverLay(SpriteBatch pointspitebatch, Texture2D SpriteSheet, SpriteFont GameFont, QuestEntry questentry, Texture2D HUDSheet)
        {
            // The screen fade is drawn first, with the alpha set up by SetAlpha in the
            // constructor, before the title, entry, button and box.
            ScreenFade.ForceDrawFade(pointspitebatch, SpriteSheet, fAlpha);

            TextFunctions.DrawTextWithDropShadow(QuestComplete, 5f, new Vector2(40, 40), Color.White, 1f, GameFont, pointspitebatch, Game1.ReferenceScreenRes, true, false);

            // The entry sits at Y 400 plus the vertical offset, so it moves with that offset.
            questentry.DrawQuestEntry(pointspitebatch, GameFont, HUDSheet
                , new Vector2(30, 400 + verticallerperforeveything.Value), true, -1);


            ConfirmQuestCompleteButton.DrawBackOKButton(pointspitebatch, SpriteSheet, GameFont, Vector2.Zero);

            tutbox.DrawTutorialBox(GameFont, pointspitebatch, HUDSheet);
        }
    }
}
