/*
 * Full-screen wait overlay: a fade layer whose alpha is animated through the inherited GameObject
 * colour system, with a flashing wait message centred on the reference resolution. Update advances
 * only the alpha animation; tap input is not read.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PrilaTro
{
    class CloudSaveWaitScreen : GameObject
    {
        float screentimer;
        bool Exiting;

        public CloudSaveWaitScreen()
        {

            SetAlpha(false, 0.4f, 0f, 0.5f);

            screentimer = 0f;
            Exiting = false;
        }


        void ExitSCreen()
        {
            Exiting = true;
            SetAlpha(true, 0.4f, 0f, 0f);
        }


        public void Update(float DeltaTime, Vector2[] MultiTouchTapArray)
        {
            UpdateColours(DeltaTime);
        }


        public void DrawCloudSaveWait(SpriteBatch pointspritebatchTopLayer, Texture2D SpriteSheet, SpriteFont GameFont)
        {
            ScreenFade.ForceDrawFade(pointspritebatchTopLayer, SpriteSheet, fAlpha);


            // The text alpha is fixed at 1, so the message shows at full opacity while the
            // backdrop fades.
            TextFunctions.DrawJustifiedText(AllGameText.CloudSaveWaitScreen_Wait, 3f, Game1.ReferenceScreenRes * 0.5f, CharacterSelect.FastFlashingLessExtreme.GetColour(), 1f, GameFont, pointspritebatchTopLayer, false, true);

             
           
        }
    }
}
