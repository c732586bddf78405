using System;
using System.IO;

using Amazon.DynamoDBv2.Model;
using Amazon.Util;

namespace Amazon.DynamoDBv2.DocumentModel
{
    /// <summary>
    /// A DynamoDBEntry that contains DynamoDB primitive data
    /// </summary>
    public class Primitive : DynamoDBEntry, IEquatable<Primitive>
    {
        #region Constructor

        /// <summary>
        /// Constructs an empty primitive (containing an empty string)
        /// </summary>
        public Primitive()
        {
			// Logs an error on every construction, so creating many entries floods the Unity
			// console. No field is assigned: Type keeps default(DynamoDBEntryType) and Value stays
			// null, not an empty string.
			UnityEngine.Debug.LogError("aws not implemented");	
        }

        /// <summary>
        /// Constructs a new instance of <see cref="Primitive"/> containing byte array
        /// input parameter.
        /// </summary>
        /// 
        /// <param name="value">Data to be contained in this primitive.</param>
        public Primitive(byte[] value)
        {
			// The array is neither copied nor kept; null and non-null input leave the instance in
			// the same state.
			UnityEngine.Debug.LogError("aws not implemented");	
        }

        /// <summary>
        /// Constructs a new instance of <see cref="Primitive"/> containing MemoryStream
        /// input parameter.
        /// </summary>
        /// 
        /// <param name="value">Data to be contained in this primitive.</param>
        public Primitive(MemoryStream value)
        {
			// The stream is not read, so its Position and contents are the same after this call as
			// before.
			UnityEngine.Debug.LogError("aws not implemented");	
        }

        /// <summary>
        /// Constructs a new instance of <see cref="Primitive"/> containing string
        /// input parameter.
        /// </summary>
        /// 
        /// <param name="value">Data to be contained in this primitive.</param>
        public Primitive(string value)
        {
			// The string is dropped; Value stays null whatever is passed.
			UnityEngine.Debug.LogError("aws not implemented");	
        }

        /// <summary>
        /// Constructs a new instance of <see cref="Primitive"/> containing string
        /// input parameter.  The primitive may then be used for storing values
        /// that don't actually fit into one of the numeric types, but which may
        /// be compared as if they were numeric (strings being compared as byte arrays).
        /// For example BigIntegers, dates (after conversion into appropriate binary format)
        /// can be loaded into primitives in this way.
        /// </summary>
        /// 
        /// <param name="value">Data to be contained in this primitive.</param>
        /// <param name="saveAsNumeric">if set to <c>true</c> data will be saved as numeric type.</param>
        public Primitive(string value, bool saveAsNumeric)
        {
			// saveAsNumeric changes nothing: Type is not set from it and both arguments are
			// dropped.
			UnityEngine.Debug.LogError("aws not implemented");	
        }

        /// <summary>
        /// Neither property has an initializer and no constructor assigns them, so each holds only
        /// what a caller sets directly. Type starts at default(DynamoDBEntryType) and Value at
        /// null.
        /// </summary>
        public DynamoDBEntryType Type { get; set; }
        public object Value { get; set; }
        #endregion


        #region Conversion overrides

        /// <summary>
        /// Converts to a boolean value
        /// </summary>
        /// 
        /// <returns>A boolean representation of the value</returns>
        public override bool AsBoolean()
        {
			// Returns false without reading Value, even when a caller has set Value to true. Every
			// As method below likewise ignores Type and Value.
			UnityEngine.Debug.LogError("aws not implemented");	
			return false;

        }

        /// <summary>
        /// Converts to a byte value
        /// </summary>
        /// 
        /// <returns>A byte representation of the value</returns>        
        public override byte AsByte()
        {
			// Returns 0 for every instance, so a result of 0 does not show that a zero was stored.
			UnityEngine.Debug.LogError("aws not implemented");		
			return 0;
        }

