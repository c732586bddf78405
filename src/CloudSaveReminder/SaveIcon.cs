/*
 * Draws the status icon for the forced cloud save. It shows a pulsing pending sprite at a fixed
 * position until SetToComplete is called, then switches to one of two result sprites with a white
 * or red caption beneath it. The alpha behaviour depends on Complete, so the icon keeps pulsing
 * until SetToComplete runs.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PrilaTro.CloudSaveReminder
{
    class SaveIcon : GameObject
    {


        Rectangle Tick;
        Rectangle Cross;

        bool Complete;
        bool Success;

        public SaveIcon()
        {
            Complete = false;
            // Source rectangle of the pending sprite on the sheet.
            DrawRect = new Rectangle(751, 856, 13, 12);
            scale = 10f;
            SetDrawOriginToCentre();

            vLocation = new Vector2(800f, 500f);


        }

        public void SetToComplete(bool _Success)
        {
            Success = _Success;
            Complete = true;

            if (Success)
            {
                DrawRect = new Rectangle(737, 856, 13, 12);
            }
            else
            {
                DrawRect = new Rectangle(767, 845, 13, 12);
            }
            // The origin is recomputed because the source rectangle has just changed.
            SetDrawOriginToCentre();
        }


        public void UpdateSveIcon(float DeltaTime)
        {
            if (!Complete)
            {
                // Alpha cycles while the result is pending; afterwards it is set to a steady value
                // instead.
                AlphaCycle(0.5f, 0.9f, 0.5f);
            }
            else
            {
                SetAlpha(false, 0f, 1f, 1f);
            }

            UpdateColours(DeltaTime);
        }


        public void DraweSaveIcon(SpriteBatch pointspritebatch, Texture2D SpriteSheet, Vector2 Offset, SpriteFont GameFont)
        {
            Draw(pointspritebatch, SpriteSheet, vLocation + Offset, scale, 0f, true);


            if (Complete)
            {
                if (Success)
                {
                    // The caption sits 100 units below the icon and fades with the icon's own
                    // alpha.
                    TextFunctions.DrawJustifiedText(TransitionalText.UploadComplete, 3f, vLocation + Offset + new Vector2(0f, 100f), Color.White, fAlpha, GameFont, pointspritebatch, true, true);
                }
                else
                {
                    TextFunctions.DrawJustifiedText(TransitionalText.UploadFailed, 3f, vLocation + Offset + new Vector2(0f, 100f), Color.Red, fAlpha, GameFont, pointspritebatch, true, true);
                }
            }


        }

    }
}
