using System.ComponentModel;
using System.Windows.Forms;

partial class AttributeEditDialog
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
		this.TxtName = new System.Windows.Forms.TextBox();
		this.LblValue = new System.Windows.Forms.Label();
		this.TxtValue = new System.Windows.Forms.TextBox();
		this.BtnOK = new System.Windows.Forms.Button();
		this.BtnCancel = new System.Windows.Forms.Button();
		this.SuspendLayout();
		// 
		// LblName
		// 
		this.LblName.AutoSize = true;
		this.LblName.Location = new System.Drawing.Point(12, 15);
		this.LblName.Name = "LblName";
		this.LblName.Text = "Name:";
		// 
		// TxtName
		// 
		this.TxtName.Location = new System.Drawing.Point(70, 12);
		this.TxtName.Name = "TxtName";
		this.TxtName.Size = new System.Drawing.Size(300, 22);
		this.TxtName.TabIndex = 0;
		// 
		// LblValue
		// 
		this.LblValue.AutoSize = true;
		this.LblValue.Location = new System.Drawing.Point(12, 47);
		this.LblValue.Name = "LblValue";
		this.LblValue.Text = "Value:";
		// 
		// TxtValue
		// 
		this.TxtValue.Location = new System.Drawing.Point(70, 44);
		this.TxtValue.Name = "TxtValue";
		this.TxtValue.Size = new System.Drawing.Size(300, 22);
		this.TxtValue.TabIndex = 1;
		// 
		// BtnOK
		// 
		this.BtnOK.DialogResult = DialogResult.OK;
		this.BtnOK.Location = new System.Drawing.Point(214, 80);
		this.BtnOK.Name = "BtnOK";
		this.BtnOK.Size = new System.Drawing.Size(75, 28);
		this.BtnOK.TabIndex = 2;
		this.BtnOK.Text = "OK";
		// 
		// BtnCancel
		// 
		this.BtnCancel.DialogResult = DialogResult.Cancel;
		this.BtnCancel.Location = new System.Drawing.Point(295, 80);
		this.BtnCancel.Name = "BtnCancel";
		this.BtnCancel.Size = new System.Drawing.Size(75, 28);
		this.BtnCancel.TabIndex = 3;
		this.BtnCancel.Text = "Cancel";
		// 
		// AttributeEditDialog
		// 
		this.AcceptButton = this.BtnOK;
		this.CancelButton = this.BtnCancel;
		this.ClientSize = new System.Drawing.Size(384, 120);
		this.Controls.Add(this.LblName);
		this.Controls.Add(this.TxtName);
		this.Controls.Add(this.LblValue);
		this.Controls.Add(this.TxtValue);
		this.Controls.Add(this.BtnOK);
		this.Controls.Add(this.BtnCancel);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "AttributeEditDialog";
		this.ShowInTaskbar = false;
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		this.Text = "Add Attribute";
		this.ResumeLayout(false);
		this.PerformLayout();
	}
	#endregion

	private Label LblName;
	private TextBox TxtName;
	private Label LblValue;
	private TextBox TxtValue;
	private Button BtnOK;
	private Button BtnCancel;
}
