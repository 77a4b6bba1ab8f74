/*
 * Turns a hex string into bytes, passes them to WelriRenEncrypt.sm4 with the flag false, and reads
 * the returned bytes as UTF-8 text.
 */
using MedicalInsurance.Common;
using Org.BouncyCastle.Utilities.Encoders;
using System.Text;

namespace MedicalInsurance.Helper
{
    /// <summary>
    /// 中心返回报文解密（WelriRenEncrypt.Encrypt 的逆过程，同一密钥）
    /// </summary>
    public class YinHaiEncrypt
    {
        public string Decrypt(string hex)
        {
            return Encoding.UTF8.GetString(WelriRenEncrypt.sm4(false, Hex.Decode(hex)));
        }
    }
}
