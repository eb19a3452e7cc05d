/*
 * Encrypts files with DES, using a key and IV given as ASCII strings, and stores an 8-byte length
 * prefix followed by the raw bytes. It reverses that format either in memory or from file to file.
 * The file-decrypting overload reads the whole input and hands it to the byte-array overload, so
 * both decrypt paths share one format reader. DES needs an 8-byte key and IV, so each string
 * should yield eight ASCII bytes.
 */
using UnityEngine;
using System.IO;
using System.Text;
using System.Security.Cryptography;

namespace dradevan.Tools
{
    public class EncryptTools
    {

        /// <summary>
        /// 加密数据并保存到文件
        /// </summary>
        public static void EncryptData(string inName, string outName, string KEY_64, string IV_64)
        {
            byte[] KEY = System.Text.Encoding.ASCII.GetBytes(KEY_64);
            byte[] IV = System.Text.Encoding.ASCII.GetBytes(IV_64);
            long dataLen = 0;
            byte[] fileData = null;
            using (FileStream fs = new FileStream(inName, FileMode.Open, FileAccess.Read))
            {
                dataLen = fs.Length;
                fileData = new byte[dataLen];//新建指定长度的字节数组
                fs.Read(fileData, 0, fileData.Length);
            }

            // An empty input is only logged: encryption still runs and writes a zero length prefix
            // with no data after it.
            if (fileData == null || fileData.Length == 0)
            {
                Print.coutForce("EncryptData() encrypt file is empty!~ " + inName, Enum_Cout_Type.Error, Enum_Author.BJ);
            }

            FileStream fInStream = new FileStream(outName, FileMode.OpenOrCreate, FileAccess.ReadWrite);
            // OpenOrCreate keeps an existing file's bytes, so truncating stops a longer old file
            // from leaving stale bytes after the new ciphertext.
            fInStream.SetLength(0);//首先把文件清空.

            DESCryptoServiceProvider mCryptoProvier = new DESCryptoServiceProvider();
            using (CryptoStream csOutStream = new CryptoStream(fInStream, mCryptoProvier.CreateEncryptor(KEY, IV), CryptoStreamMode.Write))
            {
                using (BinaryWriter bwOutWrite = new BinaryWriter(csOutStream))
                {
                    // For example, a 1000-byte file gives 8 length bytes plus 1000 data bytes,
                    // 1008 in all. The default PKCS7 padding adds a full extra block, giving 1016
                    // ciphertext bytes.
                    bwOutWrite.Write(dataLen);
                    bwOutWrite.Write(fileData);

                    fInStream.Flush();
                }
            }
            fInStream.Close();
        }



        /// <summary>
        /// 解密数据
        /// </summary>
        public static byte[] DecryptData(byte[] datas, string KEY_64, string IV_64)
        {
            byte[] KEY = System.Text.Encoding.ASCII.GetBytes(KEY_64);
            byte[] IV = System.Text.Encoding.ASCII.GetBytes(IV_64);

            byte[] fileData = null;

            using (MemoryStream mInStream = new MemoryStream(datas))
            {
                DESCryptoServiceProvider mCryptoProvier = new DESCryptoServiceProvider();
                using (CryptoStream csInStream = new CryptoStream(mInStream, mCryptoProvier.CreateDecryptor(KEY, IV), CryptoStreamMode.Read))
                {
                    using (BinaryReader brInRead = new BinaryReader(csInStream))
                    {


                        // The prefix gives the count to read. ReadBytes returns a shorter array if
                        // the stream ends first, and its result replaces the array allocated just
                        // above.
                        long fileLen = brInRead.ReadInt64();
                        fileData = new byte[fileLen];
                        fileData = brInRead.ReadBytes(fileData.Length);

                    }
                }
            }
            return fileData;
        }

        /// <summary>
        /// 解密文件
        /// </summary>
        public static void DecryptData(string inName, string outName, string KEY_64, string IV_64)
        {
            byte[] fileData = null;
            using (FileStream fs = new FileStream(inName, FileMode.Open, FileAccess.Read))
            {
                byte[] datas = new byte[fs.Length];
                fs.Read(datas, 0, datas.Length);
                fileData = DecryptData(datas,KEY_64,IV_64);
            }
            using (FileStream fs = new FileStream(outName, FileMode.OpenOrCreate, FileAccess.Write))
            {
                // Truncation clears any longer previous content before the decrypted bytes are
                // written.
                fs.SetLength(0);
                fs.Write(fileData, 0, fileData.Length);
                fs.Flush();
            }
        }
    }
}
