using System;

namespace PrilaTro
{
    /// <summary>
    /// The clock the stamina timers, battle records and saves read; UptadeCurretTime refreshes
    /// CurrentDateTime from the device's clock.
    /// </summary>
    static class TimeClockSystem
    {
        internal static DateTime CurrentDateTime = DateTime.Now;

        internal static void UptadeCurretTime()
        {
            CurrentDateTime = DateTime.Now;
        }
    }
}
