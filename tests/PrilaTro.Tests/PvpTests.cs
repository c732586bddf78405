using System;
using System.Collections.Generic;
using System.IO;
using Xunit;

namespace PrilaTro.Tests
{
    public class PvpTests
    {
        [Fact]
        public void SerializerRoundTripsObjectsAndStreamLists()
        {
            string saved = PlayerPrefsSerializer.GetSerializedString(new int[] { 3, 1, 4 });
            Assert.Equal(new int[] { 3, 1, 4 }, (int[])PlayerPrefsSerializer.GetDeserializedObject(saved));

            List<MemoryStream> streams = new List<MemoryStream> { new MemoryStream(new byte[] { 9, 8 }), new MemoryStream(new byte[] { 7 }) };
            List<MemoryStream> back = PlayerPrefsSerializer.StringToListOfMemoryStream(PlayerPrefsSerializer.ListOfMemoryStreamsToString(streams));
            Assert.Equal(2, back.Count);
            Assert.Equal(new byte[] { 9, 8 }, back[0].ToArray());
            Assert.Equal(new byte[] { 7 }, back[1].ToArray());
        }

        [Fact]
        public void CsvLineParserTakesTheLanguageColumnAndJoinsQuotedCommas()
        {
            CSVReader csv = new CSVReader();
            string varName;
            string text;
            csv.parseEntireLine("Button Cancel,Menu,x,\"Stop, go back\",Japanese", CSVReader.Languages.English, out varName, out text);
            Assert.Equal("ButtonCancel", varName);
            Assert.Equal("Stop, go back", text);
        }
    }
}
