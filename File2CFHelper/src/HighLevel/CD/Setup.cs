/*
 * Holds a named setup whose variables are kept by name, and an access level with a name, a level
 * number and a password. AccessLevel also turns text into Base64 DES ciphertext and back, using
 * fixed Key and IV fields that every instance shares in value, so text encrypted by one
 * AccessLevel decrypts with any other.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Text;

namespace File2CFHelper.HighLevel.CD
{
    public class Setup
    {
        #region Variables
        string name = "";
        /// <summary>
        /// The dictionary starts empty. The Variables setter replaces it as a whole, so a caller
        /// holding the old dictionary sees no later changes.
        /// </summary>
        private Dictionary<string,SetupVariable> variables;
        #endregion

        #region Constructors

        public Setup(string name)
        {
            this.name = name;
            variables = new Dictionary<string, SetupVariable>();
        }

        #endregion

        #region Properties

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public Dictionary<string, SetupVariable> Variables
        {
            get { return variables; }
            set { variables = value; }
        }


        #endregion
    }

    public class AccessLevel
    {
        #region Variables

        private int level;
        private string name = "";
        private string password = "";
        byte[] Key = { 0x01, 0x02, 0x03, 0x04, 0x05, 0x06, 0x07, 0x08 };
        byte[] IV = { 0x01, 0x02, 0x03, 0x04, 0x05, 0x06, 0x07, 0x08, 0x09, 0x0A, 0x0B, 0x0C, 0x0D, 0x0E, 0x0F, 0x10 };

        #endregion

        public AccessLevel(string name)
        {
            this.name = name;
        }

        #region Properties
        public string Name
        {
            get { return name; }
            set { name = value; }
        }
        public int Level
        {
            get { return level; }
            set { level = value; }
        }
        public string Password
        {
            get { return password; }
            set { password = value; }
        }
        #endregion

        /// <summary>
        /// The text is taken as ASCII, one byte per character, so text.Length equals the byte
        /// count, and characters outside ASCII become '?'. A null text throws. The output is Base64
        /// of whole 8-byte DES blocks; for example, 5 characters give 8 bytes, which is 12 Base64
        /// characters.
        /// </summary>
        public string DESEncrypt(string text)
        {
            using (System.Security.Cryptography.DES des = new System.Security.Cryptography.DESCryptoServiceProvider())
            using (System.Security.Cryptography.ICryptoTransform e = des.CreateEncryptor(Key, IV))
            using (MemoryStream mStream = new MemoryStream())
            using (System.Security.Cryptography.CryptoStream cStream = new System.Security.Cryptography.CryptoStream(mStream,
                e, System.Security.Cryptography.CryptoStreamMode.Write))
            {
                cStream.Write(System.Text.Encoding.ASCII.GetBytes(text), 0, text.Length);
                cStream.FlushFinalBlock();
                cStream.Close();

                return Convert.ToBase64String(mStream.ToArray());
            }
        }

        /// <summary>
        /// The input must be Base64 produced with the same Key and IV; other input throws. The
        /// buffer is as long as the ciphertext, so a 5-character text reads back 5 bytes followed
        /// by 3 zero bytes. The final TrimEnd removes those zeros, and it also strips any '\0' the
        /// original text ended with.
        /// </summary>
        public string DESDecrypt(string text)
        {
            byte[] temp = Convert.FromBase64String(text);
            using (System.Security.Cryptography.DES des = new System.Security.Cryptography.DESCryptoServiceProvider())
            using (System.Security.Cryptography.ICryptoTransform d = des.CreateDecryptor(Key, IV))
            using (MemoryStream mStream = new MemoryStream(temp))
            using (System.Security.Cryptography.CryptoStream cStream = new System.Security.Cryptography.CryptoStream(mStream,
                d, System.Security.Cryptography.CryptoStreamMode.Read))
            {
                Byte[] outBytes = new byte[temp.Length];
                cStream.Read(outBytes, 0, temp.Length);
                cStream.Close();

                string textreturn = System.Text.Encoding.ASCII.GetString(outBytes);

                return textreturn.TrimEnd(new char[] { '\0' });
            }
        }
    }
}
