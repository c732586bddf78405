using System.Collections.Generic;
using System.IO;

namespace PrilaTro
{
    /// <summary>
    /// Save reader: takes back the queues a BWriter stored, each value from the queue of its
    /// kind, so every read must match a write of the same kind in the same order. Reading past
    /// the end of a queue throws.
    /// </summary>
    public class BReader
    {
        private readonly Queue<bool> bools = new Queue<bool>();
        private readonly Queue<byte> bytes = new Queue<byte>();
        private readonly Queue<long> integers = new Queue<long>();
        private readonly Queue<double> doubles = new Queue<double>();
        private readonly Queue<string> strings = new Queue<string>();

        /// <summary>
        /// Reads a save written to the stream; an empty stream reads the local save that
        /// BWriter.Close stored in PlayerPrefs.
        /// </summary>
        public BReader(Stream input)
        {
            object data;
            if (input == null || input.Length - input.Position <= 0)
            {
                data = PlayerPrefsSerializer.Load(BWriter.SaveKey);
            }
            else
            {
                MemoryStream copy = new MemoryStream();
                input.CopyTo(copy);
                data = PlayerPrefsSerializer.LoadFromBytes(copy.ToArray());
            }
            Fill(data as object[]);
        }

        /// <summary>
        /// Reads a save from the string BWriter.SaveToStaticString made (the cloud save body).
        /// </summary>
        public BReader(string serializedSave)
        {
            Fill(PlayerPrefsSerializer.GetDeserializedObject(serializedSave) as object[]);
        }

        private void Fill(object[] data)
        {
            if (data == null || data.Length < 5)
            {
                return;
            }
            Enqueue(bools, data[0] as bool[]);
            Enqueue(bytes, data[1] as byte[]);
            Enqueue(integers, data[2] as long[]);
            Enqueue(doubles, data[3] as double[]);
            Enqueue(strings, data[4] as string[]);
        }

        private static void Enqueue<T>(Queue<T> queue, T[] values)
        {
            if (values == null)
            {
                return;
            }
            foreach (T value in values)
            {
                queue.Enqueue(value);
            }
        }

        public bool ReadBoolean() { return bools.Dequeue(); }
        public byte ReadByte() { return bytes.Dequeue(); }
        public sbyte ReadSByte() { return unchecked((sbyte)bytes.Dequeue()); }
        public int ReadInt32() { return (int)integers.Dequeue(); }
        public long ReadInt64() { return integers.Dequeue(); }
        public double ReadDouble() { return doubles.Dequeue(); }
        public string ReadString() { return strings.Dequeue(); }

        public byte[] ReadBytes(int count)
        {
            byte[] values = new byte[count];
            for (int i = 0; i < count; i++)
            {
                values[i] = bytes.Dequeue();
            }
            return values;
        }

        public void Read(ref int value)
        {
            value = ReadInt32();
        }

        public bool AreAllQueuesEmpty()
        {
            return bools.Count == 0 && bytes.Count == 0 && integers.Count == 0 && doubles.Count == 0 && strings.Count == 0;
        }

        public void ClearAllQueues()
        {
            bools.Clear();
            bytes.Clear();
            integers.Clear();
            doubles.Clear();
            strings.Clear();
        }
    }
}
