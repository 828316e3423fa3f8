/*
 * Decrypts a byte array with Rijndael, using a key and IV built from fixed strings, and returns
 * the result as a UTF-16 string.
 */
using System;
using System.Text;
using System.Security.Cryptography;
using System.IO;

internal class RijndaelDecryptor
{
    private static String keyText = "U!s96r_;";
    private static String ivText = "Health15";
    public static byte[] Key;
    public static byte[] Iv;
    public static void InitializeKeys()
    {

        String key = keyText.Substring(0, 8);
        // Unicode encoding gives two bytes per character, so eight characters make a 16-byte key
        // and a 16-byte IV, matching the 128-bit block size.
        Key = ASCIIEncoding.Unicode.GetBytes(key);
        String iv = ivText.Substring(0, 8);
        Iv = ASCIIEncoding.Unicode.GetBytes(iv);


    }


    public static string Decrypt(byte[] bytes)
    {
        InitializeKeys();

        String plainText = "";
        RijndaelManaged RMCrypto = new RijndaelManaged();
        ICryptoTransform decryptor = RMCrypto.CreateDecryptor(Key, Iv);

        //Create Memory and Crypto Streams

        byte[] bytestring = bytes;
        MemoryStream memStream = new System.IO.MemoryStream(bytestring);
        CryptoStream crypto = new CryptoStream(memStream, decryptor, CryptoStreamMode.Read);
        // The buffer has the ciphertext's length, which is at least the plaintext's length once
        // padding is removed. Its unused tail stays zero, and the final Replace strips it.
        Byte[] plainTextBytes = new byte[bytestring.Length];
        crypto.Read(plainTextBytes, 0, plainTextBytes.Length);
        crypto.Close();
        memStream.Close();
        plainText = ASCIIEncoding.Unicode.GetString(plainTextBytes);
        //return the decrypted string
        return plainText.Replace("\0", "");
    }
}