        /// <summary>
        /// Converts to a byte array
        /// </summary>
        /// 
        /// <returns>A byte array representation of the value</returns>        
        public override byte[] AsByteArray()
        {
			// Returns null, not an empty array; callers that read Length or index the result must
			// check for null first.
			UnityEngine.Debug.LogError("aws not implemented");		
			return null;
        }

        /// <summary>
        /// Converts to a char value
        /// </summary>
        /// 
        /// <returns>A char representation of the value</returns>        
        public override char AsChar()
        {
			UnityEngine.Debug.LogError("aws not implemented");		
			// Returns the fixed character 'a' whatever Value holds.
			return 'a';
        }

        /// <summary>
        /// Converts to a DateTime value
        /// </summary>
        /// 
        /// <returns>A DateTime representation of the value</returns>
        public override DateTime AsDateTime()
        {
			UnityEngine.Debug.LogError("aws not implemented");		
			// new DateTime() equals DateTime.MinValue with Kind Unspecified, so the result cannot
			// be told apart from a stored minimum date.
			return new DateTime();
        }

        /// <summary>
        /// Converts to a decimal value
        /// </summary>
        /// 
        /// <returns>A decimal representation of the value</returns>        
        public override decimal AsDecimal()
        {
			UnityEngine.Debug.LogError("aws not implemented");	
			return 0;
        }

        /// <summary>
        /// Converts to a double value
        /// </summary>
        /// 
        /// <returns>A double representation of the value</returns>
        public override double AsDouble()
        {
			// Returns 0.0, never NaN, so an IsNaN check on the result does not flag it.
			UnityEngine.Debug.LogError("aws not implemented");	
			return 0;
        }

        /// <summary>
        /// Converts to a Guid value
        /// </summary>
        /// 
        /// <returns>A Guid representation of the value</returns>                
        public override Guid AsGuid()
        {
			UnityEngine.Debug.LogError("aws not implemented");	
			// Returns Guid.Empty for every instance.
			return Guid.Empty;
        }

        /// <summary>
        /// Converts to an int value
        /// </summary>
        /// 
        /// <returns>An int representation of the value</returns>                        
        public override int AsInt()
        {
			// The literal 0 is returned for every instance; no parse or range check happens, so no
			// OverflowException can arise here.
			UnityEngine.Debug.LogError("aws not implemented");	
			return 0;
        }

        /// <summary>
        /// Converts to a long value
        /// </summary>
        /// 
        /// <returns>A long representation of the value</returns>        
        public override long AsLong()
        {
			UnityEngine.Debug.LogError("aws not implemented");	
			return 0;
        }

        /// <summary>
        /// Converts to a MemoryStream
        /// </summary>
        /// 
        /// <returns>A MemoryStream representation of the value</returns>                        
        public override MemoryStream AsMemoryStream()
        {
			UnityEngine.Debug.LogError("aws not implemented");	
			// Returns null rather than a stream; a using block on the result skips Dispose for
			// null and does not throw, but Read or Length on it does.
			return null;
        }

        /// <summary>
        /// Converts to an SByte value
        /// </summary>
        /// 
        /// <returns>An SByte representation of the value</returns>                        
        [CLSCompliant(false)]
        public override sbyte AsSByte()
        {
			// The unsigned accessors and AsSByte carry CLSCompliant(false) because sbyte, ushort,
			// uint and ulong are outside the Common Language Specification.
			UnityEngine.Debug.LogError("aws not implemented");	
			return 0;
        }

        /// <summary>
        /// Converts to a short value
        /// </summary>
        /// 
        /// <returns>A short representation of the value</returns>        
        public override short AsShort()
        {
			UnityEngine.Debug.LogError("aws not implemented");	
			return 0;
        }

        /// <summary>
        /// Converts to a float value
        /// </summary>
        /// 
        /// <returns>A float representation of the value</returns>        
        public override float AsSingle()
        {
			UnityEngine.Debug.LogError("aws not implemented");	
			return 0;
        }

        /// <summary>
        /// Converts to a string value
        /// </summary>
        /// 
        /// <returns>A string representation of the value</returns>
        public override string AsString()
        {
			UnityEngine.Debug.LogError("aws not implemented");	
			// Returns an empty string, never null, so string members can be called on the result
			// without a null check.
			return "";
        }

