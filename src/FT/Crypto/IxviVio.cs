/*
 * Converts strings to stored bytes and back in the mode fixed for each instance, going through
 * ASCII bytes and the static Encode and Decode, which branch on the mode. ConvertToFormat decodes
 * bytes with one mode and re-encodes them with another. Both cipher modes share one key, which is
 * hashed once per process.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using Org.BouncyCastle.Crypto.Engines;
using Org.BouncyCastle.Crypto.Modes;
using Org.BouncyCastle.Crypto.Parameters;

namespace FT.Crypto
{
    /// <summary>
    /// Codec of user contact data (mobile number, email, MPIN) as stored in the database:
    /// PLAIN is the ASCII bytes, AES is IV + AES-CBC and AESGCM is nonce + AES-GCM (with tag) of them.
    /// </summary>
    public class IxviVio
    {
        public enum CryptoMode
        {
            AES,
            AESGCM,
            PLAIN
        }

        private const int GCM_NONCE_SIZE = 12;
        private const int GCM_TAG_BITS = 128;
        /// <summary>
        /// SHA-256 yields 32 bytes, so both cipher modes run AES-256.
        /// </summary>
        private static readonly byte[] btKey = SHA256.Create().ComputeHash(Encoding.ASCII.GetBytes("IXVIVIO_KEY_HERE"));

        private CryptoMode enMode;

        public IxviVio(CryptoMode mode)
        {
            enMode = mode;
        }

        /// <summary>
        /// Encoding.ASCII turns characters above 127 into '?', so such characters do not
        /// round-trip.
        /// </summary>
        public byte[] Compress(string strData)
        {
            return Encode(Encoding.ASCII.GetBytes(strData), enMode);
        }

        public string UnCompress(byte[] btData)
        {
            return Encoding.ASCII.GetString(Decode(btData, enMode));
        }

        /// <summary>
        /// When the modes are equal, the caller's own array is returned, not a copy.
        /// </summary>
        public static byte[] ConvertToFormat(byte[] btData, CryptoMode fromMode, CryptoMode toMode)
        {
            if (fromMode == toMode)
            {
                return btData;
            }
            return Encode(Decode(btData, fromMode), toMode);
        }

        private static byte[] Encode(byte[] btPlain, CryptoMode mode)
        {
            if (mode == CryptoMode.PLAIN)
            {
                return btPlain;
            }
            if (mode == CryptoMode.AES)
            {
                using (Aes objAes = Aes.Create())
                using (MemoryStream msOut = new MemoryStream())
                {
                    objAes.Key = btKey;
                    // A fresh random IV on each call makes equal inputs encode differently.
                    objAes.GenerateIV();
                    msOut.Write(objAes.IV, 0, objAes.IV.Length);
                    // Disposing the CryptoStream writes the last padded block before ToArray,
                    // which still works on the closed MemoryStream. With PKCS7 padding, 10 plain
                    // bytes give 16 IV bytes plus 16 cipher bytes, 32 in all.
                    using (CryptoStream csEncrypt = new CryptoStream(msOut, objAes.CreateEncryptor(), CryptoStreamMode.Write))
                    {
                        csEncrypt.Write(btPlain, 0, btPlain.Length);
                    }
                    return msOut.ToArray();
                }
            }
            byte[] btNonce = new byte[GCM_NONCE_SIZE];
            using (RandomNumberGenerator objRandom = RandomNumberGenerator.Create())
            {
                objRandom.GetBytes(btNonce);
            }
            GcmBlockCipher objGcm = new GcmBlockCipher(new AesEngine());
            objGcm.Init(true, new AeadParameters(new KeyParameter(btKey), GCM_TAG_BITS, btNonce));
            // GetOutputSize adds the 16-byte tag, so 10 plain bytes give 12 + 26 = 38.
            byte[] btOut = new byte[GCM_NONCE_SIZE + objGcm.GetOutputSize(btPlain.Length)];
            Buffer.BlockCopy(btNonce, 0, btOut, 0, GCM_NONCE_SIZE);
            int intLength = objGcm.ProcessBytes(btPlain, 0, btPlain.Length, btOut, GCM_NONCE_SIZE);
            objGcm.DoFinal(btOut, GCM_NONCE_SIZE + intLength);
            return btOut;
        }

        private static byte[] Decode(byte[] btData, CryptoMode mode)
        {
            if (mode == CryptoMode.PLAIN)
            {
                return btData;
            }
            if (mode == CryptoMode.AES)
            {
                using (Aes objAes = Aes.Create())
                {
                    objAes.Key = btKey;
                    // BlockSize is 128 bits, so the IV is the first 16 bytes.
                    byte[] btIV = new byte[objAes.BlockSize / 8];
                    Buffer.BlockCopy(btData, 0, btIV, 0, btIV.Length);
                    objAes.IV = btIV;
                    return objAes.CreateDecryptor().TransformFinalBlock(btData, btIV.Length, btData.Length - btIV.Length);
                }
            }
            byte[] btNonce = new byte[GCM_NONCE_SIZE];
            Buffer.BlockCopy(btData, 0, btNonce, 0, GCM_NONCE_SIZE);
            GcmBlockCipher objGcm = new GcmBlockCipher(new AesEngine());
            objGcm.Init(false, new AeadParameters(new KeyParameter(btKey), GCM_TAG_BITS, btNonce));
            // When decrypting, GetOutputSize drops the tag: 38 bytes less the 12-byte nonce is 26,
            // which gives 10.
            byte[] btPlain = new byte[objGcm.GetOutputSize(btData.Length - GCM_NONCE_SIZE)];
            int intLength = objGcm.ProcessBytes(btData, GCM_NONCE_SIZE, btData.Length - GCM_NONCE_SIZE, btPlain, 0);
            // DoFinal checks the tag and throws InvalidCipherTextException on a mismatch, for
            // example when bytes have been altered.
            objGcm.DoFinal(btPlain, intLength);
            return btPlain;
        }
    }
}
