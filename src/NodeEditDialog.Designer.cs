using System.ComponentModel;
using System.Windows.Forms;

partial class NodeEditDialog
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
		this.LblType = new System.Windows.Forms.Label();
		this.CmbType = new System.Windows.Forms.ComboBox();
		this.LblName = new System.Windows.Forms.Label();
		this.TxtName = new System.Windows.Forms.TextBox();
		this.LblValue = new System.Windows.Forms.Label();
		this.TxtValue = new System.Windows.Forms.TextBox();
		this.BtnOK = new System.Windows.Forms.Button();
		this.BtnCancel = new System.Windows.Forms.Button();
		this.SuspendLayout();
		// 
		// LblType
		// 
		this.LblType.AutoSize = true;
		this.LblType.Location = new System.Drawing.Point(12, 15);
		this.LblType.Name = "LblType";
		this.LblType.Text = "Type:";
		// 
		// CmbType
		// 
		this.CmbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.CmbType.Items.AddRange(new object[] {
			"Element",
			"Comment"});
		this.CmbType.Location = new System.Drawing.Point(70, 12);
		this.CmbType.Name = "CmbType";
		this.CmbType.Size = new System.Drawing.Size(300, 24);
		this.CmbType.TabIndex = 0;
		// 
		// LblName
		// 
		this.LblName.AutoSize = true;
		this.LblName.Location = new System.Drawing.Point(12, 47);
		this.LblName.Name = "LblName";
		this.LblName.Text = "Name:";
		// 
		// TxtName
		// 
		this.TxtName.Location = new System.Drawing.Point(70, 44);
		this.TxtName.Name = "TxtName";
		this.TxtName.Size = new System.Drawing.Size(300, 22);
		this.TxtName.TabIndex = 1;
		// 
		// LblValue
		// 
		this.LblValue.AutoSize = true;
		this.LblValue.Location = new System.Drawing.Point(12, 79);
		this.LblValue.Name = "LblValue";
		this.LblValue.Text = "Value:";
		// 
		// TxtValue
		// 
		this.TxtValue.Location = new System.Drawing.Point(70, 76);
		this.TxtValue.Name = "TxtValue";
		this.TxtValue.Size = new System.Drawing.Size(300, 22);
		this.TxtValue.TabIndex = 2;
		// 
		// BtnOK
		// 
		this.BtnOK.DialogResult = DialogResult.OK;
		this.BtnOK.Location = new System.Drawing.Point(214, 112);
		this.BtnOK.Name = "BtnOK";
		this.BtnOK.Size = new System.Drawing.Size(75, 28);
		this.BtnOK.TabIndex = 3;
		this.BtnOK.Text = "OK";
		// 
		// BtnCancel
		// 
		this.BtnCancel.DialogResult = DialogResult.Cancel;
		this.BtnCancel.Location = new System.Drawing.Point(295, 112);
		this.BtnCancel.Name = "BtnCancel";
		this.BtnCancel.Size = new System.Drawing.Size(75, 28);
		this.BtnCancel.TabIndex = 4;
		this.BtnCancel.Text = "Cancel";
		// 
		// NodeEditDialog
		// 
		this.AcceptButton = this.BtnOK;
		this.CancelButton = this.BtnCancel;
		this.ClientSize = new System.Drawing.Size(384, 152);
		this.Controls.Add(this.LblType);
		this.Controls.Add(this.CmbType);
		this.Controls.Add(this.LblName);
		this.Controls.Add(this.TxtName);
		this.Controls.Add(this.LblValue);
		this.Controls.Add(this.TxtValue);
		this.Controls.Add(this.BtnOK);
		this.Controls.Add(this.BtnCancel);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "NodeEditDialog";
		this.ShowInTaskbar = false;
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		this.Text = "New Child Node";
		this.ResumeLayout(false);
		this.PerformLayout();
	}
	#endregion

	private Label LblType;
	private ComboBox CmbType;
	private Label LblName;
	private TextBox TxtName;
	private Label LblValue;
	private TextBox TxtValue;
	private Button BtnOK;
	private Button BtnCancel;
}
