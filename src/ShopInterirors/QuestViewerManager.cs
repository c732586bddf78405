/*
 * Builds and runs the quest viewer screen: a header text box, a back/OK button and the quest page,
 * all updated and drawn each frame. The constructor clears the static rank-up lock on
 * QuestFirstPage before creating the page. Each update copies the shared static rank-up lerper
 * into RankUpOffset so the header and button move with the rank-up animation, then updates the
 * three parts and settles whether to leave. A leave request from the button or the hardware back
 * key is dropped while the caller is already exiting or while the page is still sliding. Otherwise
 * Exit() starts the page's exit.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;

namespace PrilaTro.ShopInterirors
{
    class QuestViewerManager
    {
        ShopTextBox shopinfobox;
         public BackOKButton okbutton;

        PrilaTro.ShopInterirors.QuestsUI.QuestPage questpage;

        float RankUpOffset;

        public QuestViewerManager(SpriteFont GameFont, Player localplayer)
        {
            // The flag is static, so clearing it here stops a lock left set by an earlier viewer
            // from carrying into this one.
            PrilaTro.ShopInterirors.QuestsUI.QuestFirstPage.LockedForRankUp = false;

            string headertext;

            headertext = QuestInfo.GetQuestHeadingText();

            shopinfobox = new ShopTextBox(GameFont, headertext, false);
            okbutton = new BackOKButton(localplayer);
            okbutton.BackOKButtonForInteriors(localplayer);

            RankUpOffset = 0;

            questpage = new PrilaTro.ShopInterirors.QuestsUI.QuestPage(GameFont, localplayer);
        }

        public bool UpdateQuestViewer(float DeltaTime, Vector2[] MultiTouchTapArray, bool Exiting, SpriteFont GameFont, Player localplayer, out bool RankUpOverLayComplete)
        {
            // The lerper is static and may not exist yet; when it is null, RankUpOffset keeps its
            // last value, which starts at 0.
            if (PrilaTro.ShopInterirors.QuestsUI.QuestFirstPage.RankUpLerper != null)
            {
                RankUpOffset = PrilaTro.ShopInterirors.QuestsUI.QuestFirstPage.RankUpLerper.Value;
            }

            shopinfobox.UpdateShopTextBox(DeltaTime, MultiTouchTapArray, localplayer);
            // The rank-up completion result comes straight from the page and is handed back to the
            // caller unchanged.
            questpage.UpdateQuestPage(DeltaTime, MultiTouchTapArray, GameFont, localplayer, out RankUpOverLayComplete);
            bool Exit = okbutton.UpdateBackOKButton(MultiTouchTapArray, DeltaTime);

            // A hardware back press counts the same as tapping the button.
            if(localplayer.playerinput.BackbuttonPressed == true)
            {
                Exit = true;        
            }

            // The back flag is consumed every frame, whether or not it led to an exit, so one
            // press cannot fire again on a later frame.
            localplayer.playerinput.BackbuttonPressed = false;

            // A request is ignored while the caller is already exiting or while the page is more
            // than 4 units from rest. For example, with FullPageLerper at -300 mid-slide, the
            // method returns false and Exit() is not called.
            if (Exiting == true || Math.Abs(questpage.FullPageLerper.Value) > 4)
            {
                Exit = false;
            }
            else if (Exit == true)
            {
                this.Exit();
            }

            return Exit;
        }

        public void Exit()
        {
            questpage.Exit();
        }

        public void DrawQuestViewer(SpriteBatch pointspritebatchtoplayer, SpriteFont GameFont, float VerticalOffset, Texture2D HUDSheet, Texture2D SpriteSheet, Player localplayer)
        {
            // The header and the button both follow the page slide plus the rank-up offset, so
            // they move with the page.
            shopinfobox.DrawShopTextBox(pointspritebatchtoplayer, GameFont, new Vector2(questpage.FullPageLerper.Value + RankUpOffset, VerticalOffset), HUDSheet);
            okbutton.DrawBackOKButton(pointspritebatchtoplayer, SpriteSheet, GameFont, new Vector2(VerticalOffset + questpage.FullPageLerper.Value + RankUpOffset, 0));
            questpage.DrawQuestPage(GameFont, pointspritebatchtoplayer, HUDSheet, SpriteSheet, localplayer);
        }
    }
}
