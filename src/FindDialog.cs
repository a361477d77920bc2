using System;
using System.Windows.Forms;
using System.Xml;

/// <summary>
/// searches the tree for the next node whose label or text holds the search text
/// </summary>
partial class FindDialog : Form
{
	private TreeView m_Tree;

	internal FindDialog(TreeView tree)
	{
		InitializeComponent();
		m_Tree = tree;
	}

	private void BtnFindNext_Click(object sender, EventArgs e)
	{
		// With nothing selected the search starts at the first node.
		bool passedSelected = m_Tree.SelectedNode == null;
		TreeNode found = FindNext(m_Tree.Nodes, ref passedSelected);
		if (found == null)
		{
			MessageBox.Show(this, string.Format("\"{0}\" was not found.", TxtFind.Text), Text);
			return;
		}
		m_Tree.SelectedNode = found;
	}
	/// <summary>
	/// returns the first matching node after the selected one, going through the tree top to bottom
	/// </summary>
	private TreeNode FindNext(TreeNodeCollection nodes, ref bool passedSelected)
	{
		foreach (TreeNode node in nodes)
		{
			if (passedSelected && (Contains(node.Text) || Contains(MainForm.GetNodeText(node.Tag as XmlNode))))
			{
				return node;
			}
			if (node == m_Tree.SelectedNode)
			{
				passedSelected = true;
			}
			TreeNode found = FindNext(node.Nodes, ref passedSelected);
			if (found != null)
			{
				return found;
			}
		}
		return null;
	}
	private bool Contains(string text)
	{
		return text != null && text.IndexOf(TxtFind.Text, StringComparison.OrdinalIgnoreCase) >= 0;
	}
}
