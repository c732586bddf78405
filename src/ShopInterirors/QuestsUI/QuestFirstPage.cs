/*
 * Builds the opening quest page from a progress meter, the player's quest rank and a button that
 * opens the quest list. If the meter starts with a rank-up pending, the static RankUpLerper parks
 * the button at a Y offset of -1024. The button's input stays blocked until the meter reports the
 * rank-up overlay complete, and then the lerper is sent back to 0. Update, Exit and Draw each fan
 * out to all three parts and pass the shared offset through.
 */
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
    internal class QuestFirstPage
    {
        QuestProgessometer progressometer;

        QuestRank questrank;

        GoToQuestsButton gotoquests;

        /// <summary>
        /// Static, so each new QuestFirstPage replaces the lerper that every instance reads.
        /// </summary>
        internal static LerpHandler_Float RankUpLerper;

        internal static bool LockedForRankUp = false; 
        public QuestFirstPage(SpriteFont GameFont, Player localplayer)
        {
            RankUpLerper = new LerpHandler_Float(); 
            progressometer = new QuestProgessometer(GameFont,localplayer);
            // Read after the meter is built, because the meter decides whether a rank-up is
            // pending.
            LockedForRankUp = progressometer.DoingRankUp;
            if (LockedForRankUp)
            {
                // Both ends at -1024 with a rate of 0 hold the button off its place until the
                // overlay finishes.
                RankUpLerper.SetLerp(true, -1024.0f, -1024.0f, 0.0f ); 
            }
            // Built from the static completed-quest and rank-up counts. It is passed by ref to the
            // meter on each update, so the meter can change it.
            questrank = new QuestRank(Player.NumberOfQuestsCompleted , Player.RankedUpThisManyTimesInQuests);
            gotoquests = new GoToQuestsButton(localplayer);

            // The quest list is rebuilt with -1 each time this page is constructed.
            QuestManager.SetUpQuestList(-1); 

        }

        public bool UpdateQuestFirstPage(float DeltaTime, Vector2 Offset, Vector2[] MultiTouchTapArray, Player localplayer,out bool RankUpOverLayComplete)
        {
            RankUpLerper.UpdateLerpHandler(DeltaTime); 
            RankUpOverLayComplete = progressometer.Updateprogressometer(DeltaTime, MultiTouchTapArray, ref questrank,localplayer);
            if (RankUpOverLayComplete)
            {
                // This runs on every frame the meter reports completion, so the lerp toward 0 is
                // set up again each time.
                RankUpLerper.SetLerp(false, 0.0f, 0.0f, 3.0f); 
            }
                questrank.UpdateQuestRank(DeltaTime);
            bool YesAction = false; 
            // The button is polled only once the lerper is within 4 of 0 from below, after the
            // rank-up slide has almost finished.
            if (RankUpLerper.Value > -4.0f)
            {
                YesAction = gotoquests.UpdateGoToQuestsButton(DeltaTime, MultiTouchTapArray, Offset);
            }

            return YesAction; 
        }
        public void Exit()
        {
            progressometer.Exit();
            questrank.Exit();
            gotoquests.Exit(); 
        }
        public void DrawQuestOMeter(SpriteBatch pointspritebatchtoplayer, Texture2D SpriteSheet, SpriteFont GameFont, Texture2D HUDSheet, Vector2 Offset)
        {
            progressometer.DrawProgressometer(pointspritebatchtoplayer, SpriteSheet, Offset,HUDSheet, GameFont);
            questrank.DrawQuestRank(pointspritebatchtoplayer, SpriteSheet, new Vector2(450 , 450) + Offset, GameFont);
            // The button's X follows the meter's on-screen slide and its Y follows RankUpLerper,
            // so both animations move it.
            gotoquests.DrawGoToQuestsButton(pointspritebatchtoplayer, GameFont, SpriteSheet, Offset + new Vector2(progressometer.ontoscreenlerper.Value, RankUpLerper.Value)); 
        }
    }
}
