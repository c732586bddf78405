/*
 * Runs the quest list page: the entry manager plus a back button that slides in from the side.
 * Back input is read only when the button's lerper is exactly 0 and no premium purchase popup is
 * open. A leave request can come from the button, the hardware back key or a pending quest-cycle
 * flag. If the entries are showing a detail view, the request closes that view and false is
 * returned. Otherwise true goes to the caller. Exit() slides the button away unless a
 * switch-after-cycling flag is set; in that case it only clears the flag.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using PrilaTro;

namespace PrilaTro.ShopInterirors.QuestsUI
{
    class QuestsecondPage
    {
        public PrilaTro.Quests.QuestEntryManager questentries;
        BackOKButton backbutton;
        LerpHandler_Float BackButtonLerper;


        public QuestsecondPage(SpriteFont GameFont, Player localplayer)
        {
            questentries = new Quests.QuestEntryManager(GameFont, localplayer);
            backbutton = new BackOKButton(localplayer);
            BackButtonLerper = new LerpHandler_Float();
            backbutton.BackOKButtonForInteriors(localplayer);
            BackButtonLerper.SetLerp(true, 0, -512, 2);
        }


        public bool UpdateQuestSecondPage(float DeltaTime, Vector2[] MultiTouchTapArray, float PageOffset, SpriteFont GameFont, Player localplayer)
        {
            // Entries are placed relative to PageOffset, the same origin used when drawing, so
            // taps and visuals line up.
            questentries.UpdateQuestEntryManager(DeltaTime, new Vector2(PageOffset + 10, 50), MultiTouchTapArray, GameFont, localplayer, GameFont, false);
            bool Exit = false;

            // Requiring exactly 0 means no input is read while the button is still sliding.
            if (BackButtonLerper.Value == 0)
            {
                if (InGamePremiumPurchase.PremiumPopUpActive == false)
                {
                    Exit = backbutton.UpdateBackOKButton(MultiTouchTapArray, DeltaTime);

                    if(localplayer.playerinput.BackbuttonPressed == true)
                    {
                        Exit = true;
                    }

                    // The back flag is consumed only inside this branch. While the button slides
                    // or the popup is open, a press stays pending.
                    localplayer.playerinput.BackbuttonPressed = false;

                    // A pending quest-cycle request is consumed here and treated as a leave
                    // request.
                    if (Quests.QuestDetail_Manager.CycleQuest)
                    {
                        Quests.QuestDetail_Manager.CycleQuest = false;
                        Exit = true;
                    }

                    if (Exit == true)
                    {
                        // A negative lerper value means the detail view is open. Back then closes
                        // the detail view, plays the cancel sound, and keeps the page open.
                        if (questentries.LerperToShowDetailView.Value < 0)
                        {
                            Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroCancel);
                            questentries.ExitFromDetailView(GameFont, localplayer);
                            Exit = false;
                        }
                    }
                }
            }

            BackButtonLerper.UpdateLerpHandler(DeltaTime);
            return Exit;
        }

        public void Exit()
        {
            // After a quest cycle, the flag is cleared and the back button stays in place rather
            // than sliding out.
            if (QuestPage.SwitchToNewQuestsViewAfterCyclingQuest)
            {
                QuestPage.SwitchToNewQuestsViewAfterCyclingQuest = false;

            }
            else
            {
                BackButtonLerper.SetLerp(true, -512, 0, 3);
            }
        }

        public void DrawQuestSecondPage(SpriteFont GameFont, SpriteBatch pointspritebatch, Texture2D HUDSheet, float PageOffset, Texture2D SpriteSheet,  Player localplayer)
        {
            backbutton.DrawBackOKButton(pointspritebatch, SpriteSheet, GameFont, new Vector2(BackButtonLerper.Value, 0));
            questentries.DrawQuestEntryManager(GameFont, pointspritebatch, new Vector2(PageOffset + 10, 50), HUDSheet, SpriteSheet, localplayer, PageOffset, false);
        }
    }
}