        /// <summary>
        /// Converts to a uint value
        /// </summary>
        /// 
        /// <returns>A uint representation of the value</returns>        
        [CLSCompliant(false)]
        public override uint AsUInt()
        {
			UnityEngine.Debug.LogError("aws not implemented");	
			return 0;
        }

        /// <summary>
        /// Converts to an ulong value
        /// </summary>
        /// 
        /// <returns>A ulong representation of the value</returns>        
        [CLSCompliant(false)]
        public override ulong AsULong()
        {
			UnityEngine.Debug.LogError("aws not implemented");	
			return 0;
        }

        /// <summary>
        /// Converts to a ushort value
        /// </summary>
        /// 
        /// <returns>A ushort representation of the value</returns>        
        [CLSCompliant(false)]
        public override ushort AsUShort()
        {
			UnityEngine.Debug.LogError("aws not implemented");	
			return 0;
        }

        public override object Clone()
        {
			UnityEngine.Debug.LogError("aws not implemented");	
			// Returns null instead of a copy, so code that clones before changing an entry gets no
			// object back.
			return null;
        }

        /// <summary>
        /// See <see cref="object"/>
        /// </summary>
        public override bool Equals(object obj)
        {
			UnityEngine.Debug.LogError("aws not implemented");	
			// Returns true only for the same instance, so List.Contains, IndexOf and Dictionary
			// key lookups match a Primitive by reference alone.
			return ReferenceEquals(this, obj);
        }

        /// <summary>
        /// See <see cref="IEquatable{T}"/>
        /// </summary>
        public bool Equals(Primitive other)
        {
			UnityEngine.Debug.LogError("aws not implemented");	
			// IEquatable-aware comparers such as EqualityComparer<Primitive>.Default call this
			// overload; it likewise returns true only for the same instance, and false for null.
			return ReferenceEquals(this, other);
        }

        /// <summary>
        /// See <see cref="object"/>
        /// </summary>
        public override int GetHashCode()
        {
			UnityEngine.Debug.LogError("aws not implemented");	
			// Every instance hashes to 0, putting all Primitives in one hash bucket. This agrees
			// with Equals, since no two instances ever compare equal.
			return 0;
        }
        #endregion

        #region Conversion operators

        /// <summary>
        /// A cast operator to convert the entry into a Int16 value.
        /// 
        /// If the data is saved as string (because the numeric form would be misleading)
        /// the value will be parsed and then cast to a Int16.
        /// </summary>
        /// <param name="p">The Primitive to be converted into a .NET type</param>
        /// <returns>A Int16 built from the contents of the primitive</returns>
        public static explicit operator Int16(Primitive p)
        {
			// p is never dereferenced, so casting a null Primitive gives 0 here instead of
			// throwing NullReferenceException; every explicit cast below behaves the same way.
			UnityEngine.Debug.LogError("aws not implemented");	
			return 0;
        }

        /// <summary>
        /// The unsigned casts are CLSCompliant(false) because UInt16, UInt32 and UInt64 are not CLS
        /// types, so languages limited to the CLS cannot call them.
        /// </summary>
        [CLSCompliant(false)]
        public static explicit operator UInt32(Primitive p)
        {
			UnityEngine.Debug.LogError("aws not implemented");	
			return 0;
        }

        /// <summary>
        /// A cast operator to convert the entry into a Int32 value.
        /// 
        /// If the data is saved as string (because the numeric form would be misleading)
        /// the value will be parsed and then cast to a Int32.
        /// </summary>
        /// <param name="p">The Primitive to be converted into a .NET type</param>
        /// <returns>An Int32 built from the contents of the primitive</returns>
        public static explicit operator Int32(Primitive p)
        {
			UnityEngine.Debug.LogError("aws not implemented");	
			return 0;
        }

        [CLSCompliant(false)]
        public static explicit operator UInt64(Primitive p)
        {
			UnityEngine.Debug.LogError("aws not implemented");	
			return 0;
        }

