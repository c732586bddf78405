/*
 * Turns a tutorial box into a tappable button. Setup builds the box with the given text and
 * position, and each update advances the box and reports whether any tap landed inside its frame.
 */
using System.Security;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Audio;
namespace PrilaTro
{
    class ff_TutorialBoxButton
    {
        TutorialBox tutButton;

        public void SetUpNewBoxButton(Vector2 Position, string Text, bool Active, SpriteFont GameFont)
        {

            tutButton = new TutorialBox();
            tutButton.SetUpTutorial(Text, GameFont, ActiveTutorialMode.None, true, Position, "HHHHHHHHHHHHHHHHHH", 4, false);
        }

        public bool UpdateNewBoxButton( float DeltaTime, Vector2[] MultiToucTapArray)
        {

            bool Pressed = false;

            tutButton.UpdateTutorialBox(DeltaTime);

            for (int i = 0; i < MultiToucTapArray.Length; i++)
            {
                // Entries with an X of zero or less count as no tap, and once one tap hits, the
                // remaining taps are not tested.
                if (MultiToucTapArray[i].X > 0)
                {
                    if (!Pressed)
                    {
                        // The hit area is the frame's location and its width and height, read back
                        // from the box's paragraph.
                        Pressed = MathStuff.CheckPointCollision(false, tutButton.paragraph.ff_frame.vLocation, 1, tutButton.paragraph.ff_frame.WidthAndHeight.X, tutButton.paragraph.ff_frame.WidthAndHeight.Y, MultiToucTapArray[i]);
                    }
                }
            }

            return Pressed;
        }

        public void DrawNewButton()
        {

        }

    }
}
