using System;
using System.Collections.Generic;
using System.IO;

namespace PrilaTro
{
    /// <summary>
    /// Save writer: every value goes into the queue of its kind (flags, bytes, whole numbers,
    /// fractions, text), in the order written. Close stores the queues in PlayerPrefs under the
    /// player's "tddw_" key; SaveToStaticString only keeps them as the string that the cloud
    /// save uploads. BReader takes the queues back in the same order.
    /// </summary>
    public class BWriter
    {
        private readonly Stream stream;
        private readonly Queue<bool> bools = new Queue<bool>();
        private readonly Queue<byte> bytes = new Queue<byte>();
        private readonly Queue<long> integers = new Queue<long>();
        private readonly Queue<double> doubles = new Queue<double>();
        private readonly Queue<string> strings = new Queue<string>();

        /// <summary>
        /// With a stream the queues are also written to it on Close; with null they only go to
        /// PlayerPrefs.
        /// </summary>
        public BWriter(Stream output)
        {
            stream = output;
        }

        internal static string SaveKey
        {
            get { return "tddw_" + SignInController.mInstance.GetPlayerID(); }
        }

        public void Write(bool value) { bools.Enqueue(value); }
        public void Write(byte value) { bytes.Enqueue(value); }
        public void Write(sbyte value) { bytes.Enqueue(unchecked((byte)value)); }
        public void Write(int value) { integers.Enqueue(value); }
        public void Write(long value) { integers.Enqueue(value); }
        public void Write(double value) { doubles.Enqueue(value); }

        public void Write(byte[] values)
        {
            foreach (byte value in values)
            {
                bytes.Enqueue(value);
            }
        }

        public void Write(string value)
        {
            strings.Enqueue(value ?? string.Empty);
        }

        /// <summary>
        /// The queues as one serializable object, in the order BReader expects them.
        /// </summary>
        private object[] GetSaveData()
        {
            return new object[] { bools.ToArray(), bytes.ToArray(), integers.ToArray(), doubles.ToArray(), strings.ToArray() };
        }

        public void SaveToStaticString()
        {
            PlayerPrefsSerializer.SaveToStaticString(GetSaveData());
        }

        public void Close()
        {
            object[] data = GetSaveData();
            PlayerPrefsSerializer.Save(SaveKey, data);
            if (stream != null)
            {
                byte[] serialized = Convert.FromBase64String(PlayerPrefsSerializer.mostRecentSaveString);
                stream.Write(serialized, 0, serialized.Length);
                stream.Flush();
            }
        }
    }
}
