/*
 * Declares an empty class; its one member is a parameterless constructor with an empty body.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;


using PrilaTro;
using PrilaTro.ShopInterirors.CinemaUI.StampSheet;

namespace PrilaTro.ShopInterirors.CinemaUI
{
    class RedemtionBooth
    {
    public RedemtionBooth()
    {
    }
    }
}
