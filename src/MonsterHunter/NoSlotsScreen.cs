/*
 * Shows a two-line button, mirrored to the right side of a 1024-wide layout, with a pulsing sign
 * and a "No Space" caption for when no slots are free. UpdateNoSlotsScreen reports a button press.
 * Both update and draw take the screen's horizontal offset so everything slides together.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PrilaTro.MonsterHunter
{
    class NoSlotsScreen
    {
        BackOKButton GoToEcoHousebutton;
        GameObject NoMonsterSign;
        public NoSlotsScreen(Player localplayer)
        {
            //Set up Back/OK Buttons
            GoToEcoHousebutton = new BackOKButton(localplayer);
            // X becomes 1024 minus X, so a default of 100 moves to 924. Both target fields are set
            // to the same value.
            GoToEcoHousebutton.Back_OKButton.vLocation.X = 1024 - GoToEcoHousebutton.Back_OKButton.vLocation.X;
            GoToEcoHousebutton.Back_OKButton.ActiveTargetLocation.X = GoToEcoHousebutton.Back_OKButton.vLocation.X;
            GoToEcoHousebutton.Back_OKButton.TargetLocation.X = GoToEcoHousebutton.Back_OKButton.vLocation.X;
            GoToEcoHousebutton.Back_OKButton.SetButtonType(true);
            GoToEcoHousebutton.Back_OKButton.SetButtonText(true, TransitionalText.FreedomeButton1, TransitionalText.FreedomeButton2);

            //Setup Sign
            NoMonsterSign = new GameObject();
            NoMonsterSign.DrawRect = new Rectangle(601, 122, 24, 24);
            NoMonsterSign.vLocation = new Vector2(700, 440);
            NoMonsterSign.scale = 6;
            NoMonsterSign.SetDrawOriginToCentre();
        }

        public bool UpdateNoSlotsScreen(float DeltaTime, Vector2[] MultiTouchTapArray, float XOffset)
        {
            bool ReturnVal = GoToEcoHousebutton.UpdateBackOKButton(MultiTouchTapArray, DeltaTime);
            // The button is still updated every frame, but presses are dropped once the screen is
            // more than 20 pixels from rest, so it cannot fire mid-slide.
            if (ReturnVal && Math.Abs(XOffset) > 20)
            {
                ReturnVal = false;
            }
            return ReturnVal;
        }

        public void DrawNopSlotsScreen(SpriteBatch pointspritebatchtoplayer, Texture2D SpriteSheet, float XOffset, SpriteFont GameFont, Texture2D HUDSheet)
        {
            GoToEcoHousebutton.DrawBackOKButton(pointspritebatchtoplayer, SpriteSheet, GameFont, new Vector2(XOffset, 0));
            // The sign and caption share an alpha that follows a shared flashing colour. An fRed
            // of 0.4 gives 0.5 + 0.2 = 0.7.
            float yel = 0.5f + CharacterSelect.FastFlashingLessExtreme.fRed * 0.5f;
            NoMonsterSign.Draw(pointspritebatchtoplayer, HUDSheet, NoMonsterSign.vLocation + new Vector2(XOffset, 0), NoMonsterSign.scale, 0, true, NoMonsterSign.DrawRect, yel, Color.White);
            TextFunctions.DrawJustifiedText("No Space", 4, NoMonsterSign.vLocation + new Vector2(XOffset, 140), Color.Goldenrod, yel, GameFont, pointspritebatchtoplayer, true, true);
        }
    }
}
