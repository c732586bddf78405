/*
 * Declares a class in the PrilaTro namespace that has no members, so it holds no state and no
 * behavior.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
namespace PrilaTro
{
    class VerticalIncremenent_Decrement_Button
    {
    }
}
