/*
 * Wraps a single framed button that leads from the quest summary to the quest list. An update
 * accepts a tap only while the page holding the button has settled horizontally. Exit starts a
 * slide whose value is added to the X of the draw offset, while the tap check uses the caller's
 * offset alone.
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
    internal class GoToQuestsButton
    {
        private FramedButton GoToQuestsButtonf;

        private LerpHandler_Float buttonlerper; 

        public GoToQuestsButton(Player localplayer)
        {
            // The button reports ButtonResult.GoBack and is then switched to alternate size 2.
            // After that its scale is replaced by the shared builder scale.
            GoToQuestsButtonf = new FramedButton(ButtonResult.GoBack, new Vector2(900 , 300) , false, 0, DiceBuilder_FramedButtons.DefaultButtonScaleForConstructer, true, 0,true, false, false, false, localplayer);
            GoToQuestsButtonf.SetToAlternateButtonSize(2); 
            GoToQuestsButtonf.scale = DiceBuilder_FramedButtons.Buttonscales;
            GoToQuestsButtonf.SetButtonText(true, "Go To", TransitionalText.ViewQuests + ">");
            GoToQuestsButtonf.SetButtonType(true); 
            buttonlerper = new LerpHandler_Float(); 

           
        }
        public bool UpdateGoToQuestsButton(float DeltaTime, Vector2[] MultiTouchTapArray,Vector2 Offset)
        {
            bool YesButton = false; 
            // Taps count only within 4 pixels of rest. For example, while the quest page sits at
            // an X offset of -1024, a tap is ignored.
            if (System.Math.Abs(Offset.X) < 4.0f)
            {
               YesButton = GoToQuestsButtonf.UpdateButton(MultiTouchTapArray, DeltaTime, Offset);
            }
            buttonlerper.UpdateLerpHandler(DeltaTime); 
            return YesButton;  
        }
        public void Exit()
        {
            // Starts the slide-away lerp with 2048 and 0. UpdateGoToQuestsButton must keep being
            // called for it to advance.
            buttonlerper.SetLerp(false, 2048.0f, 0.0f, 2.0f); 
        }
        public void DrawGoToQuestsButton(SpriteBatch pointspritebatchtoplayer, SpriteFont GameFont, Texture2D SpriteSheet,Vector2 Offset)
        {
            GoToQuestsButtonf.DrawButton(pointspritebatchtoplayer, SpriteSheet, GameFont, SpriteSheet, pointspritebatchtoplayer, Offset + new Vector2(buttonlerper.Value,0.0f)); 
        }
    }
}
