/*
 * Converts between numbers, bytes and lowercase hex text. It packs and unpacks int and long values
 * big-endian in byte arrays, encodes and decodes hex, parses a byte with a fallback default, and
 * compares byte arrays by value.
 */
using System;
using System.Globalization;
using System.Text;
using Jalvalio.Utils;
namespace Jalvalio.Utils
{
	public class ByteUtils
	{
		private const string HexAlphabet = "0123456789abcdef";
		public static byte toByte(string v, byte defaultValue)
		{
			byte result;
			try
			{
				// byte.Parse reads decimal text from 0 to 255; any failure, including null input,
				// is logged and yields defaultValue.
				result = byte.Parse(v);
			}
			catch (Exception ex)
			{
				Log.d("ByteUtils toByte", ex.Message);
				result = defaultValue;
			}
			return result;
		}
		public static int unsignedByte(byte b)
		{
			// Widens the byte to an int in 0 to 255.
			return b & 255;
		}
		public static int toInt(byte[] src, int srcPos)
		{
			int result = 0;
			for (int i = 0; i < 4; i++)
			{
				// Big-endian: the first byte is the most significant. For example, {0x00, 0x00,
				// 0x01, 0x02} gives 258. srcPos+3 must lie inside the array.
				result = (result << 8) + (src[i + srcPos] & 255);
			}
			return result;
		}
		public static int toInt(byte[] src)
		{
			return ByteUtils.toInt(src, 0);
		}
		public static long toLong(byte[] src, int srcPos)
		{
			long result = 0L;
			for (int i = 0; i < 8; i++)
			{
				// Same as toInt over eight bytes; & 255 keeps each byte unsigned before it is
				// added.
				result = (result << 8) + (src[i + srcPos] & 255);
			}
			return result;
		}
		public static long toLong(byte[] src)
		{
			return ByteUtils.toLong(src, 0);
		}
		public static void toBytes(int value, byte[] dest, int destPos)
		{
			for (int i = 0; i < 4; i++)
			{
				// Writes four bytes, most significant first, in the layout toInt reads back;
				// destPos+3 must lie inside dest.
				dest[i + destPos] = (byte)(value >> (7 - i) * 8);
			}
		}
		public static byte[] toBytes(int value)
		{
			byte[] array = new byte[4];
			ByteUtils.toBytes(value, array, 0);
			return array;
		}
		public static void toBytes(long value, byte[] dest, int destPos)
		{
			for (int i = 0; i < 8; i++)
			{
				// Writes eight bytes, most significant first, matching toLong; for example, 258
				// ends in {..., 0x01, 0x02}.
				dest[i + destPos] = (byte)(value >> (7 - i) * 8);
			}
		}
		public static byte[] toBytes(long value)
		{
			byte[] array = new byte[8];
			ByteUtils.toBytes(value, array, 0);
			return array;
		}
		public static byte[] toBytesFromHexString(string digits)
		{
			// Null or empty input returns null rather than an empty array, and an odd length
			// throws.
			if (string.IsNullOrEmpty(digits))
			{
				return null;
			}
			int length = digits.Length;
			if (length % 2 == 1)
			{
				throw new ArgumentException("For input string: \"" + digits + "\"");
			}
			length /= 2;
			byte[] array = new byte[length];
			for (int i = 0; i < length; i++)
			{
				int offset = i * 2;
				// Each pair of hex digits, in either case, becomes one byte; for example, "0aFF"
				// gives {0x0a, 0xff}. A pair that is not hex throws from short.Parse.
				array[i] = Convert.ToByte(short.Parse(digits.Substring(offset, 2), NumberStyles.HexNumber));
			}
			return array;
		}
		public static string toHexString(byte b)
		{
			StringBuilder stringBuilder = new StringBuilder(3);
			// High nibble, then low nibble, always as two lowercase characters; for example, 0xAF
			// gives "af".
			stringBuilder.Append(HexAlphabet[b >> 4]);
			stringBuilder.Append(HexAlphabet[b & 15]);
			return stringBuilder.ToString();
		}
		public static string toHexString(byte[] bytes)
		{
			if (bytes == null)
			{
				return null;
			}
			StringBuilder stringBuilder = new StringBuilder();
			foreach (byte b in bytes)
			{
				stringBuilder.Append(HexAlphabet[b >> 4]);
				stringBuilder.Append(HexAlphabet[b & 15]);
			}
			return stringBuilder.ToString();
		}
		public static string toHexString(byte[] bytes, int offset, int length)
		{
			if (bytes == null)
			{
				return null;
			}
			StringBuilder stringBuilder = new StringBuilder();
			// Reads bytes[offset] through bytes[offset+length-1], so the range must fit the array.
			for (int i = offset; i < offset + length; i++)
			{
				stringBuilder.Append(HexAlphabet[bytes[i] >> 4]);
				stringBuilder.Append(HexAlphabet[bytes[i] & 15]);
			}
			return stringBuilder.ToString();
		}
		public static bool equals(byte[] array1, byte[] array2)
		{
			// The same reference, including both null, counts as equal and a single null does not;
			// otherwise lengths and then each byte are compared.
			if (array1 == array2)
			{
				return true;
			}
			if (array1 == null || array2 == null)
			{
				return false;
			}
			if (array1.Length != array2.Length)
			{
				return false;
			}
			for (int i = 0; i < array1.Length; i++)
			{
				if (array1[i] != array2[i])
				{
					return false;
				}
			}
			return true;
		}
	}
}
