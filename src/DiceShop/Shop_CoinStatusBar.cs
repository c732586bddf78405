/*
 * Declares an empty class in the DiceShop namespace. It has no fields or methods.
 */
using Microsoft.Xna;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input.Touch;
using PrilaTro.DiceShop;


namespace PrilaTro.DiceShop
{
    class Shop_CoinStatusBar
    {
    }
}
