using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using System.IO;

/// <summary>
/// Contains helpful functions used from around the rest of the code
/// </summary>
namespace PrilaTro
{
	internal static class BasicFunctions
	{
		/// <summary>
		/// Convert a Color Object into a light strength Vector3
		/// </summary>
		/// <returns>The xnacolour to vector3.</returns>
		/// <param name="cl">Cl.</param>
		internal static Vector3 ConvertXNAColourToVector3(Color cl)
		{
			// Divides each channel by 255 so the RGB values fall in 0 to 1; alpha is dropped.
			Vector3 ReturnVect = new Vector3((float)cl.R / 255.0f, (float)cl.G / 255.0f, (float)cl.B / 255.0f);
			
			return ReturnVect;
		}
		
		/// <summary>
		/// Speed up reading and writing from data streams
		/// </summary>
		/// <param name="writer">Writer.</param>
		/// <param name="vector">Vector.</param>
		public static void Write(this BinaryWriter writer, Vector3 vector)
		{
			writer.Write(vector.X);
			writer.Write(vector.Y);
			writer.Write(vector.Z);
		}
		
		/// <summary>
		/// Speed up reading and writing from data streams
		/// </summary>
		/// <param name="writer">Writer.</param>
		/// <param name="ints">Ints.</param>
		public static void Write(this BinaryWriter writer, int[] ints)
		{
			// Writes the length first so Read(ref int[]) knows how many ints to read; the two must
			// stay in this format.
			writer.Write(ints.Length);
			
			for(int i=0; i<ints.Length; i++)
			{
				writer.Write(ints[i]);
			}
		}
		
		/// <summary>
		/// Speed up reading and writing from data streams
		/// </summary>
		/// <param name="reader">Reader.</param>
		/// <param name="Int">Int.</param>
		public static void Read(this BinaryReader reader, ref int Int)
		{
			Int = reader.ReadInt32();
		}
		public static void Read(this BinaryReader reader, ref byte Int)
		{
			Int = reader.ReadByte();
		}
		/// <summary>
		/// Speed up reading and writing from data streams
		/// </summary>
		/// <param name="reader">Reader.</param>
		/// <param name="stringy">Stringy.</param>
		public static void Read(this BinaryReader reader, ref string stringy)
		{
			stringy = reader.ReadString();
		}
		/// <summary>
		/// Speed up reading and writing from data streams
		/// </summary>
		/// <param name="reader">Reader.</param>
		/// <param name="Vecy_Three_y">Vecy_ three_y.</param>
		public static void Read(this BinaryReader reader, ref Vector3 Vecy_Three_y)
		{
			Vecy_Three_y = Vector3.Zero;
			Vecy_Three_y.X = reader.ReadSingle();
			Vecy_Three_y.Y = reader.ReadSingle();
			Vecy_Three_y.Z = reader.ReadSingle();
		}
		
		/// <summary>
		/// Speed up reading and writing from data streams
		/// </summary>
		/// <param name="reader">Reader.</param>
		/// <param name="IntiArray">Inti array.</param>
		public static void Read(this BinaryReader reader, ref int[] IntiArray)
		{
			// A corrupt or negative length read from the stream throws on allocation. Otherwise
			// the array is sized from the stored count.
			IntiArray = new int[reader.ReadInt32()];
			
			for(int i=0; i<IntiArray.Length; i++)
			{
				IntiArray[i] = reader.ReadInt32();
			}
		}
	}
}
