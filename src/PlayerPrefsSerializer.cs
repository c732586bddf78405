/*
 * Turns objects into Base64 text through BinaryFormatter and back, keeping that text in
 * mostRecentSaveString or under a PlayerPrefs key. Save serializes with GetSerializedString, then
 * writes the text to PlayerPrefs. Load and GetDeserializedObject decode the Base64 and pass the
 * bytes to LoadFromBytes, which limits the types the formatter may create through SaveTypesBinder.
 * Other helpers gzip Base64 text and pack a list of MemoryStreams into one string joined by a
 * "$$$" marker. Read failures are logged and come back as null, except malformed Base64, which
 * Convert throws as a FormatException.
 */
using UnityEngine;
using PrilaTro;
using System.Collections.Generic; // for list serialization
using System; // for Convert
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using System.IO.Compression;

public class PlayerPrefsSerializer
{
// ----- Strings -----
	public static string mostRecentSaveString;
	
// ----- Literal constants -----
	public static readonly string memoryStreamAsStringSeparator = "$$$";
		
// ----- Lifetime -----
	public PlayerPrefsSerializer()
	{
		
    }


// ----- Compression -----
	private static void CopyStream( Stream input, Stream output )
	{
        // Reads in 32 KB chunks until Read returns 0, writing only the count actually read so a
        // short final chunk adds no stale bytes.
        byte[] buffer = new byte[32768];
        int read;
        while ((read = input.Read(buffer, 0, buffer.Length)) > 0) 
		{
            output.Write(buffer, 0, read);
        }
    }
	
	private static string GetCompressedString(string _inputStrUncompressed)
	{
		byte[] compressed = null;
		using (MemoryStream memoryByteStreamVehicle = new MemoryStream())
		{
			using( GZipStream gZipByteStreamVehicle = new GZipStream(memoryByteStreamVehicle, CompressionMode.Compress ) )
			{
				// The input must be Base64; its decoded bytes, not the text, are what gets
				// compressed, and the result is encoded as Base64 again.
				using( MemoryStream memoryStreamInput = new MemoryStream(Convert.FromBase64String(_inputStrUncompressed)) )
				{
					CopyStream(memoryStreamInput, gZipByteStreamVehicle);
				}
			}
		
			// ToArray runs only after the gzip stream is disposed, so the last compressed block
			// and the gzip trailer are already written; ToArray still works on the MemoryStream
			// even though disposing the gzip stream closed it.
			compressed = memoryByteStreamVehicle.ToArray();
		}


		return compressed == null ? string.Empty : Convert.ToBase64String(compressed, Base64FormattingOptions.InsertLineBreaks);
	}
	
	private static string GetDecompressedString(string _inputStrCompressed)
	{
		using (MemoryStream memoryByteStreamInput = new MemoryStream(Convert.FromBase64String(_inputStrCompressed)))
		{
			using( GZipStream gZipByteStreamInput = new GZipStream(memoryByteStreamInput, CompressionMode.Decompress ) )
			{
				using( MemoryStream memoryStreamOutput = new MemoryStream() )
				{
					CopyStream(gZipByteStreamInput, memoryStreamOutput);				
					// Output is Base64 with a line break every 76 characters; FromBase64String
					// skips whitespace, so these strings feed back into the decoders unchanged.
					return Convert.ToBase64String(memoryStreamOutput.ToArray(), Base64FormattingOptions.InsertLineBreaks);
				}
			}
		}
	}
	
	public static string GetSerializedString(object _serializableObject)
	{
		string serializedString;

		using (MemoryStream memoryStream = new MemoryStream())
		{
			if (memoryStream == null)
			{
				DebugLabel.LogKong("PlayerPrefsSerializer::Save: MemoryStream null"); 
			}
			
			BinaryFormatter binFormatter = new BinaryFormatter();
			if (binFormatter == null)
			{
				DebugLabel.LogKong("BinaryFormatter is null");
			}


			// Serialize writes the whole object graph and throws if any object in it is not marked
			// serializable.
			binFormatter.Serialize(memoryStream, _serializableObject);



			serializedString = Convert.ToBase64String(memoryStream.ToArray(), Base64FormattingOptions.InsertLineBreaks);
        }

		return serializedString;
	}

	public static object GetDeserializedObject(string _serializedString)
	{
		return(LoadFromBytes(Convert.FromBase64String(_serializedString)));
	}

	public static string MemoryStreamToString(MemoryStream _ms)
	{
		return Convert.ToBase64String(_ms.ToArray(), Base64FormattingOptions.InsertLineBreaks);
	}
	
