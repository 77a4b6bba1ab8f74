/*
 * Encrypts text with SM4 and signs text with HMAC-SM3 through BouncyCastle, and both return
 * upper-case hex. Each call reads the key again from INSUConfigure.ini in
 * GlobalVariables.currentDirectory (section SM4, key key) and hex-decodes it.
 */
using Org.BouncyCastle.Crypto.Digests;
using Org.BouncyCastle.Crypto.Engines;
using Org.BouncyCastle.Crypto.Macs;
using Org.BouncyCastle.Crypto.Paddings;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.Utilities.Encoders;
using System.Text;

namespace MedicalInsurance.Common
{
    /// <summary>
    /// 中心报文加密与签名：SM4（ECB，PKCS7）加密，HMAC-SM3 签名，密钥取自 INSUConfigure.ini [SM4] key
    /// </summary>
    public class WelriRenEncrypt
    {
        /// <summary>
        /// 明文加密为十六进制密文
        /// </summary>
        public string Encrypt(string plain)
        {
            // The text is UTF-8 encoded and PKCS7-padded to whole 16-byte blocks. So 5 bytes give
            // 32 hex characters, and exactly 16 bytes give 64, because a full padding block is
            // added.
            return Hex.ToHexString(sm4(true, Encoding.UTF8.GetBytes(plain))).ToUpper();
        }

        /// <summary>
        /// 报文签名（十六进制）
        /// </summary>
        public string Signature(string text)
        {
            // The MAC is as long as an SM3 digest, 32 bytes, so the signature is 64 hex
            // characters.
            HMac hmac = new HMac(new SM3Digest());
            hmac.Init(new KeyParameter(getKey()));
            byte[] data = Encoding.UTF8.GetBytes(text);
            hmac.BlockUpdate(data, 0, data.Length);
            byte[] sign = new byte[hmac.GetMacSize()];
            hmac.DoFinal(sign, 0);
            return Hex.ToHexString(sign).ToUpper();
        }

        internal static byte[] sm4(bool forEncryption, byte[] data)
        {
            // The SM4 engine is used with no chaining mode, so each 16-byte block is encrypted on
            // its own. With forEncryption set to false, the call decrypts and strips the padding.
            PaddedBufferedBlockCipher cipher = new PaddedBufferedBlockCipher(new SM4Engine(), new Pkcs7Padding());
            cipher.Init(forEncryption, new KeyParameter(getKey()));
            return cipher.DoFinal(data);
        }

        private static byte[] getKey()
        {
            IniFile cfgFile = new IniFile(GlobalVariables.currentDirectory + "\\INSUConfigure.ini");
            return Hex.Decode(cfgFile.ReadValue("SM4", "key"));
        }
    }
}
