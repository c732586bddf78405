namespace PrilaTro
{
    /// <summary>
    /// Music track MusicManager plays.
    /// </summary>
    public enum SongTitle
    {
        None,
        IntroTrack,
        CaptureDice,
        VictoryTune,
        Train,
        SadTune,
        BocBoc,
        Spa,
        Town,
        RandomBattleMusic
    }
}