        /// <summary>
        /// A cast operator to convert the entry into a Int64 value.
        /// 
        /// If the data is saved as string (because the numeric form would be misleading)
        /// the value will be parsed and then cast to a Int64.
        /// </summary>
        /// <param name="p">The Primitive to be converted into a .NET type</param>
        /// <returns>An Int64 built from the contents of the primitive</returns>
        public static explicit operator Int64(Primitive p)
        {
			UnityEngine.Debug.LogError("aws not implemented");	
			return 0;
        }

        [CLSCompliant(false)]
        public static explicit operator UInt16(Primitive p)
        {
			UnityEngine.Debug.LogError("aws not implemented");	
			return 0;
        }

        /// <summary>
        /// A cast operator to convert the entry into a Double value.
        /// 
        /// If the data is saved as string (because the numeric form would be misleading)
        /// the value will be parsed and then cast to a Double.
        /// </summary>
        /// <param name="p">The Primitive to be converted into a .NET type</param>
        /// <returns>A Double built from the contents of the primitive</returns>
        public static explicit operator Double(Primitive p)
        {
			UnityEngine.Debug.LogError("aws not implemented");	
			// No string is parsed; returns 0.0 for any p, null included.
			return 0;
        }

        /// <summary>
        /// A cast operator to convert the entry into a Decimal value.
        /// 
        /// If the data is saved as string (because the numeric form would be misleading)
        /// the value will be parsed and then cast to a Decimal.
        /// </summary>
        /// <param name="p">The Primitive to be converted into a .NET type</param>
        /// <returns>A Decimal built from the contents of the primitive</returns>
        public static explicit operator Decimal(Primitive p)
        {
			UnityEngine.Debug.LogError("aws not implemented");	
			return 0;
        }

        /// <summary>
        /// A cast operator to convert the entry into a Char value.
        /// 
        /// If the data is saved as string (because the numeric form would be misleading)
        /// the value will be parsed and then cast to a Char.
        /// </summary>
        /// <param name="p">The Primitive to be converted into a .NET type</param>
        /// <returns>A Char built from the contents of the primitive</returns>
        public static explicit operator Char(Primitive p)
        {
			UnityEngine.Debug.LogError("aws not implemented");	
			// Returns 'a' for any p, null included, the same character AsChar gives.
			return 'a';
        }

        /// <summary>
        /// A cast operator to convert the entry into a SByte value.
        /// 
        /// </summary>
        /// <param name="p">The Primitive to be converted into a .NET type</param>
        /// <returns>A SByte built from the contents of the primitive</returns>
        [CLSCompliant(false)]
        public static explicit operator SByte(Primitive p)
        {
			UnityEngine.Debug.LogError("aws not implemented");	
			return 0;
        }

        public static explicit operator Guid(Primitive p)
        {
			UnityEngine.Debug.LogError("aws not implemented");	
			// Returns Guid.Empty for any p, null included.
			return Guid.Empty;
        }

        public static explicit operator byte[](Primitive p)
        {
			UnityEngine.Debug.LogError("aws not implemented");	
			// Returns null, so the cast result needs a null check before use even when p is
			// non-null.
			return null;
        }

        public static explicit operator MemoryStream(Primitive p)
        {
			UnityEngine.Debug.LogError("aws not implemented");	
			return null;
        }

        public static explicit operator Byte(Primitive p)
        {
			UnityEngine.Debug.LogError("aws not implemented");	
			return 0;
        }

        public static explicit operator Boolean(Primitive p)
        {
			UnityEngine.Debug.LogError("aws not implemented");	
			// Returns false for any p, so (bool)p cannot be used to tell whether p is null.
			return false;
        }

        public static explicit operator Single(Primitive p)
        {
			UnityEngine.Debug.LogError("aws not implemented");	
			return 0;
        }

        public static explicit operator DateTime(Primitive p)
        {
			UnityEngine.Debug.LogError("aws not implemented");	
			// Returns DateTime.MinValue, the value new DateTime() produces, for any p.
			return new DateTime();
        }

