/*
 * Checks over three rounds that a UniqueRandomizer built with bounds 2 and 7 hands out each of its
 * six values exactly once per round.
 */
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace PrilaTro.Tests
{
    public class WorldTests
    {
        [Fact]
        public void UniqueRandomizerHandsOutEveryValueOnceBeforeRepeating()
        {
            UniqueRandomizer randomizer = new UniqueRandomizer(2, 7);
            for (int round = 0; round < 3; round++)
            {
                List<int> values = new List<int>();
                for (int i = 0; i < 6; i++)
                {
                    values.Add(randomizer.GetValue());
                }
                // Six draws sorted must equal 2 through 7, so any repeat or missing value fails.
                Assert.Equal(new[] { 2, 3, 4, 5, 6, 7 }, values.OrderBy(v => v));
            }
        }
    }
}
