using System.ComponentModel;
using System.Windows.Forms;

partial class AboutDialog
{
	private IContainer components = null;

	protected override void Dispose(bool disposing)
	{
		if (disposing && (components != null))
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	#region Windows Form Designer generated code
	private void InitializeComponent()
	{
		this.LblName = new System.Windows.Forms.Label();
		this.LblVersion = new System.Windows.Forms.Label();
		this.BtnOK = new System.Windows.Forms.Button();
		this.SuspendLayout();
		// 
		// LblName
		// 
		this.LblName.AutoSize = true;
		this.LblName.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
		this.LblName.Location = new System.Drawing.Point(12, 15);
		this.LblName.Name = "LblName";
		this.LblName.Text = "Simple XML Editor";
		// 
		// LblVersion
		// 
		this.LblVersion.AutoSize = true;
		this.LblVersion.Location = new System.Drawing.Point(12, 50);
		this.LblVersion.Name = "LblVersion";
		// 
		// BtnOK
		// 
		this.BtnOK.DialogResult = DialogResult.OK;
		this.BtnOK.Location = new System.Drawing.Point(197, 80);
		this.BtnOK.Name = "BtnOK";
		this.BtnOK.Size = new System.Drawing.Size(75, 28);
		this.BtnOK.TabIndex = 0;
		this.BtnOK.Text = "OK";
		// 
		// AboutDialog
		// 
		this.AcceptButton = this.BtnOK;
		this.CancelButton = this.BtnOK;
		this.ClientSize = new System.Drawing.Size(284, 120);
		this.Controls.Add(this.LblName);
		this.Controls.Add(this.LblVersion);
		this.Controls.Add(this.BtnOK);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "AboutDialog";
		this.ShowInTaskbar = false;
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		this.Text = "About";
		this.ResumeLayout(false);
		this.PerformLayout();
	}
	#endregion

	private Label LblName;
	private Label LblVersion;
	private Button BtnOK;
}
