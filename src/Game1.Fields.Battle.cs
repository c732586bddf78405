namespace PrilaTro
{
    public partial class Game1
    {
        /// <summary>
        /// Size of the per-level monster lookup: every level code (zone * 100 + level number)
        /// lies below it.
        /// </summary>
        public const int NumberOfQuests = 1000;
        /// <summary>
        /// Heroes that can be played; the character select adds the coming-soon ones after them.
        /// </summary>
        public const int TotalNumberOfHeroes = 4;
    }
}
