/*
 * Turns objects into compact byte arrays and back. SerializeTypeToByteArray runs BinaryFormatter
 * over a MemoryStream and CompressByteArray deflates the result; the reverse pair inflates and
 * then deserializes. The typed compress and decompress helpers chain these steps, mapping a null
 * object to an empty array and a null or empty array back to null. Each formatter comes from
 * GetBinaryFormatter, so reading and writing use the same assembly-name style.
 */
using System.IO;
using System.IO.Compression;
using System.Runtime.Serialization.Formatters;
using System.Runtime.Serialization.Formatters.Binary;

namespace Prime.Common
{
	public class BinaryConverter
	{
		public static byte[] CompressByteArray(byte[] uncompressedByteArray)
		{
			using (var output = new MemoryStream())
			{
				// leaveOpen is true and the DeflateStream is disposed before ToArray, so its final
				// compressed block is written into output while output stays usable.
				using (var deflate = new DeflateStream(output, CompressionMode.Compress, true))
				{
					deflate.Write(uncompressedByteArray, 0, uncompressedByteArray.Length);
					deflate.Flush();
				}

				return output.ToArray();
			}
		}

		public static byte[] DecompressByteArray(byte[] compressedByteArray)
		{
			using (var input = new MemoryStream(compressedByteArray))
			using (var deflate = new DeflateStream(input, CompressionMode.Decompress, true))
			using (var output = new MemoryStream())
			{
				var buffer = new byte[1024];
				int read;
				// Copies the inflated data in 1024-byte chunks until Read returns 0 at the end of
				// the stream.
				while ((read = deflate.Read(buffer, 0, buffer.Length)) != 0)
				{
					output.Write(buffer, 0, read);
				}

				output.Position = 0;
				return output.ToArray();
			}
		}

		public static byte[] CompressTypeToByteArray<T>(T input) where T : class
		{
			if (input == null)
				return new byte[0];

			var serialized = SerializeTypeToByteArray(input);
			return CompressByteArray(serialized);
		}

		public static T DecompressByteArrayToType<T>(byte[] buffer) where T : class
		{
			if (buffer == null || buffer.Length == 0)
				return default(T);

			var decompressed = DecompressByteArray(buffer);
			return DeserializeByteArrayToType<T>(decompressed);
		}

		public static T DeserializeByteArrayToType<T>(byte[] stream) where T : class
		{
			var formatter = GetBinaryFormatter();
			using (var memoryStream = new MemoryStream(stream))
			{
				// as T yields null instead of throwing when the stored object is of another type.
				return formatter.Deserialize(memoryStream) as T;
			}
		}

		public static T DeserializeStreamToType<T>(Stream stream) where T : class
		{
			var formatter = GetBinaryFormatter();
			// Reads from the stream's current position and leaves the stream open for the caller
			// to dispose.
			return formatter.Deserialize(stream) as T;
		}

		public static byte[] SerializeTypeToByteArray<T>(T input) where T : class
		{
			var formatter = GetBinaryFormatter();
			using (var memoryStream = new MemoryStream())
			{
				formatter.Serialize(memoryStream, input);
				return memoryStream.ToArray();
			}
		}

		private static BinaryFormatter GetBinaryFormatter()
		{
			// Simple assembly style means deserialization need not match the exact assembly
			// version that was used when the data was written.
			return new BinaryFormatter { AssemblyFormat = FormatterAssemblyStyle.Simple };
		}
	}
}