        /// <summary>
        /// An cast operator to convert a Boolean into a Primitive
        /// </summary>
        /// <param name="data">A Boolean that will be stored in DynamoDB</param>
        /// <returns>A new Primitive which represents the data parameter</returns>
        public static implicit operator Primitive(bool data)
        {
			// Returns null instead of a new Primitive, so Primitive p = true leaves p null; only
			// the logged error signals it.
			UnityEngine.Debug.LogError("aws not implemented");	
			return null;
        }

        /// <summary>
        /// An cast operator to convert a Byte into a Primitive
        /// </summary>
        /// <param name="data">A Byte that will be stored in DynamoDB</param>
        /// <returns>A new Primitive which represents the data parameter</returns>
        public static implicit operator Primitive(byte data)
        {
			UnityEngine.Debug.LogError("aws not implemented");	
			return null;
        }

        /// <summary>
        /// An cast operator to convert a Byte array into a Primitive
        /// </summary>
        /// <param name="data">A Byte array that will be stored in DynamoDB</param>
        /// <returns>A new Primitive which represents the data parameter</returns>
        public static implicit operator Primitive(byte[] data)
        {
			UnityEngine.Debug.LogError("aws not implemented");	
			// Null and non-null arrays both convert to null; the array is not kept.
			return null;
        }

        /// <summary>
        /// An cast operator to convert a Char into a Primitive
        /// </summary>
        /// <param name="data">A Char that will be stored in DynamoDB</param>
        /// <returns>A new Primitive which represents the data parameter</returns>
        public static implicit operator Primitive(char data)
        {
			UnityEngine.Debug.LogError("aws not implemented");	
			return null;
        }

        /// <summary>
        /// An cast operator to convert a DateTime into a Primitive
        /// </summary>
        /// <param name="data">A DateTime that will be stored in DynamoDB</param>
        /// <returns>A new Primitive which represents the data parameter</returns>
        public static implicit operator Primitive(DateTime data)
        {
			// Returns null, so no date survives a conversion through this operator.
			UnityEngine.Debug.LogError("aws not implemented");	
			return null;
        }

        /// <summary>
        /// An cast operator to convert a Decimal into a Primitive
        /// </summary>
        /// <param name="data">A Decimal that will be stored in DynamoDB</param>
        /// <returns>A new Primitive which represents the data parameter</returns>
        public static implicit operator Primitive(decimal data)
        {
			UnityEngine.Debug.LogError("aws not implemented");	
			return null;
        }

        /// <summary>
        /// An cast operator to convert a Double into a Primitive
        /// </summary>
        /// <param name="data">A Double that will be stored in DynamoDB</param>
        /// <returns>A new Primitive which represents the data parameter</returns>
        public static implicit operator Primitive(double data)
        {
			UnityEngine.Debug.LogError("aws not implemented");	
			return null;
        }

        /// <summary>
        /// An cast operator to convert a Single into a Primitive
        /// </summary>
        /// <param name="data">A Single that will be stored in DynamoDB</param>
        /// <returns>A new Primitive which represents the data parameter</returns>
        public static implicit operator Primitive(float data)
        {
			UnityEngine.Debug.LogError("aws not implemented");	
			return null;
        }

        /// <summary>
        /// An cast operator to convert a Guid into a Primitive
        /// </summary>
        /// <param name="data">A Guid that will be stored in DynamoDB</param>
        /// <returns>A new Primitive which represents the data parameter</returns>
        public static implicit operator Primitive(Guid data)
        {
			UnityEngine.Debug.LogError("aws not implemented");	
			return null;
        }

        /// <summary>
        /// An cast operator to convert an Int32 into a Primitive
        /// </summary>
        /// <param name="data">An Int32 that will be stored in DynamoDB</param>
        /// <returns>A new Primitive which represents the data parameter</returns>
        public static implicit operator Primitive(int data)
        {
			// Because the conversion is implicit, an int passed where a Primitive parameter is
			// expected arrives as null with no cast in sight.
			UnityEngine.Debug.LogError("aws not implemented");	
			return null;
        }

