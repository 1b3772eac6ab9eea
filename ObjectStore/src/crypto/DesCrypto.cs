using System;
using System.IO;
using System.Security.Cryptography;

namespace ObjectStore.crypto
{
	/// <summary>
	/// use to encrypt string
	/// </summary>
	public class DesCrypto
	{
		public DesCrypto()
		{
		}
		/// <summary>
		/// Key used to crypt and decrypt DES
		/// </summary>
		private byte[] encryptKey = System.Text.UTF8Encoding.UTF8.GetBytes ("CHANGEME");

		//-------------------PUBLIC METHODS

        /// <summary>
        /// Set the Encrypt key from a string
        /// </summary>
		public void SetEncrypttKey(string strKey)
		{
			if(strKey == null || strKey == String.Empty) return;
		
			byte[] btTemp = System.Text.Encoding.Default.GetBytes(strKey);

			SetEncrypttKey(btTemp);
		}

		/// <summary>
		/// Set the Encrypt key 
		/// </summary>
		/// <param name="btAr"></param>
		public void SetEncrypttKey(byte[] btAr)
		{
			if(btAr == null || btAr.Length == 0) return;
			if(btAr.Length != 8)
			{
				using (SHA256 sha = SHA256.Create())
				{
					btAr = sha.ComputeHash(btAr);
				}
			}
			encryptKey = new byte[8];

			Array.Copy (btAr,encryptKey,encryptKey.Length );
		}


        /// <summary>
        /// Encrypt a string value
        /// </summary>
        /// <param name="originalString">string to encrypt</param>
        /// <returns></returns>
		public string Encrypt(string originalString)
		{
			if(originalString == null || originalString.Length==0)
			{
				return null;
			}
			using (DESCryptoServiceProvider process = new 
				DESCryptoServiceProvider())
			using (MemoryStream memStream=new MemoryStream())
			using (ICryptoTransform transform = process.CreateEncryptor(encryptKey, 
				encryptKey))
			using (CryptoStream cryptStream=new CryptoStream(
                memStream, 
				transform,
				CryptoStreamMode.Write))
			using (StreamWriter strmWriter=new 
				StreamWriter(cryptStream))
			{
				strmWriter.Write(originalString);
				strmWriter.Flush();

				cryptStream.FlushFinalBlock();

				strmWriter.Flush();

				return 
					Convert.ToBase64String(
					memStream.GetBuffer(),
					0,(int)memStream.Length);
			}


		}


        /// <summary>
        /// Decrypt a string value
        /// </summary>
        /// <param name="cryptedString">string to decrypt</param>
        /// <returns></returns>
		public string Decrypt(string cryptedString)
		{
			if(cryptedString == null || cryptedString.Length==0)
			{
				return null;
			}	

			using (DESCryptoServiceProvider process = new 
				DESCryptoServiceProvider())
			using (MemoryStream memStream=new MemoryStream
				(Convert.FromBase64String(cryptedString)))
			using (ICryptoTransform transform = process.CreateDecryptor(encryptKey, 
				encryptKey))
			using (CryptoStream cryptStream=new CryptoStream(
                memStream,
				transform,
				CryptoStreamMode.Read))
			using (StreamReader strmReader=new 
				StreamReader(cryptStream))
			{
				string data= strmReader.ReadToEnd();
				return data;
			}
		}
	}
}
