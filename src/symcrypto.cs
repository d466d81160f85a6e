using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;

namespace WAW
{
	internal static class symcrypto
	{
		/// <function-summary>Ermittelt aus den übergebenen Paramtern einen Schlüssel, erstellt eine neue Instanz des AES Algorithmus und encrypted den übergebenen Text</function-summary>
		/// <param name="plainText">Original-Text</param>
		/// <param name="password">Das Passwort, aus dem Schlüssel und IV abgeleitet werden</param>
		/// <returns>Ein base64-kodierter String, welcher den verschlüsselten Text beinhaltet</returns>
		public static string Encrypt(string plainText, string password)
		{
			PasswordDeriveBytes passwordBytes = new PasswordDeriveBytes(password, StringConverter.HexToBytes("BB-0A-AD-A1-62-87-56-40-FB-E7-16-8D-62-B7-2C-9B"));
			byte[] key = passwordBytes.GetBytes(16);
			byte[] iv = passwordBytes.GetBytes(16);

			if (key.Length == 0 || key == null || iv.Length == 0 || iv == null)
			{
				throw new Exception("Keiner der übergebenen Werte darf leer sein");
			}
			if (String.IsNullOrEmpty(plainText))
				return "";

			byte[] encrypted;

			using (Aes aes = Aes.Create())
			{
				aes.Key = key;
				aes.IV = iv;
				
				var encryptor = aes.CreateEncryptor(aes.Key, aes.IV);
				using (var stream = new MemoryStream())
				{
					using (var cryptoStream = new CryptoStream(stream, encryptor, CryptoStreamMode.Write))
					using (var writer = new StreamWriter(cryptoStream))
					{
						writer.Write(plainText);
					}
					encrypted = stream.ToArray();
				}
			}
			return AESByteArrayToString(encrypted);
		}

		/// <function-summary>Konvertiert den übergebenen base64-kodierten String zurück in ein Byte-Array und decrypted dieses dann</function-summary>
		/// <param name="cipherString">base64-kodierter String</param>
		/// <param name="password">Das Passwort, aus dem Schlüssel und IV abgeleitet werden</param>
		/// <returns>Der Klartext, falls diese Schritte erfolgreich verliefen, anderenfalls <code>null</code></returns>
		public static string Decrypt(string cipherString, string password)
		{
			PasswordDeriveBytes passwordBytes = new PasswordDeriveBytes(password, StringConverter.HexToBytes("BB-0A-AD-A1-62-87-56-40-FB-E7-16-8D-62-B7-2C-9B"));

			byte[] key = passwordBytes.GetBytes(16);
			byte[] iv = passwordBytes.GetBytes(16);
			byte[] cipherBytes;
			try
			{
				cipherBytes = AESStringToByteArray(cipherString);
			}
			catch (System.FormatException)
			{
				return "";
			}
			if (key.Length == 0 || key == null || iv.Length == 0 || iv == null)
			{
				throw new Exception("Keiner der übergebenen Werte darf leer sein");
			}

			if (String.IsNullOrEmpty(cipherString))
				return "";
			string result = null;
			try
			{
				using (Aes aes = Aes.Create())
				{
					aes.Key = key;
					aes.IV = iv;

					var decryptor = aes.CreateDecryptor(aes.Key, aes.IV);
					using (var memStream = new MemoryStream(cipherBytes))
					{
						using (var cryptoStream = new CryptoStream(memStream, decryptor, CryptoStreamMode.Read))
						using (StreamReader reader = new StreamReader(cryptoStream))
						{
							result = reader.ReadToEnd();
						}
					}
				}
			}
			catch (Exception e)
			{
				MessageBox.Show(e.Message + "\r\nMöglichweise passt der aktuelle Schlüssel oder Salt nicht mit jenem überein, welcher die Daten verschlüsselt hat");
				return null;
			}
			return result;
		}

		/// <function-summary>Konvertiert den übergebenen base64-kodierten String in ein Byte-Array und diese an den Aufrufer zurück</function-summary>
		/// <param name="cipher">Die Zeichenfolge mit den encrypted Daten</param>
		/// <returns>Ein Byte-Array mit den encrypted Daten</returns>
		public static byte[] AESStringToByteArray(String cipher)
		{
			return Convert.FromBase64String(cipher);
		}

		/// <function-summary>Konvertiert den übergebenen byte[] in einen base64-kodierten String und diese an den Aufrufer zurück</function-summary>
		/// <param name="arr">Das encrypted Byte-Array</param>
		/// <returns>Ein String mit den encrypted Daten</returns>
		public static String AESByteArrayToString(byte[] arr)
		{
			return Convert.ToBase64String(arr);
		}

	}
}
