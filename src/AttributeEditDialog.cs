using System.Windows.Forms;

/// <summary>
/// asks for the name and value of a new attribute
/// </summary>
partial class AttributeEditDialog : Form
{
	internal AttributeEditDialog()
	{
		InitializeComponent();
	}

	#region Properties
	internal string AttributeName
	{
		get { return TxtName.Text; }
	}
	internal string AttributeValue
	{
		get { return TxtValue.Text; }
	}
	#endregion
}
