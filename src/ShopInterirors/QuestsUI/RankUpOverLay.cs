/*
 * Runs the rank-up sequence shown over the quest screen. A heading types out first, a winner line
 * follows after 1 s at a fifth of the speed, and a Next button appears after 2 s. The first press
 * applies the rank-up: the counter goes up, the caller's QuestRank is rebuilt through ref, uncut
 * dice are awarded, and the button lerper is sent toward 1024. On reaching 1024, the overlay
 * switches to the reward text, renames the button OK and sends the lerper back to 0. An OK press
 * once it has settled sends it to 1024 again, and arriving there while exiting returns true.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using PrilaTro;
using Microsoft.Xna.Framework.Audio;

namespace PrilaTro.ShopInterirors.QuestsUI
{
    class RankUpOverLay
    {

        TeletextLineMaker paragraph;
        TeletextLineMaker paragraphWinsText;
        float Timer;
        string[] STringsHeader;
        string[] STringsBody;
        FramedButton Back_OKButton;
        /// <summary>
        /// Ensures the rank-up counter change and the dice reward happen once, even if the button
        /// is pressed again.
        /// </summary>
        bool startedNewRank;
        LerpHandler_Float buttonlerper;
        /// <summary>
        /// Switches drawing from the heading and winner text to the reward line, and is set only
        /// once.
        /// </summary>
        bool HasMovedOnToRewardDisplay;
        /// <summary>
        /// Set by the final OK press. It stops the reward switch from re-triggering when the lerper
        /// returns to 1024.
        /// </summary>
        bool Exiting;

        public RankUpOverLay(SpriteFont GameFont, Player localplayer)
        {
            Exiting = false;
            HasMovedOnToRewardDisplay = false;
            buttonlerper = new LerpHandler_Float();
            startedNewRank = false;
            Back_OKButton = new FramedButton(ButtonResult.None, new Vector2(900, 400), false, 0, DiceBuilder_FramedButtons.DefaultButtonScaleForConstructer, false, 0, false, false, false, false, localplayer);
            Back_OKButton.SetToAlternateButtonSize(2);
            Back_OKButton.scale = DiceBuilder_FramedButtons.Buttonscales;
            Back_OKButton.SetButtonText(false, AllGameText.MonsterPediaNext, string.Empty);
            Back_OKButton.SetButtonType(false);
            Back_OKButton.SetToGreen();
            STringsHeader = new string[1];
            STringsHeader[0] = TransitionalText.NewQuestRank;
            paragraph = new TeletextLineMaker(STringsHeader, GameFont, false);
            paragraph.scale = 5;
            startedNewRank = false;

            STringsBody = new string[1];

            // Uses the rank-up count before it is incremented. Example: 17 % 15 = 2 selects
            // Winner03. A remainder of 14 falls to default and selects Winner15.
            int winnernumber = Player.RankedUpThisManyTimesInQuests % 15;

            switch(winnernumber)
            {
                case 0: 
                    {
                        STringsBody[0] = TransitionalText.NewQuestRankWinner01;
                        break;
                    }
                case 1:
                    {
                        STringsBody[0] = TransitionalText.NewQuestRankWinner02;
                        break;
                    }
                case 2:
                    {
                        STringsBody[0] = TransitionalText.NewQuestRankWinner03;
                        break;
                    }
                case 3:
                    {
                        STringsBody[0] = TransitionalText.NewQuestRankWinner04;
                        break;
                    }
                case 4:
                    {
                        STringsBody[0] = TransitionalText.NewQuestRankWinner05;
                        break;
                    }
                case 5:
                    {
                        STringsBody[0] = TransitionalText.NewQuestRankWinner06;
                        break;
                    }
                case 6:
                    {
                        STringsBody[0] = TransitionalText.NewQuestRankWinner07;
                        break;
                    }
                case 7:
                    {
                        STringsBody[0] = TransitionalText.NewQuestRankWinner08;
                        break;
                    }
                case 8:
                    {
                        STringsBody[0] = TransitionalText.NewQuestRankWinner09;
                        break;
                    }
                case 9:
                    {
                        STringsBody[0] = TransitionalText.NewQuestRankWinner10;
                        break;
                    }
                case 10:
                    {
                        STringsBody[0] = TransitionalText.NewQuestRankWinner11;
                        break;
                    }
                case 11:
                    {
                        STringsBody[0] = TransitionalText.NewQuestRankWinner12;
                        break;
                    }
                case 12:
                    {
                        STringsBody[0] = TransitionalText.NewQuestRankWinner13;
                        break;
                    }
                case 13:
                    {
                        STringsBody[0] = TransitionalText.NewQuestRankWinner14;
                        break;
                    }
                default:
                    {
                        STringsBody[0] = TransitionalText.NewQuestRankWinner15;
                        break;
                    }
            }

            paragraphWinsText = new TeletextLineMaker(STringsBody, GameFont, false);
            paragraphWinsText.scale = 10;
        }

        public bool UpdateRankUpOverLay(float DeltaTime, Vector2[] MultiTouchTapArray, ref QuestRank questrank, Player localplayer)
        {
            bool ExitfromQuests = false;
            paragraph.UpdateLineMaker(DeltaTime);
            buttonlerper.UpdateLerpHandler(DeltaTime);

            Timer += DeltaTime;

            if (Timer > 1)
            {
                // Starts after 1 s, and at a fifth of the time step the winner line types more
                // slowly than the heading.
                paragraphWinsText.UpdateLineMaker(DeltaTime * 0.2f);
            }

            // The button takes no input before 2 s, which matches when it is first drawn.
            if (Timer > 2)
            {
                bool x = Back_OKButton.UpdateButton(MultiTouchTapArray, DeltaTime);

                if (x)
                {
                    if(!startedNewRank)
                    {
                        startedNewRank = true;
                        // Incremented before the new QuestRank is built, so the replacement shows
                        // the new rank and prestige.
                        Player.RankedUpThisManyTimesInQuests++;

                        questrank = new QuestRank(Player.NumberOfQuestsCompleted, Player.RankedUpThisManyTimesInQuests);

                        UncutDice.AddUncutDice(GameBalanceStats.UncutDiceWonFromRankingUpInQuests, localplayer);

                        buttonlerper.SetLerp(false, 1024, 0, 3);
                    }
                    else
                    {
                        // Presses are ignored until the lerper is within 5 units of 0 and heading
                        // to 0. This prevents exiting mid-slide or before the reward screen has
                        // slid back in.
                        if(Math.Abs(buttonlerper.Value) < 5)
                        {
                            if(buttonlerper.TargetValue == 0 && !Exiting)
                            {
                                Exiting = true;
                                buttonlerper.SetLerp(false, 1024, 0, 3);
                            }
                        }
                    }
                }
            }

            // The first arrival at 1024 ends the outgoing slide, so content is swapped while
            // off-screen, then slid back to 0.
            if (buttonlerper.Value == 1024 && HasMovedOnToRewardDisplay == false && !Exiting)
            {
                HasMovedOnToRewardDisplay = true;
                buttonlerper.SetLerp(false, 0, 0, 3);
                Back_OKButton.SetButtonText(false, AllGameText.OK, string.Empty);
            }

            if (Exiting)
            {
                // The exit completes only once the final slide reaches 1024.
                if (buttonlerper.Value == 1024)
                {
                    ExitfromQuests = true;
                }
            }

            return ExitfromQuests;
        }


        public void DrawRankUpOverlay(SpriteBatch pointspritebatch, Texture2D SpriteSheet, Texture2D HUDSheet, SpriteFont GameFont)
        {
            if (HasMovedOnToRewardDisplay == false)
            {
                // Subtracting the lerper value moves the text upward as it rises toward 1024, off
                // the top of the screen.
                TextFunctions.DrawJustifiedText(paragraph.getFirstString(), 6, new Vector2(512, 60 - buttonlerper.Value), Color.White, 1, GameFont, pointspritebatch, true, true, STringsHeader[0]);

                if (Timer > 1)
                {
                    TextFunctions.DrawJustifiedText(paragraphWinsText.getFirstString(), 10, new Vector2(512, 150 - buttonlerper.Value), Color.White, CharacterSelect.FastFlashingLessExtreme.fRed, GameFont, pointspritebatch, true, true, STringsBody[0]);
                }
            }
            else
            {
                TextFunctions.DrawJustifiedText(TransitionalText.QuestRankReward + GameBalanceStats.UncutDiceWonFromRankingUpInQuests + " " + AllGameText.UncutDice, 9, new Vector2(512, 60 - buttonlerper.Value), Color.White, CharacterSelect.FastFlashingLessExtreme.fRed, GameFont, pointspritebatch, true, true);
            }

            if (Timer > 2)
            {
                // The button moves sideways by the same lerper value that lifts the text.
                Back_OKButton.DrawButton(pointspritebatch, SpriteSheet, GameFont, SpriteSheet, pointspritebatch, new Vector2(buttonlerper.Value, 0));
            }
        }
    }
}
