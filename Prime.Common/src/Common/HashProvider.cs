/*
 * Hashes text with MD5 over its UTF-8 bytes and returns the 16-byte digest as 32 uppercase hex
 * characters.
 */
using System.Security.Cryptography;
using System.Text;

namespace Prime.Common
{
	public class HashProvider
	{
		public static string HashString(string text)
		{
			HashAlgorithm hasher = new MD5CryptoServiceProvider();
			byte[] data = Encoding.UTF8.GetBytes(text);
			byte[] result = hasher.ComputeHash(data);
			return BytesToHexString(result);
		}

		private static string BytesToHexString(byte[] data)
		{

			var convertedSecret = new StringBuilder(data.Length * 2);
			for (int i = 0; i < data.Length; i++)
			{
				// X2 writes two uppercase hex digits per byte, so 10 becomes 0A.
				convertedSecret.Append(data[i].ToString("X2"));
			}
			return convertedSecret.ToString();
		}

	}
}
