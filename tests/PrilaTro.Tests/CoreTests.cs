using System.Collections.Generic;
using System.IO;
using Xunit;

namespace PrilaTro.Tests
{
    public class CoreTests
    {
        [Fact]
        public void StreamListsSurviveTheirStringForm()
        {
            List<MemoryStream> streams = new List<MemoryStream>
            {
                new MemoryStream(new byte[] { 1, 2, 3 }),
                new MemoryStream(new byte[] { 250, 0, 7, 9 })
            };

            List<MemoryStream> back = PlayerPrefsSerializer.StringToListOfMemoryStream(PlayerPrefsSerializer.ListOfMemoryStreamsToString(streams));

            Assert.Equal(2, back.Count);
            Assert.Equal(new byte[] { 1, 2, 3 }, back[0].ToArray());
            Assert.Equal(new byte[] { 250, 0, 7, 9 }, back[1].ToArray());
        }
    }
}
