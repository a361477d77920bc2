using System;
using System.ComponentModel;
using System.Windows.Forms;

using XmlGui.Properties;
using System.Drawing;

partial class LicenseForm
{
    private IContainer components = null;
/// <summary> 
/// Clean up any resources being used.
/// </summary> 
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Windows Form Designer generated code


/// <summary> 
/// Required method for Designer support - do not modify 
/// the contents of this method with the code editor.
/// </summary> 
    private void InitializeComponent()
    {
        this.btnLicense = new System.Windows.Forms.Button();
        this.btnTrial = new System.Windows.Forms.Button();
        this.label1 = new System.Windows.Forms.Label();
        this.label2 = new System.Windows.Forms.Label();
        this.TxtMachineCode = new System.Windows.Forms.TextBox();
        this.TxtLicenseKey = new System.Windows.Forms.TextBox();
        this.LnkEmail = new System.Windows.Forms.LinkLabel();
        this.SuspendLayout();
        // 
        // btnLicense
        // 
        this.btnLicense.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
        this.btnLicense.Location = new System.Drawing.Point(359, 303);
        this.btnLicense.Name = "btnLicense";
        this.btnLicense.Size = new System.Drawing.Size(121, 47);
        this.btnLicense.TabIndex = 5;
        this.btnLicense.Text = "License Now";
        this.btnLicense.UseVisualStyleBackColor = true;
        this.btnLicense.Click += new System.EventHandler(this.btnLicense_Click);
        // 
        // btnTrial
        // 
        this.btnTrial.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
        this.btnTrial.DialogResult = DialogResult.Cancel;
        this.btnTrial.Location = new System.Drawing.Point(496, 303);
        this.btnTrial.Name = "btnTrial";
        this.btnTrial.Size = new System.Drawing.Size(107, 47);
        this.btnTrial.TabIndex = 6;
        this.btnTrial.Text = "Cancel";
        this.btnTrial.UseVisualStyleBackColor = true;
        this.btnTrial.Click += new System.EventHandler(this.btnTrial_Click);
        // 
        // l1
        // 
        this.label1.AutoSize = true;
        this.label1.Location = new System.Drawing.Point(12, 18);
        this.label1.Name = "l1";
        this.label1.Size = new System.Drawing.Size(267, 17);
        this.label1.TabIndex = 0;
        this.label1.Text = "Email us the Machine Code shown below:";
        // 
        // l2
        // 
        this.label2.AutoSize = true;
        this.label2.Location = new System.Drawing.Point(9, 160);
        this.label2.Name = "l2";
        this.label2.Size = new System.Drawing.Size(477, 17);
        this.label2.TabIndex = 3;
        this.label2.Text = "Paste your License Key in the box below and click the License Now button:";
        // 
        // TxtMachineCode
        // 
        this.TxtMachineCode.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
        this.TxtMachineCode.BackColor = System.Drawing.SystemColors.Window;
        this.TxtMachineCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, ((System.Drawing.FontStyle)((FontStyle.Regular))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.TxtMachineCode.Location = new System.Drawing.Point(12, 38);
        this.TxtMachineCode.Multiline = true;
        this.TxtMachineCode.Name = "TxtMachineCode";
        this.TxtMachineCode.ReadOnly = true;
        this.TxtMachineCode.Size = new System.Drawing.Size(591, 108);
        this.TxtMachineCode.TabIndex = 2;
        this.TxtMachineCode.TabStop = false;
        // 
        // TxtLicenseKey
        // 
        this.TxtLicenseKey.Anchor = ((AnchorStyles)((AnchorStyles.Left | AnchorStyles.Right)));
        this.TxtLicenseKey.BackColor = System.Drawing.SystemColors.Window;
        this.TxtLicenseKey.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, ((System.Drawing.FontStyle)((FontStyle.Regular))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.TxtLicenseKey.Location = new System.Drawing.Point(12, 180);
        this.TxtLicenseKey.Multiline = true;
        this.TxtLicenseKey.Name = "TxtLicenseKey";
        this.TxtLicenseKey.Size = new System.Drawing.Size(591, 108);
        this.TxtLicenseKey.TabIndex = 4;
        this.TxtLicenseKey.TabStop = false;
        // 
        // LnkEmail
        // 
        this.LnkEmail.AutoSize = true;
        this.LnkEmail.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, ((System.Drawing.FontStyle)((FontStyle.Regular))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.LnkEmail.Location = new System.Drawing.Point(480, 16);
        this.LnkEmail.Name = "LnkEmail";
        this.LnkEmail.Size = new System.Drawing.Size(123, 18);
        this.LnkEmail.TabIndex = 1;
        this.LnkEmail.TabStop = true;
        this.LnkEmail.Tag = "license@vendor.example";
        this.LnkEmail.Text = "Email Machine ID";
        this.LnkEmail.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LnkEmail_LinkClicked);
        // 
        // LicenseForm
        // 
        this.AcceptButton = this.btnLicense;
        this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.CancelButton = this.btnTrial;
        this.ClientSize = new System.Drawing.Size(615, 359);
        this.Controls.Add(this.LnkEmail);
        this.Controls.Add(this.TxtLicenseKey);
        this.Controls.Add(this.label2);
        this.Controls.Add(this.label1);
        this.Controls.Add(this.btnTrial);
        this.Controls.Add(this.btnLicense);
        this.Controls.Add(this.TxtMachineCode);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "LicenseDlg";
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = "License Window";
        this.Load += new System.EventHandler(this.LicenseForm_Load);
        this.ResumeLayout(false);
        this.PerformLayout();
    }
    #endregion
}
