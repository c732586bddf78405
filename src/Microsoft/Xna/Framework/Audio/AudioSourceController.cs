using UnityEngine;

namespace Microsoft.Xna.Framework.Audio
{
    /// <summary>
    /// Sits on a sound effect instance's GameObject. Dispose may run on the finalizer thread, so
    /// it only raises TriggerDestroy; the next frame's Update destroys the GameObject (and the
    /// sound with it) on the engine's thread.
    /// </summary>
    public class AudioSourceController : MonoBehaviour
    {
        public bool TriggerDestroy;

        void Update()
        {
            if (TriggerDestroy)
            {
                Destroy(gameObject);
            }
        }
    }
}
