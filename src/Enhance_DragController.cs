/*
 * Declares an empty class whose constructor does nothing.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PrilaTro
{
    class Enhance_DragController
    {
        public Enhance_DragController()
        {

        }
    }
}
