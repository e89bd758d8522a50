/*
 * Converts packet text between its plain form and URL escaping, XML entity escaping, UTF-8 Base64
 * and AES-128 in CBC mode with PKCS7 padding. All AES work goes through one private
 * encrypt/decrypt pair that takes a 16-byte key. The public AES overloads supply that key either
 * from the built-in constant or from the MD5 digest of a caller's string. Text encrypted with one
 * key source decrypts only with the same source.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Jalvalio.Utils
{
	/// <summary>
	/// Codec of the packets' secret levels: URL escaping of attribute values, XML escaping (level
	/// 0), Base64 (level 1) and AES-128 (level 2). AES text is the hex of a random IV followed by
	/// the cipher bytes.
	/// </summary>
	public class SecretManager
	{
		/// <summary>
		/// The constant has 16 ASCII characters, so its UTF-8 bytes are exactly the 16-byte key
		/// AES-128 needs; a string of another length would not give a 128-bit key.
		/// </summary>
		private static readonly byte[] BUILTIN_KEY = Encoding.UTF8.GetBytes("Jalvalio-AES-128");

		public static string encryptURL(string text)
		{
			return Uri.EscapeDataString(text);
		}

		public static string decryptURL(string text)
		{
			return Uri.UnescapeDataString(text);
		}

		public static string encryptBASE64(string text)
		{
			return Convert.ToBase64String(Encoding.UTF8.GetBytes(text));
		}

		public static string decryptBASE64(string text)
		{
			// FromBase64String throws FormatException on text that is not valid Base64; the bytes
			// are read back as UTF-8 to mirror encryptBASE64.
			return Encoding.UTF8.GetString(Convert.FromBase64String(text));
		}

		public static string encryptAES128(string text)
		{
			return SecretManager.encryptAES128(text, BUILTIN_KEY);
		}

		public static string decryptAES128(string text)
		{
			return SecretManager.decryptAES128(text, BUILTIN_KEY);
		}

		/// <summary>
		/// The game's secret key of any length becomes the 16 key bytes through MD5.
		/// </summary>
		public static string encryptAES128(string text, string key)
		{
			return SecretManager.encryptAES128(text, SecretManager.toKey(key));
		}

		public static string decryptAES128(string text, string key)
		{
			return SecretManager.decryptAES128(text, SecretManager.toKey(key));
		}

		/// <summary>
		/// An MD5 digest is always 16 bytes, so a key string of any length yields a valid AES-128
		/// key.
		/// </summary>
		private static byte[] toKey(string key)
		{
			using (MD5 md5 = MD5.Create())
			{
				return md5.ComputeHash(Encoding.UTF8.GetBytes(key));
			}
		}

		private static string encryptAES128(string text, byte[] key)
		{
			using (Aes aes = SecretManager.createAES(key))
			using (MemoryStream stream = new MemoryStream())
			{
				aes.GenerateIV();
				// The IV is written before the CryptoStream is opened, so it sits unencrypted at
				// the front of the output.
				stream.Write(aes.IV, 0, aes.IV.Length);
				// The CryptoStream must be disposed before ToArray, because disposing writes the
				// final padded block; ToArray still works on the closed MemoryStream. Example: 5
				// plain bytes pad to one 16-byte block, plus the 16-byte IV, giving 32 bytes
				// before hex encoding.
				using (CryptoStream crypto = new CryptoStream(stream, aes.CreateEncryptor(), CryptoStreamMode.Write))
				{
					byte[] plain = Encoding.UTF8.GetBytes(text);
					crypto.Write(plain, 0, plain.Length);
				}
				return ByteUtils.toHexString(stream.ToArray());
			}
		}

		private static string decryptAES128(string text, byte[] key)
		{
			byte[] data = ByteUtils.toBytesFromHexString(text);
			using (Aes aes = SecretManager.createAES(key))
			{
				// AES's BlockSize is 128 bits, so the IV taken from the front of the data is 16
				// bytes.
				byte[] iv = new byte[aes.BlockSize / 8];
				Array.Copy(data, iv, iv.Length);
				aes.IV = iv;
				using (ICryptoTransform decryptor = aes.CreateDecryptor())
				{
					// Only the bytes after the IV are decrypted; a wrong key or damaged text
					// usually surfaces here as a CryptographicException from the padding check.
					byte[] plain = decryptor.TransformFinalBlock(data, iv.Length, data.Length - iv.Length);
					return Encoding.UTF8.GetString(plain);
				}
			}
		}

		private static Aes createAES(byte[] key)
		{
			Aes aes = Aes.Create();
			aes.KeySize = 128;
			aes.Mode = CipherMode.CBC;
			aes.Padding = PaddingMode.PKCS7;
			aes.Key = key;
			return aes;
		}

		public static string escapeXML(string text)
		{
			// "&" is replaced first so the ampersands of the entities added afterwards are not
			// escaped again ("<" gives "&lt;", not "&amp;lt;").
			return text.Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("\"", "&quot;").Replace("'", "&apos;");
		}

		public static string UnescapeXML(string text)
		{
			// "&amp;" is replaced last so that "&amp;lt;" comes back as "&lt;" and not "<".
			return text.Replace("&lt;", "<").Replace("&gt;", ">").Replace("&quot;", "\"").Replace("&apos;", "'").Replace("&amp;", "&");
		}
	}
}
