/*
 * Hashes strings, encrypts and decrypts them with DES under one fixed key and IV, and decodes hex
 * RFID tag data into text. GetMD5Hash keeps part of the MD5 digest as lowercase hex and runs it
 * through the private Encrypt, so it returns Base64 text. StrEncrypt and StrDecrypt form the
 * reversible pair. RFIDToText decodes through HexStringToASCII, which relies on HexStringToBinary.
 */
using System;
using System.Linq;
using System.Text;
using System.Security.Cryptography;
using System.IO;
using System.Text.RegularExpressions;

namespace cyriZa.Common
{
    public class AppEncryption
    {
        /// <summary>
        /// Every encryption and decryption here takes its key and IV from these two strings; DES
        /// needs each to encode to exactly 8 bytes, and StrDecrypt only reverses text encrypted
        /// under the same pair.
        /// </summary>
        static readonly string strKey = "KEY_HERE";
        static readonly string strIV = "ijklmnop";

        /// <summary>
        /// MD5 加密
        /// </summary>
        /// <param name="ConvertString"></param>
        /// <returns></returns>
        public static string GetMD5Hash(string ConvertString)
        {
            MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
            // BitConverter.ToString(bytes, 4, 8) formats digest bytes 4 to 11 as pairs joined by
            // dashes; with the dashes removed that is 16 hex digits, which Encrypt pads to 24
            // bytes and returns as 32 Base64 characters.
            string strAuthCode = BitConverter.ToString(md5.ComputeHash(Encoding.Default.GetBytes(ConvertString)), 4, 8);
            strAuthCode = strAuthCode.Replace("-", "");
            return Encrypt(strAuthCode.ToLower());
        }

        static string Encrypt(string sourceString)
        {
            byte[] inputBytes = Encoding.UTF8.GetBytes(sourceString);
            MemoryStream msStream = new MemoryStream();
            DESCryptoServiceProvider desProvider = new DESCryptoServiceProvider();
            CryptoStream csStream = new CryptoStream(msStream, desProvider.CreateEncryptor(Encoding.UTF8.GetBytes(strKey), Encoding.UTF8.GetBytes(strIV)), CryptoStreamMode.Write);
            csStream.Write(inputBytes, 0, inputBytes.Length);
            csStream.FlushFinalBlock();
            // '+' becomes '%', which Convert.FromBase64String rejects, so this text cannot go
            // straight into StrDecrypt.
            return Convert.ToBase64String(msStream.ToArray()).Replace("+", "%");
        }

