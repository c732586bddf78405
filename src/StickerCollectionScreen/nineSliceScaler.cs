/*
 * Declares an empty class with only a parameterless constructor and no state or behaviour.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace PrilaTro.StickerCollectionScreen
{
    class nineSliceScaler
    {
        public nineSliceScaler()
        {

        }
    }
}
