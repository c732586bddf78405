/*
 * Builds and runs a row of three buttons: go back on the left, boost in the middle and begin hunt
 * on the right, all placed at 90 percent of the reference screen height. setupHunterButtons must
 * be called before any other method, because it creates the array. Updates stop at the first
 * button that reports a touch, and that button's result is handed out. LerpOffScreen and
 * IsLerpComplete let the caller slide the row away and wait until it has finished.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;

namespace PrilaTro
{
    class MonsterHunterButtons
    {
        FramedButton[] buttons;
        public MonsterHunterButtons()
        {
        }
        public void setupHunterButtons(Player localplayer)
        {
            float DefaultScaleTouse = MonsterPedia.ButtonSacleForConstrictor;
            float MainScaleToUse = MonsterPedia.Buttonscale;
          
            // As a result, every button uses 1.3 times the dice builder scale and a base scale of
            // 1, replacing the MonsterPedia values read above.
            MainScaleToUse = DiceBuilder_FramedButtons.Buttonscales*1.3f; //hack
            DefaultScaleTouse = 1f; //hack

            buttons = new FramedButton[3];

            Vector2 vBoostLocation = new Vector2(0, 700f);

            // Replaces the 700 set above, so the row's height follows the reference resolution.
            vBoostLocation.Y = Game1.ReferenceScreenRes.Y * 0.9f;
          
            buttons[0] = new FramedButton(ButtonResult.GoBack, new Vector2(100f, vBoostLocation.Y), false, 0, DefaultScaleTouse,
                true, 0,false,true,false,false,localplayer);
            buttons[1] = new FramedButton(ButtonResult.Boost, new Vector2(Game1.ReferenceScreenRes.X * 0.5f, vBoostLocation.Y), false, 0,
                DefaultScaleTouse, true, 0, false, true, false,false,localplayer);
            buttons[2] = new FramedButton(ButtonResult.ConfirmMonsterHunterMission, new Vector2(830f, vBoostLocation.Y), false, 0, 
                DefaultScaleTouse, true, 0, false, true, false,false,localplayer);
            for (int i = 0; i < buttons.Length; i++)
            {
                buttons[i].scale = MainScaleToUse;
                // Every frame is first set 30 wide, and the confirm button is then widened to 60.
                buttons[i].DrawRect.Width = 30;
            }

            buttons[2].DrawRect.Width = 60;

            buttons[1].SetButtonText(false, AllGameText.Boost, string.Empty);
            buttons[2].SetButtonText(false, AllGameText.MonsterHunter_BeginHunt, string.Empty);
        }
        public void LerpOffScreen()
        {
            for (int i = 0; i < buttons.Length; i++)
            {
                buttons[i].LerpOffScreen();
                // Lerp speed is doubled once the exit lerp has started.
                buttons[i].LerpSpeedMultiplier = 2f;
            }
        }
        public bool IsLerpComplete()
        {
            bool output = true;

            for(int i=0;i<buttons.Length;i++)
            {
                // Uses exact vector equality, so the result is true only once every button sits
                // exactly on its target.
                if (buttons[i].vLocation != buttons[i].ActiveTargetLocation)
                {
                    output = false;
                }
            }

            return output;

        }
        public bool UpdateHunterButtons(Vector2[] MultiTouchTapArray, float DeltaTime, out ButtonResult btnresult, Player localplayer)
        {
            btnresult = ButtonResult.None;
            bool HasTouched = false;

            for (int i = 0; i < buttons.Length; i++)
            {
                // After the first touched button, no later button is updated in this frame. One
                // tap therefore gives one result, and earlier buttons take priority.
                if (!HasTouched)
                {
                    HasTouched = buttons[i].UpdateButton(MultiTouchTapArray, DeltaTime);

                    // The hardware back press triggers the go back button only while that button
                    // is on screen, meaning its X is above 0.
                    if (localplayer.playerinput.BackbuttonPressed==true && i == 0&&buttons[0] != null)
                    {
                        if (buttons[0].vLocation.X > 0f)
                        { HasTouched = true; }
                    }

                    if (HasTouched)
                    {
                        btnresult = buttons[i].buttonresult;
                    }
                }
            }
            return HasTouched;
        }
        public void DrawHunterButtons(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont)
        {
            for (int i = 0; i < buttons.Length; i++)
            {
                buttons[i].DrawButton(pointspritebatch, SpriteSheet, GameFont, SpriteSheet, pointspritebatch, Vector2.Zero);
            }
        }
    }
}
