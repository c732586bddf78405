/*
 * Wraps the hunting buy view and, once a hunt is chosen, a new-monster reveal. Each update first
 * rebuilds the buy view if the static IAPCompleteResetButtons flag is raised, then updates the
 * view. A hunt request is accepted only once per viewer and only after an initial 0.8-second
 * pause. Accepting it creates the reveal and sends the buy view back to main. While the reveal is
 * showing, it updates on every frame and raises BringBackOnCountDown when it reports an exit.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using PrilaTro.MonsterHunter;

namespace PrilaTro.WeeklyMonsters
{
    class MonsterGridViewer
    {
        PrilaTro.MonsterHunter.HuntingScreenBuyViewManager huntingscreenmanager;
        PrilaTro.MonsterHunter.MonsterHunter_NewMonsterReveal monsterreveal;

        /// <summary>
        /// Static so it can be raised from outside any instance. The next viewer update clears it
        /// and rebuilds the buy view, and the constructor also clears it.
        /// </summary>
        internal static bool IAPCompleteResetButtons;
        bool ShowingReveal;
        /// <summary>
        /// Counts down from 0.8 by DeltaTime; hunt requests are refused until it drops below zero.
        /// </summary>
        float PauseBeforeAllowingButtonPress;
        public MonsterGridViewer(Microsoft.Xna.Framework.Graphics.SpriteFont GameFont, Player localplayer, int SelectedLocalPlayerID)
        {
            IAPCompleteResetButtons = false;
            ShowingReveal = false;
            huntingscreenmanager = new PrilaTro.MonsterHunter.HuntingScreenBuyViewManager(GameFont, localplayer);
            PauseBeforeAllowingButtonPress = 0.8f;
        }
        public bool UpdateMonsterGridViewer(float DeltaTime, Microsoft.Xna.Framework.Graphics.SpriteFont GameFont,
            Vector2[] MultiTouchTapArray, float XOffset, Vector2[] MultiTouchTouchLocations, Player localplayer,
            int SelectedLocalPlayerID, out bool beginHunt,out bool BringBackOnCountDown)
        {
            if (IAPCompleteResetButtons)
            {
                IAPCompleteResetButtons = false;
                 huntingscreenmanager = new PrilaTro.MonsterHunter.HuntingScreenBuyViewManager(GameFont, localplayer);
            }
            beginHunt = false;
            BringBackOnCountDown = false;
            PauseBeforeAllowingButtonPress -= DeltaTime;
            bool OnExit = huntingscreenmanager.UpdateHuntingBuyManager(DeltaTime,
                 GameFont, MultiTouchTapArray, XOffset, MultiTouchTouchLocations, localplayer,out beginHunt);
            if (beginHunt)
            {
                // A request during the pause, or after the reveal has started, is cancelled.
                // ShowingReveal is never reset, so beginHunt is true on at most one frame per
                // viewer.
                if (!ShowingReveal && PauseBeforeAllowingButtonPress<0)
                {
                    // The cost passed to the reveal is the uncut dice cost for price tier 2.
                    monsterreveal = new PrilaTro.MonsterHunter.MonsterHunter_NewMonsterReveal(0, GameBalancing_MonsterHunterPriceTeirs.
                     GetUncutDiceCostFromMonsterHunterProiceTeir(2), localplayer, SelectedLocalPlayerID);
                    ShowingReveal = true;
                    huntingscreenmanager.ExitBackToMain();
                }
                else
                {
                    beginHunt = false;
                }
            }
          
            // An exit also sends the buy view back to main, and the exit result is returned
            // unchanged.
            if (OnExit)
            {
                huntingscreenmanager.ExitBackToMain();
              
            }
            if (ShowingReveal)
            {
               
                bool ExitReveal;
                monsterreveal.UpdateMonsterHunterNewMonsterReveal(DeltaTime, localplayer, SelectedLocalPlayerID, MultiTouchTapArray,
                    out ExitReveal);
                // BringBackOnCountDown is reset at the start of each update, so it reflects only
                // this frame's reveal result.
                if (ExitReveal)
                {
                    BringBackOnCountDown = true;
                }
            }
			return OnExit;
        }
        public void DrawMonsterGridViewer(SpriteBatch pointspritebatchtoplayer, Texture2D SpriteSheet, Microsoft.Xna.Framework.Graphics.SpriteFont GameFont, float XOffset,
            Texture2D HUDSheet, Player localplayer, int SelectedLocalPlayerID, Texture2D DungeonTiles)
        {
            huntingscreenmanager.DrawHuntingBuyManager(pointspritebatchtoplayer, SpriteSheet, GameFont, XOffset,
                 HUDSheet, localplayer);
            // The reveal is drawn after the buy view, so it appears on top.
            if (ShowingReveal)
            {
                monsterreveal.DrawMonsterHunterNewMonsterReveal(pointspritebatchtoplayer, SpriteSheet, GameFont,localplayer,SelectedLocalPlayerID);
            }

        }
    }
}
