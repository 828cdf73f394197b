using System;
using System.Text;
using System.IO;
using System.Security.Cryptography;
using UnityEngine;
using System.Collections;

public class SqliteHelper
{
    private const string AesInitVector = "AES_INIT_VECTOR_PLACEHOLDER_0000";
    private const string AesKey = "AES_KEY_PLACEHOLDER_000000000000";
    private const int BlockSize = 256;
    private const int KeySize = 256;

    /// <summary>
    /// The key and IV are the UTF-8 bytes of the constants and must come to 32 bytes each to match
    /// the 256-bit sizes; with zero padding the output keeps the input length, so trailing zero
    /// bytes remain.
    /// </summary>
    public byte[] Decrypt(byte[] binData)
    {
        RijndaelManaged rijndaelCipher = new RijndaelManaged();
        rijndaelCipher.Padding = PaddingMode.Zeros;
        rijndaelCipher.Mode = CipherMode.CBC;
        rijndaelCipher.KeySize = KeySize;
        rijndaelCipher.BlockSize = BlockSize;

        byte[] keyBytes = Encoding.UTF8.GetBytes(AesKey);
        byte[] ivBytes = Encoding.UTF8.GetBytes(AesInitVector);


        ICryptoTransform decryptor = rijndaelCipher.CreateDecryptor(keyBytes, ivBytes);
        byte[] decryptedData = new byte[binData.Length];
        MemoryStream msDecrypt = new MemoryStream(binData);
        CryptoStream csDecrypt = new CryptoStream(msDecrypt, decryptor, CryptoStreamMode.Read);
        csDecrypt.Read(decryptedData, 0, decryptedData.Length);
        return decryptedData;
    }


    public string ReadTextFromPersistent(string filename)
    {
        return PlayerPrefs.GetString(filename, String.Empty);
    }

    /// <summary>
    /// Coroutine that passes the response text to the callback, or an empty string when the request
    /// reports an error.
    /// </summary>
    public IEnumerator ReadTextFromServer(string Url, Action<string> callback)
    {
        using (WWW www = new WWW(Url))
        {
            yield return www;


            if (string.IsNullOrEmpty(www.error))
            {
                callback(www.text);
            }
            else
            {
                callback(string.Empty);
            }
        }

    }

    public void WirteTextToPersistent(string filename, string data)
    {
        PlayerPrefs.SetString(filename, data);
    }
}//class
