using System;
using System.Security.Cryptography;
using System.Text;

namespace PROJETO
{
	// AES-128-ECB com a chave de 16 bytes CryptKey do web.config, em Base64: o mesmo
	// texto que TO_BASE64(AES_ENCRYPT(texto, chave)) dá no MariaDB (db/schema.sql).
	public static class Crypt
	{
		private static readonly string Key = System.Configuration.ConfigurationManager.AppSettings["CryptKey"];

		private static byte[] Transform(bool Encrypt, byte[] Data)
		{
			using (Aes Algorithm = Aes.Create())
			{
				Algorithm.Mode = CipherMode.ECB;
				Algorithm.Key = Encoding.ASCII.GetBytes(Key);
				// ECB with no IV makes the output depend only on text and key. Equal logins
				// therefore encrypt equally and can be compared in SQL. A 5-byte text pads to one
				// 16-byte block, which is 24 Base64 characters.
				ICryptoTransform Transformer = Encrypt ? Algorithm.CreateEncryptor() : Algorithm.CreateDecryptor();
				return Transformer.TransformFinalBlock(Data, 0, Data.Length);
			}
		}

		public static string Encripta(string Text)
		{
			return Convert.ToBase64String(Transform(true, Encoding.UTF8.GetBytes(Text)));
		}

		public static string Decripta(string Text)
		{
			return Encoding.UTF8.GetString(Transform(false, Convert.FromBase64String(Text)));
		}
	}
}
