/*
 * Declares a class whose only member is an empty parameterless constructor.
 */
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;



namespace PrilaTro
{
    class SmashDiceAnimationController
    {
        public SmashDiceAnimationController()
        {
        }

    }
}
