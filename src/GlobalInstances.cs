/*
 * Holds settable static references to the game instance and one shared Random.
 */
using System;

namespace PrilaTro
{
    public static class GlobalInstances
    {
        static public Game1 GameInstance { get; set; }
        static public Random RandomObject { get; set; }
    }
}
