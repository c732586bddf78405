using System.Collections.Generic;

namespace PrilaTro
{
    public partial class Game1
    {
        /// <summary>
        /// Passes purchase and restore requests to the web page's store: XNAEntry picks up
        /// g_kredsPurchaseIdentifier and g_requestUserItemNow on its next frame and reports back
        /// through OnPurchaseComplete / OnPurchaseFailed.
        /// </summary>
        public class InAppPurchaseObserver
        {
            /// <summary>
            /// Identifiers whose consume was refused by the store.
            /// </summary>
            public List<string> failed = new List<string>();
            public bool ForceConsumeAll;
            public bool PurchasedDone;

            public void Purchase(string _identifier)
            {
                PurchasedDone = false;
                Game1.g_kredsPurchaseIdentifier = _identifier;
            }

            public void RestorePurchases()
            {
                Game1.g_requestUserItemNow = "restore";
            }
        }
    }
}
