using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace ProjectManageApp.Utility
{
    /// <summary>
    /// 口令加密解密（TripleDES，结果为Base64文本）
    /// </summary>
    public static class EncryptAndDecrypt
    {
        private static readonly byte[] Key = Encoding.ASCII.GetBytes("ProjectManageApp3DES-Key");
        private static readonly byte[] IV = Encoding.ASCII.GetBytes("PMApp-IV");

        /// <summary>
        /// TripleDES加密
        /// </summary>
        public static string EncryptTripleDES(string value)
        {
            using (TripleDES des = TripleDES.Create())
            using (ICryptoTransform encryptor = des.CreateEncryptor(Key, IV))
            {
                byte[] input = Encoding.UTF8.GetBytes(value ?? string.Empty);
                return Convert.ToBase64String(encryptor.TransformFinalBlock(input, 0, input.Length));
            }
        }

        /// <summary>
        /// TripleDES解密
        /// </summary>
        public static string DecryptTripleDES(string value)
        {
            using (TripleDES des = TripleDES.Create())
            using (ICryptoTransform decryptor = des.CreateDecryptor(Key, IV))
            {
                byte[] input = Convert.FromBase64String(value ?? string.Empty);
                return Encoding.UTF8.GetString(decryptor.TransformFinalBlock(input, 0, input.Length));
            }
        }
    }
}
