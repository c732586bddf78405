using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Storage;
namespace PrilaTro
{
    /// <summary>
    /// Empty class with no members.
    /// </summary>
    class VerticalIncremenent_Decrement_Button
    {
    }
}
