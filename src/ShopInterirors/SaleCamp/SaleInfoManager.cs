/*
 * Supplies text for the sale camp through a static method that draws a value from a
 * UniqueRandomizer built with 0 and 15 and switches on it.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using PrilaTro.Costumes;

namespace PrilaTro.ShopInterirors.SaleCamp
{
    class SaleInfoManager
    {
        static UniqueRandomizer uniquerandomizer;
        public SaleInfoManager()
        {

        }

        internal static string GetTextForGoogleSaleCamp()
        {
            string returner = "null string";


            // Built on the first call and kept in a static field, so all calls and all
            // SaleInfoManager instances share one randomizer for the life of the process.
            if (uniquerandomizer == null)
                uniquerandomizer = new UniqueRandomizer(0, 15);

            int Value = uniquerandomizer.GetValue();

            switch (Value)
            {
                case 0:
                    break;
                case 1:
                    break;
                case 2:
                    break;
                case 3:
                    break;
                case 4:
                    break;
                case 5:
                    break;
                case 6:
                    break;
                case 7:
                    break;
                case 8:
                    break;
                case 9:
                    break;
                case 10:
                    break;

            }


            return returner;
        }
    }
}
