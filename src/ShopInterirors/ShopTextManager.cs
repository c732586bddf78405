/*
 * Declares ShopTextManager, which holds no state and whose constructor does nothing.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;


namespace PrilaTro.ShopInterirors
{
    class ShopTextManager
    {
        public ShopTextManager()
        {
        }
    }
}
