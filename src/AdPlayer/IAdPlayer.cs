/*
 * Base type for video ad players; its availability check and play methods do nothing unless a
 * subclass overrides them.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Ionic.Zlib;

namespace PrilaTro.AdPlayer
{
    public abstract class IAdPlayer
    {
        public delegate void OnInitComplete(String _completionString);

        public delegate void OnInitFailed(String _errorCode);


        public virtual void CheckIfVideoAvailable(IEnumerable<System.Object> _objects)
        {
        }

        public virtual void TryPlayVideo()
        {
        }

        public virtual void TryPlayVideo(IEnumerable<System.Object> _objects)
        {
        }

        /// <summary>
        /// The only abstract member, so every concrete player must implement it.
        /// </summary>
        public abstract void OnMovieComplete();
    }
}
