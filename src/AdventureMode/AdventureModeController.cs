/*
 * Class with only an empty constructor; it holds no state and does nothing.
 */
namespace PrilaTro.AdventureMode
{
    class AdventureModeController
    {
        public AdventureModeController()
        {
        }
     
    }
}
