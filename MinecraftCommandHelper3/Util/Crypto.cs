/*
 * Checks a donor account name. Init loads lines from the settings accounts file and a public key
 * from an application resource. Check decrypts every loaded line with that key and accepts the
 * name only if it equals one of the results. Decryption uses BouncyCastle's raw RSA engine with
 * the public key, so the file's lines must be Base64 ciphertext made with the matching private
 * key. Init must run before Check; the remaining private helpers make keys or encrypt and decrypt
 * with the .NET RSA provider, and Init and Check call none of them.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
using System.Windows;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Engines;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.Security;

namespace MinecraftCommandHelper3.Util
{
    /// <summary>
    /// 用于捐助账号信息的校验
    /// </summary>
    public static class Crypto
    {
        /// <summary>
        /// Fixed when the class is first used, relative to the working directory at that moment.
        /// </summary>
        private static readonly string AccountDir =
            Directory.GetCurrentDirectory() + "\\settings\\accounts.txt";

        private static string _publicKey = string.Empty;

        /// <summary>
        /// Filled by Init; each call appends the file's lines to this shared list, and Check
        /// decrypts the whole list on every call.
        /// </summary>
        private static List<string> _encryptedAccounts = new List<string>();
        /// <summary>
        /// 初始化账号列表及公钥
        /// </summary>
        public static void Init()
        {
            using (StreamReader reader = new StreamReader(AccountDir, Encoding.UTF8))
            {
                while (reader.Peek() > 0)
                {
                    _encryptedAccounts.Add(reader.ReadLine());
                }
            }

            // The account list is read on every call, but the public key is read from the resource
            // only once.
            if (!string.IsNullOrWhiteSpace(_publicKey))
            {
                return;
            }

            using (StreamReader reader =
                new StreamReader(Application.GetResourceStream(new Uri(@"pack://application:,,,/Asset/Icy.pub"))
                    .Stream, Encoding.UTF8))
            {
                _publicKey = reader.ReadToEnd();
            }
        }

        public static string Check(string text)
        {
            try
            {
                // Any failure, such as an unloaded key, bad Base64 or a block the engine rejects,
                // lands in the catch, so the caller only ever gets the given text or the fallback
                // name.
                return Decrypt(_encryptedAccounts).Contains(text) ? text : "PelreNix";
            }
            catch (Exception)
            {
                return "PelreNix";
            }
        }



        private static List<string> Decrypt(List<string> lines)
        {
            List<string> result = new List<string>();

            foreach (string line in lines)
            {
                result.Add(RsaDecryptByPublicKey(_publicKey, line));
            }

            return result;
        }

        private static string GenerateKeys(string path)
        {
            using (RSACryptoServiceProvider rsaProvider = new RSACryptoServiceProvider(4096))
            {
                try
                {
                    string publicKey = rsaProvider.ToXmlString(false);
                    string privateKey = rsaProvider.ToXmlString(true);
                    File.WriteAllText(Path.Combine(path, "Icy.pub"), publicKey);
                    File.WriteAllText(Path.Combine(path, "Icy.pri"), privateKey);
                }
                finally
                {
                    // Clearing PersistKeyInCsp keeps the generated key from being stored in a key
                    // container when the provider is disposed.
                    rsaProvider.PersistKeyInCsp = false;
                }
            }

            return "生成的RSA密钥的路径: " + path + "\\ [Icy.pub, Icy,pri]";
        }

        private static string RsaEncrypt(string xmlPublicKey, string plainText)
        {
            using (RSACryptoServiceProvider rsa = new RSACryptoServiceProvider(4096))
            {
                try
                {
                    rsa.FromXmlString(xmlPublicKey);
                    byte[] bytes = Encoding.UTF8.GetBytes(plainText);
                    return Convert.ToBase64String(rsa.Encrypt(bytes, false));
                }
                finally
                {
                    rsa.PersistKeyInCsp = false;
                }
            }
        }

        private static string RsaEncryptByPrivateKey(string xmlPrivateKey, string strEncryptString)
        {
            RSACryptoServiceProvider rsaProvider = new RSACryptoServiceProvider();
            rsaProvider.FromXmlString(xmlPrivateKey);
            AsymmetricCipherKeyPair keyPair = DotNetUtilities.GetKeyPair(rsaProvider);
            // BouncyCastle's cipher is used here because it accepts the private key for encryption
            // with PKCS#1 padding; the result is returned as Base64.
            var cipher = CipherUtilities.GetCipher("RSA/ECB/PKCS1Padding");
            cipher.Init(true, keyPair.Private);
            byte[] data = Encoding.UTF8.GetBytes(strEncryptString);
            return Convert.ToBase64String(cipher.DoFinal(data));
        }

        private static string RsaDecrypt(string xmlPrivateKey, string encryptedText)
        {
            using (RSACryptoServiceProvider rsa = new RSACryptoServiceProvider(4096))
            {
                try
                {
                    rsa.FromXmlString(xmlPrivateKey);
                    byte[] bytes = Convert.FromBase64String(encryptedText);
                    byte[] decrypted = rsa.Decrypt(bytes, false);
                    return Encoding.UTF8.GetString(decrypted);
                }
                finally
                {
                    rsa.PersistKeyInCsp = false;
                }
            }
        }

        /// <summary>
        /// The key text is Base64 of a DER-encoded public key, the form PublicKeyFactory parses,
        /// not the XML form the .NET helpers use.
        /// </summary>
        private static string RsaDecryptByPublicKey(string publicKeyJava, string data)
        {
            //base64编码的公钥
            RsaKeyParameters publicKey =
                (RsaKeyParameters)
                PublicKeyFactory.CreateKey(Convert.FromBase64String(publicKeyJava));
            //RSA对密文的解密算法
            RsaEngine engine = new RsaEngine();
            // Passing false selects decryption, which applies the public exponent; the engine
            // leaves the padding bytes in the output, so they are removed below.
            engine.Init(false, publicKey);
            //base64编码的密文（必须是byte[]形式）
            var dataByte = Convert.FromBase64String(data);
            //解密
            var decryptionByte = engine.ProcessBlock(dataByte, 0, dataByte.Length);



            // Keeps every byte after the first zero byte, stripping a padding prefix that ends in
            // a zero separator. For example, the block 01 FF FF 00 41 42 gives bytes 41 42,
            // decoded as "AB"; a block with no zero byte gives an empty string.
            List<byte> temp = new List<byte>();
            bool purge = false;

            foreach (byte b in decryptionByte)
            {
                if (purge)
                {
                    temp.Add(b);
                }

                if (b == 0)
                {
                    purge = true;
                }
            }

            return Encoding.UTF8.GetString(temp.ToArray());
        }
    }
}
