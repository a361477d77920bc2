using System.Windows.Forms;
using System.Xml;

/// <summary>
/// asks for the kind, name and value of a new child node
/// </summary>
partial class NodeEditDialog : Form
{
	// The kinds offered, in the order of the type list.
	private static readonly XmlNodeType[] NodeTypes = { XmlNodeType.Element, XmlNodeType.Comment };

	internal NodeEditDialog()
	{
		InitializeComponent();
		CmbType.SelectedIndex = 0;
	}

	#region Properties
	internal XmlNodeType NodeType
	{
		get { return NodeTypes[CmbType.SelectedIndex]; }
	}
	internal string NodeName
	{
		get { return TxtName.Text; }
	}
	internal string NodeValue
	{
		get { return TxtValue.Text; }
	}
	#endregion
}
