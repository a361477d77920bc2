using System;

/// <summary>
/// describes an in-place edit of an attribute list cell that is being ended
/// </summary>
public class AttributeEndEditEventArgs : EventArgs
{
	private int m_ItemIndex;
	private int m_SubItem;
	private string m_OldText;
	private string m_NewText;
	private bool m_Cancel;

	public AttributeEndEditEventArgs(int itemIndex, int subItem, string oldText, string newText)
	{
		m_ItemIndex = itemIndex;
		m_SubItem = subItem;
		m_OldText = oldText;
		m_NewText = newText;
	}

	public int ItemIndex
	{
		get { return m_ItemIndex; }
	}
	public int SubItem
	{
		get { return m_SubItem; }
	}
	public string OldText
	{
		get { return m_OldText; }
	}
	public string NewText
	{
		get { return m_NewText; }
	}
	/// <summary>
	/// set by a handler to keep the new text out of the cell
	/// </summary>
	public bool Cancel
	{
		get { return m_Cancel; }
		set { m_Cancel = value; }
	}
}
