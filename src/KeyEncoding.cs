using System;

/// <summary>
/// the text form of the machine code and the license key, that a user mails and pastes back
/// </summary>
static class KeyEncoding
{
	internal static string Encode(byte[] data)
	{
		return Convert.ToBase64String(data);
	}

	/// <summary>
	/// returns the bytes of the encoded text and their count; throws a FormatException for text
	/// that is not of that form
	/// </summary>
	internal static byte[] Decode(string text, out int length)
	{
		byte[] data = Convert.FromBase64String(text);
		length = data.Length;
		return data;
	}
}
