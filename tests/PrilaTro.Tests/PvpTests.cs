using System;
using System.Collections.Generic;
using System.IO;
using PrilaTro;
using Xunit;

namespace PrilaTro.Tests
{
    public class PvpTests
    {
        [Fact]
        public void SaveStreamsRoundTripEveryKindInOrder()
        {
            long stamp = new DateTime(2024, 5, 6, 7, 8, 9, DateTimeKind.Utc).ToBinary();
            BWriter writer = new BWriter(null);
            writer.Write(1.25f);
            writer.Write(42);
            writer.Write(stamp);
            writer.Write(true);
            writer.Write((byte)7);
            writer.Write((sbyte)-3);
            writer.Write(new byte[] { 1, 2, 3 });
            writer.Write("name");
            writer.SaveToStaticString();

            BReader reader = new BReader(PlayerPrefsSerializer.mostRecentSaveString);
            Assert.Equal(1.25, reader.ReadDouble());
            Assert.Equal(42, reader.ReadInt32());
            Assert.Equal(stamp, reader.ReadInt64());
            Assert.True(reader.ReadBoolean());
            Assert.Equal(7, reader.ReadByte());
            Assert.Equal(-3, reader.ReadSByte());
            Assert.Equal(new byte[] { 1, 2, 3 }, reader.ReadBytes(3));
            Assert.Equal("name", reader.ReadString());
            Assert.True(reader.AreAllQueuesEmpty());
        }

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
