/*
 * Encrypts and decrypts whole streams with Rijndael, using a 256-bit block and key built from two
 * fixed strings, for saving and loading the history database. Both methods rewind the input to its
 * start, move the data through a CryptoStream in 256-byte chunks, and return a new MemoryStream
 * positioned at 0. Any exception makes them return null.
 */
using System;
using System.Security.Cryptography;
using System.IO;
using System.Text;

namespace TelnoZo.GSMCommander.Device.Database
{
	/// <summary>
	/// Class for back compatibility of encryption/decryption algorithms, used in saving and loading history database
	/// </summary>
	public class Crypt
	{
		/// <summary>
		/// The key and the IV are turned into bytes with Encoding.Default, so each must give
		/// exactly 32 bytes to match KeySize and BlockSize of 256.
		/// </summary>
		const string key = "REPLACE_WITH_32_CHAR_SECRET_KEY!";
		const string iv = "REPLACE_WITH_32_CHAR_INIT_VECTOR";

		// Methods
		
		/// <summary>
		/// Encrypts input stream using given key and initialization vector (Rijndael standard)
		/// </summary>
		/// <param name="input">stream to encrypt</param> 
		/// <returns>encrypted stream</returns> 
		public static Stream Encrypt(Stream input)
		{
			try
			{
				MemoryStream outputStream = new MemoryStream();

				// Definition of encryption object
				RijndaelManaged rijndael = new RijndaelManaged();
				rijndael.BlockSize = 256;
				rijndael.KeySize = 256;
				ICryptoTransform dec = rijndael.CreateEncryptor(
					Encoding.Default.GetBytes(key), 
					Encoding.Default.GetBytes(iv));

				CryptoStream cryptStream = new CryptoStream(outputStream, dec, CryptoStreamMode.Write);

				// Input must be seekable, because Position is set here.
				input.Position = 0;	// At first, we will encrypt input file.
				int bytesRead;
				byte [] buff = new byte[256];
				while ((bytesRead = input.Read(buff, 0, 256))>0)
				{
					cryptStream.Write(buff, 0, bytesRead);
				}
				// Writes the last padded block; without this the final partial block never reaches
				// outputStream.
				cryptStream.FlushFinalBlock();
				
				// Rewinds so the caller reads the ciphertext from the start.
				outputStream.Position = 0;
				return outputStream;
			}
			catch (Exception)
			{
				// Any failure, such as a non-seekable input or a bad key length, gives null rather
				// than an exception.
				return null;
			}		
		}

		/// <summary>
		/// Decrypts input stream using given key and initialization vector (Rijndael standard)
		/// </summary>
		/// <param name="input">stream to decrypt</param> 
		/// <returns>decrypted stream</returns> 
		public static Stream Decrypt(Stream input)
		{
			try
			{
				MemoryStream outputStream = new MemoryStream();
				
				// Definition of decryption object
				RijndaelManaged rijndael = new RijndaelManaged();
				rijndael.BlockSize = 256;
				rijndael.KeySize = 256;
				// The stream is rewound, so it is always read from its first byte.
				input.Position = 0;
				ICryptoTransform dec = rijndael.CreateDecryptor(
					Encoding.Default.GetBytes(key), 
					Encoding.Default.GetBytes(iv));

				// Decrypting of file
				CryptoStream cryptStream = new CryptoStream(input, dec, CryptoStreamMode.Read);

				int bytesRead;
				byte [] buff = new byte[256];
				// Padding is checked and removed when the last block is read; a wrong key or
				// damaged data throws here and the method returns null.
				while ((bytesRead = cryptStream.Read(buff, 0, 256))>0)
				{
					outputStream.Write(buff, 0, bytesRead);
				}
				outputStream.Flush();

				outputStream.Position = 0;

				return outputStream;

			}
			catch (Exception)
			{
				return null;
			}
		}
	}
}
