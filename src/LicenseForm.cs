/*
 * Licensing dialog: on load it shows a machine code computed from the product key and prefills any
 * existing license key. License Now validates the pasted key against this machine's network
 * adapters, stores it through MainForm.SetLicenseReg and closes with OK, while Cancel closes with
 * Cancel. Any failure is shown in a message box and the dialog stays open.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;

partial class LicenseForm : Form
{
    /// <summary>
    /// Becomes the first field of the machine code built by LicenseManager.
    /// </summary>
    const string ProductVersionText = "EasyScript 1.0";
    string licenseKey;
    string productKey;

    internal LicenseForm(string sLicKey, string sProdKey)
    {
        InitializeComponent();   // Initialize component for Designer's support
        licenseKey = sLicKey;
        productKey = sProdKey;
    }

    #region Properties

    internal string LicenseKey
    {
        get { return licenseKey; }
    }

    #endregion

    #region Events

    private void LicenseForm_Load(object sender, EventArgs e)
    {
        // Computed at load time, so it reflects the adapters present when the dialog opens.
        TxtMachineCode.Text = LicenseManager.ComputeMachineCode(ProductVersionText, productKey);
        TxtLicenseKey.Text = licenseKey;
    }

    private void btnTrial_Click(object sender, EventArgs e)
    {
        DialogResult = DialogResult.Cancel;
        Close();
    }

    private void btnLicense_Click(object sender, EventArgs e)
    {
        try
        {
            string szKey = TxtLicenseKey.Text.Trim();
            if(string.IsNullOrEmpty(szKey))
            {
                throw new Exception("You must enter a valid license key");
            }
            // Throws on an undecodable key or when no MAC in it matches this machine; the catch
            // below reports it.
            LicenseManager.ValidateLicense(szKey, productKey, true);
            if (false == MainForm.SetLicenseReg(null, szKey))
            {
                throw new Exception("Unable to write license key to Windows Registry");
            }
            DialogResult = DialogResult.OK;
            Close();
        }
        catch(Exception x)
        {
            MessageBox.Show(this, x.Message);
        }
    }

    private void LnkEmail_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
        string szUrl = string.Format("mailto:{0}?subject=XML Editor%20Machine%20ID&body={1}", LnkEmail.Tag.ToString(), TxtMachineCode.Text);
        Process.Start(szUrl);
    }

    #endregion // Events

    #region Windows

    private Button btnLicense;
    private Button btnTrial;
    private Label label1;
    private Label label2;
    private TextBox TxtMachineCode;
    private TextBox TxtLicenseKey;
    private LinkLabel LnkEmail;

    #endregion
}
