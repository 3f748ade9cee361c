using System;
using System.Security.Cryptography;
using System.Text;

namespace jalbevio {
    public class AES {
        private const string defaultKey = "zenvitec-jalbevio-ami-collect";

        public AES() {}

        private Aes create(string key) {
            byte[] k = SHA256.Create().ComputeHash(Encoding.UTF8.GetBytes(key.Equals("") ? defaultKey : key));
            Aes aes = Aes.Create();
            aes.Key = k;
            aes.IV = MD5.Create().ComputeHash(k);
            return aes;
        }

        public string Encrypt(string text, string key) {
            using (Aes aes = create(key)) {
                byte[] plain = Encoding.UTF8.GetBytes(text ?? "");
                return Convert.ToBase64String(aes.CreateEncryptor().TransformFinalBlock(plain, 0, plain.Length));
            }
        }

        public string Decrypt(string text, string key) {
            using (Aes aes = create(key)) {
                byte[] cipher = Convert.FromBase64String(text);
                return Encoding.UTF8.GetString(aes.CreateDecryptor().TransformFinalBlock(cipher, 0, cipher.Length));
            }
        }
    }
}
