/*
 * Compares the server clock with a fixed start and end date and rejects a default DateTime; the
 * returned flag starts false and the empty if body leaves it unchanged.
 */
using System;
using UnityEngine;

namespace PrilaTro.SaleSystem
{
    internal class SaleManager
    {
        private static DateTime GoogleSaleStartDate = new DateTime(14, 7, 29);
        private static DateTime GoogleSaleEndDate = new DateTime(14, 8, 6);


        internal static bool CheckSaleActive()
        {
            bool boolSaleActive = false;
            if (ServerDateTime.ServerDataTime > GoogleSaleStartDate && ServerDateTime.ServerDataTime != default(DateTime) && ServerDateTime.ServerDataTime < GoogleSaleEndDate)
            {
            }
            return boolSaleActive;
        }

    }
}
