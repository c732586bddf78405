#if WINDOWS_PHONE
using PrilaTro.PhoneHelpers;
#endif

namespace PrilaTro
{
    class ShopItemsStatus
    {

        public ShopItemsStatus()
        {

        }

    }
}
