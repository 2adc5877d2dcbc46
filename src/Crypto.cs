using System;
using System.Security.Cryptography;
using System.Text;

/// <summary>
/// Encryption of saved values: AES with a fresh IV per value, written as Base64, so no value is
/// kept in plain text. An empty string decrypts to an empty string, as an unset key reads.
/// </summary>
public class Crypto
{
	private static readonly byte[] key = SHA256.HashData(Encoding.UTF8.GetBytes("endless-road-saves"));

	public static string Encrypt(string plainText)
	{
		using (Aes aes = Aes.Create())
		{
			aes.Key = key;
			byte[] iv = aes.IV;
			byte[] body = aes.EncryptCbc(Encoding.UTF8.GetBytes(plainText), iv);
			byte[] all = new byte[iv.Length + body.Length];
			iv.CopyTo(all, 0);
			body.CopyTo(all, iv.Length);
			return Convert.ToBase64String(all);
		}
	}

	public static string Decrypt(string cipherText)
	{
		if (cipherText.Equals(string.Empty))
			return string.Empty;
		byte[] all = Convert.FromBase64String(cipherText);
		using (Aes aes = Aes.Create())
		{
			aes.Key = key;
			return Encoding.UTF8.GetString(aes.DecryptCbc(all.AsSpan(16), all.AsSpan(0, 16)));
		}
	}
}
