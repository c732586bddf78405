/*
 * Hosts the quest screen as two side-by-side pages that share one horizontal lerper. The first
 * page is always updated and drawn at the lerper's value. The second page is created fresh each
 * time the first page's button fires and is placed at that value plus 1024, so a lerper at -1024
 * shows it at 0 and pushes the first page off to the left. A back press returns the lerper to 0,
 * and the second page stops being shown once that slide nearly ends.
 */
using System;
using Ionic.Zlib;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;


using PrilaTro;
using System.Xml.Serialization;
using PrilaTro.Quests;


namespace PrilaTro.ShopInterirors.QuestsUI
{
    internal class QuestPage
    {
        PrilaTro.Quests.QuestEntryManager QuestEntries;


        Vector2 Origin;


        QuestFirstPage firstpage;

        QuestsecondPage secondpage;



        public LerpHandler_Float FullPageLerper;

        bool ShowingFirstPage;

        internal static bool SwitchToNewQuestsViewAfterCyclingQuest = false;

        public QuestPage(SpriteFont GameFont , Player localplayer)
        {
            // The list is built here only if missing. QuestFirstPage's constructor then builds it
            // again with the same argument.
            if (QuestManager.quests_list == null)
            {
                QuestManager.SetUpQuestList(-1); 
            }
            Origin = new Vector2(50, 200);
            firstpage = new QuestFirstPage(GameFont,localplayer);
            FullPageLerper = new LerpHandler_Float(); 
            ShowingFirstPage = true; 
        }
        public void UpdateQuestPage(float DeltaTime, Vector2[] MultiTouchTapArray, SpriteFont GameFont,Player localplayer,out bool RankUpOverLayComplete)
        {
            FullPageLerper.UpdateLerpHandler(DeltaTime); 

            if (firstpage.UpdateQuestFirstPage(DeltaTime, new Vector2(FullPageLerper.Value,0.0f), MultiTouchTapArray, localplayer, out RankUpOverLayComplete))
            {
                // The flag check keeps a repeated press from building another second page or
                // replaying the sound while one is showing.
                if (ShowingFirstPage)
                {
                    Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroConfirm); 
                    ShowingFirstPage = false; 
                    // Drives the shared lerper toward -1024, so the second page, drawn at Value +
                    // 1024, slides in to 0.
                    FullPageLerper.SetLerp(true, -1024.0f, 0.0f, 3.0f);
                    secondpage = new QuestsecondPage(GameFont,localplayer); 
                }
            }

            if (!ShowingFirstPage)
            {
                bool BackButton = secondpage.UpdateQuestSecondPage(DeltaTime, MultiTouchTapArray, FullPageLerper.Value + 1024.0f , GameFont,localplayer);
                // The device back button counts as a back press. The flag is cleared on every
                // frame the second page runs, so a press is consumed here.
                if (localplayer.playerinput.BackbuttonPressed)
                {
                    BackButton = true;
                }
                localplayer.playerinput.BackbuttonPressed = false;
                if (BackButton)
                {
                    // A target already at 0 means the return slide is under way, so repeat presses
                    // do not replay the cancel sound or call Exit again.
                    if (FullPageLerper.TargetValue != 0.0f)
                    {
                        FullPageLerper.SetLerp(false, 0.0f, 0.0f, 3.0f);
                        Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroCancel); 
                        secondpage.Exit();
                    }
                }
                // The second page leaves update and draw once the lerper aims at 0 and is within 5
                // of it, for example at a Value of -3.
                if (FullPageLerper.TargetValue == 0.0f && System.Math.Abs(FullPageLerper.Value) < 5.0f)
                {
                    ShowingFirstPage = true; 
                }
            }
        }
        public void Exit()
        {
            firstpage.Exit(); 
        }
        public void DrawQuestPage(SpriteFont GameFont, SpriteBatch pointspritebatch, Texture2D HUDSheet, Texture2D SpriteSheet , Player localplayer)
        {
            firstpage.DrawQuestOMeter(pointspritebatch, SpriteSheet, GameFont, HUDSheet, new Vector2(FullPageLerper.Value,0.0f)); 
            // The second page draws only while it is showing, while the first page always draws at
            // the same lerper's X.
            if (!ShowingFirstPage)
            {
                secondpage.DrawQuestSecondPage(GameFont, pointspritebatch, HUDSheet, FullPageLerper.Value + 1024.0f, SpriteSheet,localplayer);
            }
        }
    }
}
