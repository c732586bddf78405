/*
 * Shows a full-screen reward scene once an overworld quest is marked complete through the static
 * PlayerCompletedQuest. Each update call checks for a pending quest id, builds a new back button,
 * portrait set, lerp and text box for it, then clears the id so setup runs only once per quest.
 * While the scene is active it drives the slide lerp and the fade, swallows all game input, and
 * after 1.5 seconds lets the OK button start the exit. Drawing uses the same lerp value as
 * opposite horizontal offsets for the portraits and the text box, and the scene switches itself
 * off once the exit fade reaches zero.
 */
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;


namespace PrilaTro.Overworld
{
    class OverWorldQuestRewardsManager:GameObject
    {
        private ShopInterirors.ShopTextBox shopbox;

        /// <summary>
        /// Static, so other code can check whether the reward scene is on screen; it stays true
        /// through the exit fade.
        /// </summary>
        internal static bool OverWorldQuestRewardActive = false;

        /// <summary>
        /// Set from outside; 0 means nothing is pending, and in the switch below only 1 has reward
        /// content.
        /// </summary>
        internal static int PlayerCompletedQuest;

        private float Timer;

        private BackOKButton backbutton;

        private static bool Exiting;

        private MonsterHunter_CharacterPortraitManager portraitmanager;

        private LerpHandler_Float lerper;
        public void UpdateOverWorldQuestRewardsManager(Player localplayer, float DeltaTime, Vector2[] MultiTouchTapArray, SpriteFont GameFont, Game1 game1instance)
        {
            // A pending quest id stays untouched here while an overlay or a tutorial is showing,
            // and opens once both are clear.
            if (OverWorldQuestRewardsManager.PlayerCompletedQuest != 0 &&
                    Game1.overlaymode == OverlayMode.None &&
                    Game1.tutorialmode == ActiveTutorialMode.None)
            {
                OverWorldQuestRewardActive = true;
                SetUpThisReward(GameFont, localplayer, game1instance.SelectedLocalPlayerID);
                SetAlpha(false, 0.1f, 0, 0.7f);
                // Cleared only after SetUpThisReward has read it, so this block runs once per
                // completed quest.
                OverWorldQuestRewardsManager.PlayerCompletedQuest = 0;
            }

            if (OverWorldQuestRewardActive == true)
            {
                UpdateColours(DeltaTime);

                lerper.UpdateLerpHandler(DeltaTime);

                Timer +=DeltaTime;
                // Until Timer passes 1.5 seconds the OK button is not updated, so an early tap
                // cannot close the scene.
                if (Timer > 1.5f)
                {
                    bool Release = backbutton.UpdateBackOKButton(MultiTouchTapArray, DeltaTime);
                    // The Exiting check keeps later releases from restarting the exit lerps.
                    if (Release == true && Exiting == false) { Exit(); }
                }

                portraitmanager.UpdateMonsterHunterPortraits(DeltaTime);
                shopbox.UpdateShopTextBox(DeltaTime, MultiTouchTapArray, localplayer);

                // Both input clears run on every active frame, so the overworld underneath gets no
                // taps or drags.
                game1instance.EmaptyAllInput_CancelDrags();
                game1instance.EmptyInput_EachFrame();

                // fAlpha must fall to exactly 0 after Exit; until then the scene keeps drawing.
                if (Exiting == true && fAlpha == 0)
                {
                    OverWorldQuestRewardActive = false;
                }
            }
        }

        private void Exit()
        {
            Exiting = true;
            lerper.SetLerp(false, 1024, 0, 3f);
            backbutton.Back_OKButton.LerpOffScreen();
            SetAlpha(true, 0.3f, 0f, 0);

        }

        private void SetUpThisReward(SpriteFont GameFont, Player localplayer, int SelectedLocalPlayerID)
        {
            backbutton = new BackOKButton(localplayer);
            backbutton.BackOKButtonForOK(localplayer);

            lerper = new LerpHandler_Float();
            lerper.SetLerp(true, 0, 1024, 3f);

            string quote = " ";

            Exiting = false;
            portraitmanager = new MonsterHunter_CharacterPortraitManager();
            portraitmanager.SetUpMonsterHunterPortraits(localplayer.heroes[SelectedLocalPlayerID],true, 620f);
            // Any id other than 1 leaves the quote as a single space; case 1 also saves scores
            // when auto save is on.
            switch (PlayerCompletedQuest)
            {
                case 1:
                    {
                        quote = TransitionalText.OverWorldQuestrOne_TyrantCostume;
                        portraitmanager.SetForTyrtant();

                        if (Game1.g_autoSave) 
                        {
                            SaveLoad.SaveScores(localplayer, 0);
                        }
                        break;
                    }   
            }
            portraitmanager.SetTargetsToLeft();
            shopbox = new ShopInterirors.ShopTextBox(GameFont, quote,false);
        }

        public void DrawOverWorldQuestRewardsManager(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont,Texture2D HUDSHeet)
        {
            if (OverWorldQuestRewardActive == true)
            {
                ScreenFade.ForceDrawFade(pointspritebatch, SpriteSheet, fAlpha);
                portraitmanager.DrawMonsterHunterPortrait(pointspritebatch, SpriteSheet, new Vector2(lerper.Value, 0));

                shopbox.DrawShopTextBox(pointspritebatch, GameFont, new Vector2(-lerper.Value, 0),HUDSHeet);
                backbutton.DrawBackOKButton(pointspritebatch, SpriteSheet, GameFont, Vector2.Zero);
            }
        }
    }
}
