/*
 * Shows the license form and decrypts its machine code with the product key to check the product
 * and computer name in it, then tries three bad keys.
 */
using System;
using System.Text;
using System.Windows.Forms;
using Xunit;

public class LicenseFormTests
{
	[Fact]
	public void ShowsMachineCodeAndRefusesEmptyAndWrongKeys()
	{
		string productKey = Guid.Empty.ToString();
		LicenseForm form = new LicenseForm(null, productKey);
		try
		{
			form.Show();
			int length;
			byte[] code = KeyEncoding.Decode(Ui.Get<TextBox>(form, "TxtMachineCode").Text, out length);
			string machine = RijndaelCrypto.Decrypt(RijndaelCrypto.CreateCipher(productKey), code);
			Assert.StartsWith("EasyScript 1.0|", machine);
			Assert.Contains("|" + SystemInformation.ComputerName + "|", machine);

			StringBuilder messages = new StringBuilder();
			foreach (string key in new[] { " ", "not a key", Convert.ToBase64String(new byte[32]) })
			{
				Ui.Get<TextBox>(form, "TxtLicenseKey").Text = key;
				// Set up before the click that shows the message box; element 0 then holds its
				// text.
				string[] message = Ui.AnswerMessage(DialogResult.OK);
				Ui.Get<Button>(form, "btnLicense").PerformClick();
				messages.Append(message[0]).Append('|');
			}
			Assert.Equal("You must enter a valid license key|Invalid License key|Invalid License key|", messages.ToString());
			// DialogResult None means no refused key closed the form.
			Assert.Equal(DialogResult.None, form.DialogResult);
		}
		finally
		{
			Ui.Stop(form);
		}
	}
}
