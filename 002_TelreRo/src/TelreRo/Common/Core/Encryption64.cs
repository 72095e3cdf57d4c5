/*
 * Encrypts text with AES and returns the ciphertext as Base64; Decrypt reverses it. Both
 * directions call Create. Create takes the 32-byte key from the SHA-256 of the key phrase and the
 * IV from the first 16 bytes of a hash of that hash. So the same phrase always gives the same key
 * and IV, which is what lets Decrypt reverse Encrypt.
 */
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace TelreRo.Common;

// Reversible Base64 encryption of short settings (e.g. the database password) with a key phrase.
public static class Encryption64
{
    public static string Encrypt(string plain, string key)
    {
        using var aes = Create(key);
        // A null plain text is encrypted as an empty string.
        var data = Encoding.UTF8.GetBytes(plain ?? string.Empty);
        return Convert.ToBase64String(aes.CreateEncryptor().TransformFinalBlock(data, 0, data.Length));
    }

    public static string Decrypt(string cipher, string key)
    {
        using var aes = Create(key);
        var data = Convert.FromBase64String(cipher);
        return Encoding.UTF8.GetString(aes.CreateDecryptor().TransformFinalBlock(data, 0, data.Length));
    }

    private static Aes Create(string key)
    {
        var aes = Aes.Create();
        using var sha = SHA256.Create();
        var hash = sha.ComputeHash(Encoding.UTF8.GetBytes(key));
        aes.Key = hash;
        aes.IV = sha.ComputeHash(hash).Take(16).ToArray();
        return aes;
    }
}
