// Stands in for the AWS SDK's Amazon.DynamoDBv2.DocumentModel.DynamoDBEntry and DynamoDBEntryType.
using System;
using System.IO;

namespace Amazon.DynamoDBv2.DocumentModel
{
    public enum DynamoDBEntryType
    {
    }

    /// <summary>
    /// The SDK's DynamoDBEntry also converts implicitly to and from primitive values such as string
    /// and int; this stub has no such operators.
    /// </summary>
    public abstract class DynamoDBEntry
    {
        public abstract bool AsBoolean();
        public abstract byte AsByte();
        public abstract byte[] AsByteArray();
        public abstract char AsChar();
        public abstract DateTime AsDateTime();
        public abstract decimal AsDecimal();
        public abstract double AsDouble();
        public abstract Guid AsGuid();
        public abstract int AsInt();
        public abstract long AsLong();
        public abstract MemoryStream AsMemoryStream();
        public abstract sbyte AsSByte();
        public abstract short AsShort();
        public abstract float AsSingle();
        public abstract string AsString();
        public abstract uint AsUInt();
        public abstract ulong AsULong();
        public abstract ushort AsUShort();
        public abstract object Clone();
    }
}
