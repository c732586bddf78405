/*
 * Runs a short two-box speech intro before the hunting grounds. Setup builds the portraits, an
 * environment placed at the portraits' floor height and the first tutorial box. Each update
 * advances all three, starts the box after a delay and reacts to taps. The update returns true
 * only on the frame the exit slide starts. Drawing offsets the box, portraits and environment by
 * one shared lerped X value. SetUpHuntingGroundsIntro must run before update or draw, because both
 * dereference the objects it creates.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PrilaTro 
{
    class HuntingGroundsIntro
    {
        private ShopEnvironment environment;
        private TutorialBox TextBox;
        private MonsterHunter_CharacterPortraitManager portraitmanager;
        private LerpHandler_Float lerper;
        /// <summary>
        /// Index of the box SetUpTextBox builds next; every build increments it, so it is already 1
        /// once setup finishes.
        /// </summary>
        private int state;
        private float ScreenTimer;
        private float BoxTimer;
        /// <summary>
        /// Set when the state 1 box is built; a tap on that box after its text is complete starts
        /// the exit instead of building another box.
        /// </summary>
        bool LastTextBox;
        /// <summary>
        /// Once true, the text box stops updating and every tap branch is skipped, so the exit
        /// slide starts only once.
        /// </summary>
        private bool Exiting;

        public HuntingGroundsIntro()
        {}

        public void SetUpHuntingGroundsIntro(SpriteFont GameFont, Hero hero)
        {
            lerper = new LerpHandler_Float();

            portraitmanager = new MonsterHunter_CharacterPortraitManager();
            portraitmanager.SetUpMonsterHunterPortraits(hero, true, 620);
            portraitmanager.SetUpKingdonPortraits();

            environment = new ShopEnvironment();
            environment.SetUpForDiceSmasher(portraitmanager.floorHeight);
            state = 0;

            SetUpTextBox(GameFont);

            LastTextBox = false;
            Exiting = false;
        }

        public bool UpdateHuintingGroundsIntro(float DeltaTime, Vector2[] MultiTouchTapArray, SpriteFont GameFont)
        {
            bool ExitingScreen = false;
            environment.UpdateEnvironment(DeltaTime);
            lerper.UpdateLerpHandler(DeltaTime);

            portraitmanager.UpdateMonsterHunterPortraits(DeltaTime);

            // The timers gate input: the box starts updating 0.5 s after the screen opens and
            // accepts taps 0.5 s after that. At 60 fps that is about 30 frames each, so taps are
            // ignored for roughly the first second.
            ScreenTimer += DeltaTime;
            if (ScreenTimer > 0.5f)
            {
                BoxTimer += DeltaTime;
                if (TextBox != null && !Exiting)
                {
                    TextBox.UpdateTutorialBox(DeltaTime);
                }
            }


            if (BoxTimer > 0.5f)
            {
                // A positive X in the first tap slot counts as a tap. Each tap either starts the
                // exit, finishes the current text or builds the next box, checked in that order.
                if (MultiTouchTapArray[0].X > 0)
                {
                    if (LastTextBox && !Exiting && TextBox.paragraph.ParagraphIsComplete)
                    {
                        Exiting = true;
                        lerper.SetLerp(false, -1000, 0, 3);
                        environment.LerpOffSCreen();
                        ExitingScreen = true;
                    }
                    else if (!Exiting && !TextBox.paragraph.ParagraphIsComplete)
                    {
                        // Passes a very large elapsed time to the teletext update, so the rest of
                        // the paragraph shows at once; the next tap then moves on.
                        TextBox.paragraph.UpdateParagraphTeleText(10000000f);
                    }
                    else if (!Exiting)
                    {
                        SetUpTextBox(GameFont);
                    }

                }
            }
            return ExitingScreen;
        }

        /// <summary>
        /// Always replaces TextBox and then advances state, so one call per box walks through the
        /// intro text in order.
        /// </summary>
        private void SetUpTextBox(SpriteFont GameFont)
        {
            Vector2 BoxPos = new Vector2(100, 100);
            string OverTextSpace = "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX";
            TextBox = new TutorialBox();
            switch (state)
            {
                case 0:
                    TextBox.SetUpTutorial(AllGameText.MultiPlayerIntroText, GameFont,
                        ActiveTutorialMode.None, true, BoxPos, OverTextSpace, 3.5f, true);
                    TextBox.paragraph.ff_frame.SetForSpeech();
                    break;

                case 1:
                    LastTextBox = true;
                    TextBox.SetUpTutorial(AllGameText.MultiPlayerIntroText1Revised, GameFont,
                    ActiveTutorialMode.None, true, BoxPos, OverTextSpace, 3.5f, true);
                    TextBox.paragraph.ff_frame.SetForSpeech();
                    break;
                case 2:
                    break;
                case 3:
                    break;

                default:
                    LastTextBox = true;
                    break;

            }
            state++;
        }

        public void DrawHuntingGroundsIntro(
            SpriteBatch pointspritebatch,
            Texture2D DungeonTiles,
            Texture2D SpriteSheet,
            Texture2D HUDSheet,
            SpriteFont GameFont)
        {
            // All three layers take lerper.Value as their X offset. Only the exit lerp moves it,
            // so the layers slide off together.
            TextBox.DrawTutorialBox(GameFont, pointspritebatch, HUDSheet, new Vector2(lerper.Value, 0));
            portraitmanager.DrawMonsterHunterPortrait(pointspritebatch, SpriteSheet, new Vector2(lerper.Value, 0));
            environment.DrawEnvironment(pointspritebatch, DungeonTiles, new Vector2(lerper.Value, 0));
        }
    }
}