        /// <summary>
        /// 字符串加密
        /// </summary>
        /// <param name="sourceString"></param>
        /// <returns></returns>
        public static string StrEncrypt(string sourceString)
        {
            //指定密钥
            byte[] key = System.Text.Encoding.Default.GetBytes(strKey);
            byte[] iv = System.Text.Encoding.Default.GetBytes(strIV);
            //实例化数据加密标准
            DESCryptoServiceProvider des = new DESCryptoServiceProvider();
            //获得字符串的字节数组
            using (MemoryStream mStream = new MemoryStream())
            {
                // StrDecrypt decodes with the same Encoding.Default, so non-ASCII text only
                // round-trips when both ends share that default encoding.
                byte[] inputByteArray = System.Text.Encoding.Default.GetBytes(sourceString);
                //创建加密流
                try
                {
                    using (CryptoStream cStream = new CryptoStream(mStream,
                                    des.CreateEncryptor(key, iv), CryptoStreamMode.Write))
                    {
                        cStream.Write(inputByteArray, 0, inputByteArray.Length);
                        cStream.FlushFinalBlock();
                    }
                    // Disposing the CryptoStream closes mStream, but ToArray still returns a
                    // closed MemoryStream's contents, so reading here after the inner using works.
                    return Convert.ToBase64String(mStream.ToArray());
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
        }

        /// <summary>
        /// 字符串解密
        /// </summary>
        /// <param name="encryptedString"></param>
        /// <returns></returns>
        public static string StrDecrypt(string encryptedString)
        {
            //指定密钥
            byte[] key = System.Text.Encoding.Default.GetBytes(strKey);
            byte[] iv = System.Text.Encoding.Default.GetBytes(strIV);
            //实例化数据加密标准
            DESCryptoServiceProvider des = new DESCryptoServiceProvider();
            using (MemoryStream msStream = new MemoryStream())
            {
                try
                {
                    // Malformed Base64 throws FormatException; a wrong key or IV, or altered data,
                    // usually makes FlushFinalBlock throw CryptographicException for bad padding.
                    byte[] inputByteArray = Convert.FromBase64String(encryptedString);
                    //创建解密流
                    using (CryptoStream cStream = new CryptoStream(msStream,
                                    des.CreateDecryptor(key, iv), CryptoStreamMode.Write))
                    {
                        cStream.Write(inputByteArray, 0, inputByteArray.Length);
                        cStream.FlushFinalBlock();
                    }
                    return System.Text.Encoding.Default.GetString(msStream.ToArray());
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
        }

        /// <summary>
        /// 字符串转16进制字符串
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public static string StringToHexString(string text)
        {
            byte[] bytes = System.Text.Encoding.Default.GetBytes(text);

            string s = string.Empty;
            for (int i = 0; i < bytes.Length; i++)
            {
                s += bytes[i].ToString("x2");
            }

            // Each byte adds two digits, so the length is always even; an odd byte count gets one
            // zero byte to reach a multiple of four, e.g. "abc" gives "616263" and then
            // "61626300".
            if (s.Length % 4 != 0)
            {
                s = s.Insert(s.Length, "00");
            }
            return s;
        }

        private static string HexStringToASCII(string hexstring)
        {
            // Puts a space after each pair of digits, e.g. "4142" becomes "41 42 ", so
            // HexStringToBinary can split it into one token per byte.
            string byteString = Regex.Replace(hexstring, @".{2}", "$0 ");

            byte[]HexBytes = HexStringToBinary(byteString);
            string hs = "";
            for (int i = 0; i < HexBytes.Length; i++)
            {
                hs = hs + HexBytes[i].ToString() + " ";
            }

            string[] s1 = hs.Trim().Split(' ');

            char[] c = new char[s1.Length];

            for (int i = 0; i < c.Length; i++)
            {
                // Each byte becomes the char with the same code, e.g. 0x41 gives 65 and then 'A';
                // zero bytes become NUL characters.
                c[i] = Convert.ToChar(Convert.ToInt32(s1[i]));
            }

            return new string(c);
        }

        private static byte[] HexStringToBinary(string hexstring)
        {
            string[] tmpary = hexstring.Trim().Split(' ');//用trim清除前后空格然后用split进行切割
            byte[] buff = new byte[tmpary.Length];
            for (int i = 0; i < buff.Length; i++)
                buff[i] = Convert.ToByte(tmpary[i], 16);
            return buff;
        }

        /// <summary>
        /// RFID标签规则
        /// </summary>
        /// <param name="hex"></param>
        /// <returns></returns>
        public static string RFIDToText(string hex)
        {
            string result = HexStringToASCII(hex);
            // Looks for a backslash followed by the digit 0 in the decoded text; when found, the
            // first byte (two hex digits) is dropped and the rest is decoded again.
            if (result.IndexOf("\\0") != -1)
            {
                hex = hex.Substring(2, hex.Length - 2);
                result = HexStringToASCII(hex);
            }
            // Keeps only ASCII letters and digits, which also removes NULs, e.g. hex "41420000"
            // gives "AB"; a result of exactly "UP" becomes empty.
            result = Regex.Replace(result, @"[^0-9a-zA-Z]+", "");
            if (result == "UP")
                result = "";
            return result;
        }
    }
}