        /// <summary>
        /// An cast operator to convert an Int64 into a Primitive
        /// </summary>
        /// <param name="data">An Int64 that will be stored in DynamoDB</param>
        /// <returns>A new Primitive which represents the data parameter</returns>
        public static implicit operator Primitive(long data)
        {
			UnityEngine.Debug.LogError("aws not implemented");	
			return null;
        }

        /// <summary>
        /// An cast operator to convert a MemoryStreaminto a Primitive
        /// </summary>
        /// <param name="data">A MemoryStreamthat will be stored in DynamoDB</param>
        /// <returns>A new Primitive which represents the data parameter</returns>
        public static implicit operator Primitive(MemoryStream data)
        {
			UnityEngine.Debug.LogError("aws not implemented");	
			// The stream is not read or kept; its Position is unchanged.
			return null;
        }

        /// <summary>
        /// A cast operator to convert a Primitive into a string
        /// </summary>
        /// <param name="p">The Primitive to be converted into a string</param>
        /// <returns>A string built from the contents of the primitive</returns>
        public static implicit operator string(Primitive p)
        {
			UnityEngine.Debug.LogError("aws not implemented");	
			// p is never read, so a null Primitive also gives an empty string. This is the only
			// conversion in the class that returns a non-null reference.
			return "";
        }

        /// <summary>
        /// An cast operator to convert a SByte into a Primitive
        /// </summary>
        /// <param name="data">A SByte that will be stored in DynamoDB</param>
        /// <returns>A new Primitive which represents the data parameter</returns>
        [CLSCompliant(false)]
        public static implicit operator Primitive(sbyte data)
        {
			UnityEngine.Debug.LogError("aws not implemented");	
			return null;
        }

        /// <summary>
        /// An cast operator to convert an Int16 into a Primitive
        /// </summary>
        /// <param name="data">An Int16 that will be stored in DynamoDB</param>
        /// <returns>A new Primitive which represents the data parameter</returns>
        public static implicit operator Primitive(short data)
        {
			UnityEngine.Debug.LogError("aws not implemented");	
			return null;
        }

        /// <summary>
        /// An cast operator to convert a string into a Primitive
        /// </summary>
        /// <param name="data">A string that will be stored in DynamoDB</param>
        /// <returns>A new Primitive which represents the data parameter</returns>
        public static implicit operator Primitive(string data)
        {
			UnityEngine.Debug.LogError("aws not implemented");	
			// A round trip loses the text: Primitive p = "x" makes p null, and string s = p then
			// gives an empty string, not "x".
			return null;
        }

        /// <summary>
        /// An cast operator to convert a UInt32 into a Primitive
        /// </summary>
        /// <param name="data">A UInt32 that will be stored in DynamoDB</param>
        /// <returns>A new Primitive which represents the data parameter</returns>
        [CLSCompliant(false)]
        public static implicit operator Primitive(uint data)
        {
			UnityEngine.Debug.LogError("aws not implemented");	
			return null;
        }

        /// <summary>
        /// An cast operator to convert an UInt64 into a Primitive
        /// </summary>
        /// <param name="data">A UInt64 that will be stored in DynamoDB</param>
        /// <returns>A new Primitive which represents the data parameter</returns>
        [CLSCompliant(false)]
        public static implicit operator Primitive(ulong data)
        {
			UnityEngine.Debug.LogError("aws not implemented");	
			return null;
        }

        /// <summary>
        /// An cast operator to convert an UInt16 into a Primitive
        /// </summary>
        /// <param name="data">An UInt16 that will be stored in DynamoDB</param>
        /// <returns>A new Primitive which represents the data parameter</returns>
        [CLSCompliant(false)]
        public static implicit operator Primitive(ushort data)
        {
			UnityEngine.Debug.LogError("aws not implemented");	
			return null;
        } 
        #endregion
    }
}
