/*
 * Holds a file name string and two methods that take an index but have empty bodies, so calling
 * them reads or writes nothing.
 */
using System;

namespace PrilaTro.SaveSystem
{
    class ScrollingWorldSaveSystem
    {
        static string SaveFileName = "SavedEnemyList";

        internal static void LoadSeenEnemiesStructArrayAndIndex(int Index)
        {
            // depricated balanncing system
        }

        internal static void SaveSeenEnemiesStructArrayAndIndex(int Index)
        {
            // depricated
        }

    }
}
