/*
 * Global ad state held in static fields: the last video result, a change flag, the movie state and
 * one shared VideoAdPlayer instance.
 */
using System;
using PrilaTro.AdPlayer;
using UnityEngine;

namespace PrilaTro
{
    public static class AdState
    {
        public static String videoResult = String.Empty;
        public static bool adStateChanged;
        public static MOVIE_STATE movieState = MOVIE_STATE.NONE;
        public static IAdPlayer adPlayer = new VideoAdPlayer();

        public static bool noMoreVideosForInfoManager = false;
        public static bool noMoreVideosForViewManager = false;
    }
}
