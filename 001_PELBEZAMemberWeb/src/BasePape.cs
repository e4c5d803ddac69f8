using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace PELBEZA.MemberWeb
{
	/// <summary>
	/// 会员密码的DES加密/解密 (密钥8位, 输出Base64)
	/// </summary>
	public class BasePape
	{
		private string _EncryptKey;
		private string _DecryptKey;
		private string _InputString;
		private string _OutString;

		public string EncryptKey
		{
			set{_EncryptKey=value;}
		}
		public string DecryptKey
		{
			set{_DecryptKey=value;}
		}
		public string InputString
		{
			set{_InputString=value;}
		}
		public string OutString
		{
			get{return _OutString;}
		}

		public void DesEncrypt()
		{
			byte[] input=Encoding.UTF8.GetBytes(_InputString);
			_OutString=Convert.ToBase64String(Transform(_EncryptKey,input,true));
		}

		public void DesDecrypt()
		{
			// InputString must be Base64 text produced by DesEncrypt with a matching key.
			byte[] input=Convert.FromBase64String(_InputString);
			_OutString=Encoding.UTF8.GetString(Transform(_DecryptKey,input,false));
		}

		private static byte[] Transform(string key,byte[] input,bool encrypt)
		{
			// The key needs at least 8 characters, or Substring throws. Only the first 8 count, as
			// ASCII, and they serve as both key and IV, so the decrypt key must begin with the
			// same 8 characters.
			byte[] k=Encoding.ASCII.GetBytes(key.Substring(0,8));
			using(DESCryptoServiceProvider des=new DESCryptoServiceProvider())
			using(ICryptoTransform t=encrypt?des.CreateEncryptor(k,k):des.CreateDecryptor(k,k))
				return t.TransformFinalBlock(input,0,input.Length);
		}
	}
}