	public static MemoryStream StringToMemoryStream(string _s)
	{
		byte[] bytes = System.Convert.FromBase64String(_s);
		return new MemoryStream(bytes);
	}
	
	public static string ListOfMemoryStreamsToString(List<MemoryStream> _lms)
	{
		string fullString = string.Empty;
		
		foreach(MemoryStream ms in _lms)
		{
			// Example: streams holding bytes {0} and {1,2} give "AA==$$$AQI=$$$"; every entry, the
			// last included, is followed by the marker, and an empty list gives an empty string.
			fullString += MemoryStreamToString(ms);
			fullString += memoryStreamAsStringSeparator;
		}
		return fullString;
	}

	public static List<MemoryStream> StringToListOfMemoryStream(string _s)
	{
		// ToCharArray turns the marker into three '$' characters, so Split cuts at every single
		// '$' and RemoveEmptyEntries drops the empty pieces between them and after the last; this
		// works because '$' never occurs in Base64 text.
		string[] strings = _s.Split(memoryStreamAsStringSeparator.ToCharArray(), StringSplitOptions.RemoveEmptyEntries);

		List<MemoryStream> ans = new List<MemoryStream>();

		foreach(string s in strings)
		{
			ans.Add(StringToMemoryStream(s));
		}

		return ans;
	}


	
// ----- playerprefs editing -----
	public static void SaveToStaticString(object serializableObject)
	{
		mostRecentSaveString = GetSerializedString(serializableObject);
	}

	public static void Save(string prefKey, object serializableObject)
	{
        mostRecentSaveString = GetSerializedString(serializableObject);
		PlayerPrefs.SetString(prefKey, mostRecentSaveString);
        // Writes pending PlayerPrefs changes to disk now, so the save survives a crash before
        // quit.
        PlayerPrefs.Save();
	}
	
	public static object Load(string prefKey)
	{
        
		string serializedString = PlayerPrefs.GetString(prefKey, string.Empty);
		// A missing key yields the empty default, which is reported as a null result rather than
		// passed to the Base64 decoder.
		if (serializedString == string.Empty)
		{
			DebugLabel.LogKong("GetString null");
			return(null);
		}

		return (LoadFromBytes(Convert.FromBase64String(serializedString)));
		
	}

	public static object LoadFromBytes(byte[] _bs)
	{
		MemoryStream memStream = null;
		try 
		{
			memStream = new MemoryStream(_bs);
		}
		catch (System.Exception e)
		{
			DebugLabel.LogKong(e.ToString() );
		}
		
		if (memStream == null)
		{
			DebugLabel.LogKong("PlayerPrefsSerializer::LoadFromBytes: MemoryStream null"); 
		}
		
		BinaryFormatter binFormatter = new BinaryFormatter();
		if (binFormatter == null)
		{
			DebugLabel.LogKong("BinaryFormatter is null");
		}
		// The binder must be set before Deserialize; a type it refuses throws
		// SerializationException, which the catch below turns into a logged null result.
		binFormatter.Binder = new SaveTypesBinder();

		object answer = null;
		try
		{
			answer = binFormatter.Deserialize(memStream);
		}
		catch (System.Exception e)
		{
			DebugLabel.LogKong("Deserialize is fucked!!!");
			DebugLabel.LogKong(e.ToString() );
		}

		return answer;
	
	}
	
	
// ----- Save types -----
	// A save holds only what BWriter stores: an object[] of bool[], byte[], long[], double[] and
	// string[]. Any other type named in the data is refused, so no object of it is made.
	private sealed class SaveTypesBinder : SerializationBinder
	{
		private static readonly Type[] savedTypes = { typeof(object[]), typeof(bool[]), typeof(byte[]), typeof(long[]), typeof(double[]), typeof(string[]) };

		/// <summary>
		/// Only the type's full name is compared and the assembly name is ignored, so
		/// "System.Int64[]" resolves to long[] whichever assembly the data names.
		/// </summary>
		public override Type BindToType(string assemblyName, string typeName)
		{
			foreach (Type savedType in savedTypes)
			{
				if (savedType.FullName == typeName)
				{
					return savedType;
				}
			}
			throw new SerializationException("Type not allowed in a save: " + typeName);
		}
	}

	
// ----- server editing -----	
	public static void SaveToServer(string sollenexID, object serializableObject)
	{
		
	}

	public static void LoadFromServer(string sollenexID, object serializableObject)
	{
		
	}
}
