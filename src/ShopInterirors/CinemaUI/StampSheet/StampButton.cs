/*
 * Declares an empty class whose only member is a constructor that does nothing.
 */
namespace PrilaTro.ShopInterirors.CinemaUI.StampSheet
{
    class StampButton
    {
    public StampButton()
    {
    }
    }
}
