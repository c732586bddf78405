/*
 * Playback state of a sound, with values fixed at 0, 1 and 2.
 */
namespace Microsoft.Xna.Framework.Audio
{
    public enum SoundState
    {
        Playing = 0,
        Paused = 1,
        Stopped = 2,
    }
}
