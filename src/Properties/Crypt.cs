/*
 * Holds three unrelated helpers: a lazily created resource manager for the assembly's resources,
 * user32 imports, and RijndaelCrypto. LicenseManager uses RijndaelCrypto to turn a product key
 * into a cipher and to encrypt or decrypt ASCII text with it. Callers build the cipher with
 * CreateCipher and pass that same object to Encrypt or Decrypt, so both directions share one key
 * and IV.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Text;
using System.Security.Cryptography;

namespace XmlGui.Properties
{
	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
	[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
	internal class Resources
	{
		private static global::System.Resources.ResourceManager resourceMan;

		private static global::System.Globalization.CultureInfo resourceCulture;

		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		internal Resources()
		{
		}

		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static global::System.Resources.ResourceManager ResourceManager
		{
			get
			{
				// Created on first access and cached, so later reads return the same instance.
				if (object.ReferenceEquals(resourceMan, null))
				{
					global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("XmlGui.Properties.Resources", typeof(Resources).Assembly);
					resourceMan = temp;
				}
				return resourceMan;
			}
		}

		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static global::System.Globalization.CultureInfo Culture
		{
			get
			{
				return resourceCulture;
			}
			set
			{
				resourceCulture = value;
			}
		}
	}
}

public class NativeMethods
{
	/// <summary>
	/// Button values use the low four bits and icon values the next four, so one of each can be
	/// ORed together; aliases such as MB_ICONHAND and MB_ICONERROR share a value.
	/// </summary>
	public enum MessageBoxType
	{
		// Specifies the buttons that are displayed on the message box. 
		MB_OK = 0x00000000, // Display OK button only.
		MB_OKCANCEL = 0x00000001, // Display OK and Cancel buttons.
		MB_ABORTRETRYIGNORE = 0x00000002, // Display Abort, Retry, and Ignore buttons.
		MB_YESNOCANCEL = 0x00000003, // Display Yes, No, and Cancel buttons.
		MB_YESNO = 0x00000004, // Display Yes and No buttons.
		MB_RETRYCANCEL = 0x00000005, // Display Retry and Cancel buttons.
		MB_CANCELTRYCONTINUE = 0x00000006, // Windows 2000/XP: Display Cancel, Try Again, and Continue buttons.

		// Specifies the icons that are displayed on a message box.
		MB_ICONHAND = 0x00000010,
		MB_ICONERROR = 0x00000010,
		MB_ICONQUESTION = 0x00000020,
		MB_ICONEXCLAMATION = 0x00000030,
		MB_ICONWARNING=0x00000030,
		MB_ICONASTERISK=0x00000040,
		MB_ICONINFO = 0x00000040,
		MB_USERICON = 0x00000080
	}

	[System.Runtime.InteropServices.DllImport("User32.dll")]
	public static extern int MessageBeep(MessageBoxType eType);
	[System.Runtime.InteropServices.DllImport("User32.dll")]
	public static extern short GetKeyState(int vKey);

	/// <summary>
	/// SendMessage waits for the target window procedure and returns its result; PostMessage only
	/// queues the message and reports whether queuing succeeded.
	/// </summary>
	[System.Runtime.InteropServices.DllImportAttribute("user32.dll", EntryPoint = "SendMessage", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
	public static extern IntPtr SendMessage(System.Runtime.InteropServices.HandleRef hWnd, uint Msg, IntPtr wParam, IntPtr lParam);
	[System.Runtime.InteropServices.DllImportAttribute("user32.dll", EntryPoint = "PostMessage", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
	public static extern bool PostMessage(System.Runtime.InteropServices.HandleRef hWnd, uint Msg, IntPtr wParam, IntPtr lParam);
	[System.Runtime.InteropServices.DllImport("user32.dll")]
	public static extern bool IsWindow(IntPtr hWnd);
	[System.Runtime.InteropServices.DllImport("user32.dll")]
	public static extern IntPtr GetWindow(IntPtr hWnd, uint uCmd);
	[System.Runtime.InteropServices.DllImport("user32.dll", SetLastError = true)]
	public static extern IntPtr GetWindowDC(IntPtr hWnd);

	/// <summary>
	/// With GWL_WNDPROC this swaps a window procedure and returns the previous one, to which
	/// CallWindowProc can forward unhandled messages.
	/// </summary>
	[System.Runtime.InteropServices.DllImportAttribute("user32", EntryPoint = "SetWindowLong", CharSet = System.Runtime.InteropServices.CharSet.Auto, SetLastError = true)]
	public static extern IntPtr SetWindowLong(IntPtr hWnd, int nIndex, IntPtr newProc);
	[System.Runtime.InteropServices.DllImportAttribute("user32", EntryPoint = "CallWindowProc", CharSet = System.Runtime.InteropServices.CharSet.Auto, SetLastError = true)]
	public static extern int CallWindowProc(IntPtr lpPrevWndFunc, IntPtr hWnd, int Msg, int wParam, int lParam);
}

public class RijndaelCrypto
{
	public static Rijndael CreateCipher(string sProdKey) 
	{
		 string hexkey,hexIv;
		 StringBuilder str = new StringBuilder(32);
		 // Dashes are dropped and the rest is lowercased and joined, so "AB-CD" becomes "abcd";
		 // even-position characters then form the key text and odd-position ones the IV text,
		 // giving "ac" and "bd".
		 string[] parts = sProdKey.Split("-".ToCharArray(), 
			StringSplitOptions.RemoveEmptyEntries);
		 int indx;
		 for (indx = 0; indx < parts.Length; indx++)
		 {
			str.Append(parts[indx].ToLower());
		 }

		 char[] rr = str.ToString().ToCharArray();
		 str = new StringBuilder(16);
		 for (short byt = 0; byt < rr.Length; byt += 2)
		 {
			 str.Append(rr[byt]);
		 }
		 hexkey = str.ToString();
		 str.Length = 0;
		 for (short byt = 1; byt < rr.Length; byt += 2)
		 {
			 str.Append(rr[byt]);
		 }
		 hexIv = str.ToString();
		 Rijndael rijndaelAlg = Rijndael.Create();
		 rijndaelAlg.BlockSize = 128;
		 // Key and IV are the ASCII bytes of those characters, so the joined text needs exactly 32
		 // characters to give a 16-byte key and the 16-byte IV that a 128-bit block requires;
		 // other lengths make a setter throw.
		 rijndaelAlg.Key = System.Text.Encoding.ASCII.GetBytes(hexkey);

		 byte[] temp = System.Text.Encoding.ASCII.GetBytes(hexIv);

		 rijndaelAlg.IV = temp;

		 return rijndaelAlg;
	 }

	public static byte [] Encrypt(Rijndael rijndaelAlg, string sData)
	{
		System.Text.ASCIIEncoding temp = new System.Text.ASCIIEncoding();
		// Default CBC mode with PKCS7 padding rounds output up to a multiple of 16, so 20 input
		// bytes give 32; FlushFinalBlock writes that padded last block before ToArray reads the
		// stream.
		MemoryStream msEncrypt = new MemoryStream(sData.Length + 16);
		ICryptoTransform encryptor = rijndaelAlg.CreateEncryptor(
		       rijndaelAlg.Key, rijndaelAlg.IV);
		CryptoStream csEncrypt = new CryptoStream(
		    	msEncrypt, encryptor, CryptoStreamMode.Write);

		byte [] vdata = null;
		try
		{
			// Characters outside ASCII become '?' before encryption.
			vdata = temp.GetBytes(sData);
			csEncrypt.Write(vdata, 0, vdata.Length);  
			csEncrypt.FlushFinalBlock();
		    vdata =  msEncrypt.ToArray();
		}
		finally
		{
			csEncrypt.Close();
			msEncrypt.Close();
		}
		return vdata;
	}

	public static string Decrypt(Rijndael rijndaelAlg, byte []vData)
	{
		System.Text.ASCIIEncoding temp = new System.Text.ASCIIEncoding();
		MemoryStream msDecrypt = new MemoryStream(vData);
		ICryptoTransform decryptor = rijndaelAlg.CreateDecryptor(rijndaelAlg.Key, rijndaelAlg.IV);
		CryptoStream csDecrypt = new CryptoStream(msDecrypt, decryptor, CryptoStreamMode.Read);

		string sDecrypted = null;
		try
		{
			// Plaintext is never longer than the ciphertext, so this buffer suffices, and only the
			// i bytes read are decoded; a wrong key or damaged data usually throws during the
			// read.
			byte[] tvdata = new byte[vData.Length];
			int i = csDecrypt.Read(tvdata, 0, tvdata.Length);
			sDecrypted = temp.GetString(tvdata, 0, i);
		}
		finally
		{
			csDecrypt.Close();
			msDecrypt.Close();
		}
		return sDecrypted;
	}

}
