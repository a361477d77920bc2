using System.ComponentModel;
using System.Windows.Forms;

partial class FindDialog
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
		this.LblFind = new System.Windows.Forms.Label();
		this.TxtFind = new System.Windows.Forms.TextBox();
		this.BtnFindNext = new System.Windows.Forms.Button();
		this.BtnClose = new System.Windows.Forms.Button();
		this.SuspendLayout();
		// 
		// LblFind
		// 
		this.LblFind.AutoSize = true;
		this.LblFind.Location = new System.Drawing.Point(12, 15);
		this.LblFind.Name = "LblFind";
		this.LblFind.Text = "Find what:";
		// 
		// TxtFind
		// 
		this.TxtFind.Location = new System.Drawing.Point(90, 12);
		this.TxtFind.Name = "TxtFind";
		this.TxtFind.Size = new System.Drawing.Size(280, 22);
		this.TxtFind.TabIndex = 0;
		// 
		// BtnFindNext
		// 
		this.BtnFindNext.Location = new System.Drawing.Point(214, 48);
		this.BtnFindNext.Name = "BtnFindNext";
		this.BtnFindNext.Size = new System.Drawing.Size(75, 28);
		this.BtnFindNext.TabIndex = 1;
		this.BtnFindNext.Text = "Find Next";
		this.BtnFindNext.Click += new System.EventHandler(this.BtnFindNext_Click);
		// 
		// BtnClose
		// 
		this.BtnClose.DialogResult = DialogResult.Cancel;
		this.BtnClose.Location = new System.Drawing.Point(295, 48);
		this.BtnClose.Name = "BtnClose";
		this.BtnClose.Size = new System.Drawing.Size(75, 28);
		this.BtnClose.TabIndex = 2;
		this.BtnClose.Text = "Close";
		// 
		// FindDialog
		// 
		this.AcceptButton = this.BtnFindNext;
		this.CancelButton = this.BtnClose;
		this.ClientSize = new System.Drawing.Size(384, 88);
		this.Controls.Add(this.LblFind);
		this.Controls.Add(this.TxtFind);
		this.Controls.Add(this.BtnFindNext);
		this.Controls.Add(this.BtnClose);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "FindDialog";
		this.ShowInTaskbar = false;
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		this.Text = "Find";
		this.ResumeLayout(false);
		this.PerformLayout();
	}
	#endregion

	private Label LblFind;
	private TextBox TxtFind;
	private Button BtnFindNext;
	private Button BtnClose;
}
