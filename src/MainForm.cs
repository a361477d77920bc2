/*
 * Implements the main window of an XML editor that shows one document in one of two views: a tree
 * of TreeNodes, each tagged with its XmlNode, beside a value box and an attribute list, or a text
 * editor holding the raw XML. IsEditorView decides whether New, Open, Save and Find work on
 * DocText or on m_XmlDoc and the tree. ToggleView converts between the views by parsing the text
 * into a new tree, or by writing the tree out with WriteNode. Edits set DocChanged, which marks
 * the caption, and CheckSaveChanges consults it before a document is replaced or the form closes.
 * On load, a trial and license check runs before the first document opens.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.Xml;

internal partial class MainForm : Form
{
	#region Fields
	/// <summary>
	/// Shared by the open and save dialogs; the first entry matches three extensions at once, and
	/// the second matches any file.
	/// </summary>
	private const string FileFilter = "XML Files (*.xml;*.config;*.resx)|*.xml;*.config;*.resx|All Files (*.*)|*.*";
	private const string NewDocCaption = "<new document>";
	/// <summary>
	/// Registry path under LocalMachine used by GetLicenseReg and SetLicenseReg; the license key is
	/// read from its default value and the trial day number from its "ID" value.
	/// </summary>
	internal const string StrRegKey = "SOFTWARE\\SymeLia\\XmlGui";
	internal const int LIC_KEY = 43414;
	/// <summary>
	/// Set by the constructor to the form being built, so other code can reach it without holding a
	/// reference.
	/// </summary>
	internal static MainForm TheAppWnd;

	/// <summary>
	/// Written once per nesting level by WriteNode and WriteElement, so a node at level 3 is
	/// indented by six spaces.
	/// </summary>
	private string m_Indent = "  ";
	/// <summary>
	/// The designer's window title, kept so that UpdateCaption can append a file name to it again
	/// and again.
	/// </summary>
	private string m_BaseCaption;
	/// <summary>
	/// Empty for a document not yet saved; set by LoadFile and SaveFile and cleared by
	/// ClearDocument, and Save uses it to decide whether to show the Save As dialog.
	/// </summary>
	private string m_FileName;
	private string m_OpenFile;              //file to open when the form loads
	private XmlDocument m_XmlDoc;
	private TreeNode m_SelectedNode;        //node whose value is shown in the value box
	private TreeNode m_ContextNode;         //node that was right-clicked
	private TreeNode m_ClipboardNode;       //node that was cut or copied
	/// <summary>
	/// Backing field of DocChanged; ToggleView writes it directly so the flag survives
	/// ClearDocument without a caption update.
	/// </summary>
	private bool m_DocChanged;
	/// <summary>
	/// Cleared while code itself sets text in the value box or the editor, so only user typing
	/// marks the document changed.
	/// </summary>
	private bool m_handleTextChange = true;
	/// <summary>
	/// Reset before each full tree build; AddChildNodes then auto-expands only the first element
	/// parent it meets.
	/// </summary>
	private bool m_ElementExpanded;
	/// <summary>
	/// Kind of the last node written during serialisation; after a Text node, no newline or indent
	/// is written before the next node, so mixed content stays on one line.
	/// </summary>
	private XmlNodeType m_LastNodeType;
	/// <summary>
	/// Used by SaveFile for the bytes written and by NewFile and ToggleView for the declared
	/// encoding; Encoding.Unicode is UTF-16 little-endian.
	/// </summary>
	private Encoding m_Encoding = Encoding.UTF8;
	private Guid m_CompanyGuid = new Guid("00000000-0000-0000-0000-000000000000");
	/// <summary>
	/// Backing field of Licensed; HandleTrial sets it once a license key passes validation.
	/// </summary>
	private bool m_AllowTrial;
	#endregion

	/// <summary>
	/// InitializeComponent must run first, because every later line touches controls it creates;
	/// the file to open is only stored here and is opened in MainFrm_Load.
	/// </summary>
	internal MainForm(string openFile)
	{
		TheAppWnd = this;
		m_OpenFile = openFile;
		InitializeComponent();
		// Read after InitializeComponent, because that is where the form's Text is set.
		m_BaseCaption = this.Text;
		LstAttribs.DoubleClickActivation = false;
		LstAttribs.AddEditableCell(-1, 0);
		LstAttribs.AddEditableCell(-1, 1);
		// Change handling is off while the syntax definition loads, so any text event it raises
		// does not set DocChanged.
		m_handleTextChange = false;
		XmlSyntaxDoc.SetSyntaxFromEmbeddedResource(Assembly.GetExecutingAssembly(), "XmlGui.Resources.xml.syn");
		m_handleTextChange = true;
	}

	#region Form event handlers
	private void MainFrm_Load(object sender, EventArgs e)
	{
		// The license check runs before any document is shown; then a file named at startup is
		// opened, otherwise NewFile builds an empty document in the view that is active, which at
		// startup is the tree.
		HandleTrial();
		if (m_OpenFile != null)
		{
			LoadFile(m_OpenFile);
			return;
		}
		NewFile();
	}
	/// <summary>
	/// Closing is cancelled when the user cancels the save prompt or the save fails, so unsaved
	/// changes are not lost.
	/// </summary>
	private void MainFrm_FormClosing(object sender, FormClosingEventArgs e)
	{
		if (!CheckSaveChanges())
		{
			e.Cancel = true;
		}
	}
	#endregion

	#region File handling
	private void MnuFileOpen_Click(object sender, EventArgs e)
	{
		OpenFile();
	}
	/// <summary>
	/// The save prompt comes first; if it is cancelled, no dialog opens and the current document
	/// stays.
	/// </summary>
	private void OpenFile()
	{
		if (!CheckSaveChanges())
		{
			return;
		}
		OpenFileDialog dlg = new OpenFileDialog();
		// An unsaved document starts the dialog in the application folder, a saved one in the
		// folder of its own file.
		if (string.IsNullOrEmpty(m_FileName))
		{
			dlg.InitialDirectory = Application.StartupPath;
		}
		else
		{
			dlg.InitialDirectory = Path.GetDirectoryName(m_FileName);
		}
		dlg.Filter = FileFilter;
		dlg.CheckFileExists = true;
		dlg.Multiselect = false;
		if (dlg.ShowDialog(this) == DialogResult.OK)
		{
			ClearDocument();
			LoadFile(dlg.FileName);
		}
	}
	private void MnuNew_Click(object sender, EventArgs e)
	{
		NewFile();
	}
	/// <summary>
	/// Builds a minimal document: raw text in the editor view, or an XmlDocument with a declaration
	/// and an empty root element plus the matching tree in the tree view.
	/// </summary>
	private void NewFile()
	{
		try
		{
			if (!CheckSaveChanges())
			{
				return;
			}
			ClearDocument();
			if (IsEditorView())
			{
				// For example, with UTF-16 selected the text declares encoding="utf-16".
				int encodingBits = m_Encoding == Encoding.UTF8 ? 8 : 16;
				DocText = string.Format("<?xml version=\"1.0\" encoding=\"utf-{0}\"?>\r\n<root>\r\n</root>", encodingBits);
			}
			else
			{
				m_XmlDoc = new XmlDocument();
				TreeNode root = TvDom.Nodes.Add(NewDocCaption);
				root.Tag = m_XmlDoc;
				root.ContextMenuStrip = TvMenuStrip;
				// A declaration created through CreateNode gets version 1.0 and no encoding or
				// standalone value.
				XmlNode node = m_XmlDoc.CreateNode(XmlNodeType.XmlDeclaration, "xml", m_XmlDoc.NamespaceURI);
				m_XmlDoc.AppendChild(node);
				// The declaration's tree node gets no context menu, so it cannot be cut, deleted
				// or commented out.
				TreeNode treeNode = root.Nodes.Add(node.Name);
				treeNode.Tag = node;
				treeNode.ForeColor = Color.Blue;
				node = m_XmlDoc.CreateNode(XmlNodeType.Element, "root", m_XmlDoc.NamespaceURI);
				AddChildNodes(root, node);
				m_XmlDoc.AppendChild(node);
				treeNode = root.Nodes.Add(node.Name);
				treeNode.Tag = node;
				treeNode.ContextMenuStrip = TvMenuStrip;
				root.Expand();
			}
		}
		catch (Exception ex)
		{
			MessageBox.Show(this, ex.Message, null);
		}
	}
	/// <summary>
	/// asks to save a changed document; returns false if the user cancels or the save fails
	/// </summary>
	private bool CheckSaveChanges()
	{
		// An unchanged document is never prompted for and always counts as handled.
		if (DocChanged)
		{
			DialogResult result = MessageBox.Show(this, "The current file has changed - do you want to save changes?", "Save Changes Warning", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Exclamation);
			// Answering No falls through to true, so the changes are dropped.
			if (result == DialogResult.Yes)
			{
				// A failed save is shown and keeps the document open, so closing or replacing it
				// does not lose the changes.
				try
				{
					if (!string.IsNullOrEmpty(m_FileName))
					{
						// A save that returns normally falls through to true; one that throws is
						// caught below.
						SaveFile(m_FileName);
					}
					else
					{
						// False when the user cancels the Save As dialog, which aborts the close
						// or the replacement.
						return ShowSaveAsDialog();
					}
				}
				catch (Exception ex)
				{
					MessageBox.Show(this, ex.Message, null);
					return false;
				}
			}
			else if (result == DialogResult.Cancel)
			{
				return false;
			}
		}
		return true;
	}
	/// <summary>
	/// Resets both views and all per-document state; the clipboard node is kept, and paste imports
	/// it into whatever document is open later.
	/// </summary>
	private void ClearDocument()
	{
		TvDom.Nodes.Clear();
		LstAttribs.Items.Clear();
		TxtValue.Text = null;
		m_XmlDoc = null;
		DocText = "";
		// The syntax document's own modified flag is reset along with DocChanged.
		XmlEditor.Document.Modified = false;
		m_FileName = "";
		m_DocChanged = false;
		m_SelectedNode = null;
		m_ContextNode = null;
	}
	/// <summary>
	/// The setter updates the caption only when the value actually flips, so repeated edits do not
	/// retitle the window each time.
	/// </summary>
	private bool DocChanged
	{
		get
		{
			return m_DocChanged;
		}
		set
		{
			bool oldValue = m_DocChanged;
			m_DocChanged = value;
			if (oldValue != m_DocChanged)
			{
				UpdateCaption();
			}
		}
	}
	/// <summary>
	/// With base caption "Editor" and a changed "a.xml" open, the title becomes "Editor - *a.xml";
	/// a new document shows nothing after the dash.
	/// </summary>
	private void UpdateCaption()
	{
		string fileName = Path.GetFileName(m_FileName);
		if (DocChanged)
		{
			fileName = "*" + fileName;
		}
		this.Text = string.Format("{0} - {1}", m_BaseCaption, fileName);
	}
	/// <summary>
	/// Loads through the active view; on a parse error in the tree view, it switches to the editor
	/// and loads the raw text there instead.
	/// </summary>
	private void LoadFile(string fileName)
	{
		try
		{
			if (IsEditorView())
			{
				// The reader detects UTF-8 and UTF-16 byte order marks, so either encoding loads
				// correctly.
				using (StreamReader reader = new StreamReader(fileName, true))
				{
					DocText = reader.ReadToEnd();
				}
			}
			else
			{
				// The full path is needed because GetFileCaption splits the path at its last
				// separator.
				fileName = Path.GetFullPath(fileName);
				m_XmlDoc = new XmlDocument();
				// With no resolver, external DTDs and entities are not fetched while the document
				// loads.
				m_XmlDoc.XmlResolver = null;
				try
				{
					m_XmlDoc.Load(fileName);
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.Message);
					// ToggleView(true) switches to the editor with empty text; the recursive call
					// then runs in editor view, reads the text as it is and sets m_FileName, so
					// the recursion ends there.
					ToggleView(true);
					LoadFile(fileName);
					return;
				}
				TreeNode root = TvDom.Nodes.Add(GetFileCaption(fileName));
				root.Tag = m_XmlDoc;
				root.ContextMenuStrip = TvMenuStrip;
				if (m_XmlDoc.HasChildNodes)
				{
					// Lets the first element with children open automatically while deeper ones
					// stay collapsed.
					m_ElementExpanded = false;
					AddChildNodes(root, m_XmlDoc);
				}
			}
			m_FileName = fileName;
			UpdateCaption();
		}
		catch (Exception ex)
		{
			MessageBox.Show(this, ex.Message, null);
		}
	}
	#endregion

	#region Tree view handling
	/// <summary>
	/// Mirrors an XmlNode subtree into TreeNodes recursively, tagging each with its XmlNode so
	/// handlers can map a tree node back to the document.
	/// </summary>
	private void AddChildNodes(TreeNode parentTreeNode, XmlNode parentNode)
	{
		foreach (XmlNode node in parentNode.ChildNodes)
		{
			// Text nodes get no tree node; their text appears in the value box through
			// GetNodeText.
			if (node.NodeType == XmlNodeType.Text)
			{
				continue;
			}
			TreeNode treeNode = parentTreeNode.Nodes.Add(node.Name);
			treeNode.Tag = node;
			if (node.NodeType == XmlNodeType.Comment)
			{
				treeNode.ForeColor = Color.Green;
			}
			else if (node.NodeType == XmlNodeType.CDATA)
			{
				treeNode.ForeColor = Color.Green;
			}
			else if (node.NodeType != XmlNodeType.Element)
			{
				treeNode.ForeColor = Color.Blue;
			}
			// The declaration gets no context menu; all other nodes share TvMenuStrip.
			if (node.NodeType != XmlNodeType.XmlDeclaration)
			{
				treeNode.ContextMenuStrip = TvMenuStrip;
			}
			// Expansion happens inside the loop, so a parent whose children are all text nodes is
			// never expanded.
			if (parentNode.NodeType == XmlNodeType.Document)
			{
				parentTreeNode.Expand();
			}
			else if (parentNode.NodeType == XmlNodeType.Element && !m_ElementExpanded)
			{
				parentTreeNode.Expand();
				m_ElementExpanded = true;
			}
			if (node.HasChildNodes)
			{
				AddChildNodes(treeNode, node);
			}
		}
	}
	/// <summary>
	/// Returns the text of a first Text child, or else the node's own value;
	/// "&lt;a&gt;hi&lt;b/&gt;&lt;/a&gt;" gives "hi", while "&lt;a&gt;&lt;b/&gt;hi&lt;/a&gt;" gives
	/// null, because an element has no value of its own.
	/// </summary>
	internal static string GetNodeText(XmlNode node)
	{
		string text = null;
		XmlNode child = node.FirstChild;
		if (child != null && child.NodeType == XmlNodeType.Text)
		{
			text = child.Value;
		}
		else
		{
			text = node.Value;
		}
		return text;
	}
	/// <summary>
	/// The outgoing node's value-box text is written back before the box is loaded for the incoming
	/// node; otherwise an edit would be lost on every selection change.
	/// </summary>
	private void TvDom_BeforeSelect(object sender, TreeViewCancelEventArgs e)
	{
		if (m_SelectedNode != null)
		{
			SaveNodeValue(m_SelectedNode);
		}
		m_SelectedNode = e.Node;
		XmlNode node = m_SelectedNode.Tag as XmlNode;
		m_handleTextChange = false;
		TxtValue.Text = GetNodeText(node);
		m_handleTextChange = true;
		TsBtnDelete.Enabled = false;
		LstAttribs.Items.Clear();
		// Attributes can be added only to elements; Delete is enabled only when an attribute is
		// shown.
		TsBtnAdd.Enabled = node.NodeType == XmlNodeType.Element;
		if (node.Attributes != null)
		{
			if (node.Attributes.Count > 0)
			{
				TsBtnDelete.Enabled = true;
			}
			foreach (XmlAttribute attrib in node.Attributes)
			{
				ListViewItem item = LstAttribs.Items.Add(attrib.Name);
				item.SubItems.Add(attrib.Value);
				item.Tag = attrib;
			}
		}
	}
	/// <summary>
	/// writes the text of the value box back into the node
	/// </summary>
	private void SaveNodeValue(TreeNode treeNode)
	{
		if (treeNode == null)
		{
			return;
		}
		XmlNode node = treeNode.Tag as XmlNode;
		// Entity references and their content are read-only, so their text is not written back.
		if (node.IsReadOnly)
		{
			return;
		}
		// The value box reports line breaks as "\n"; each is stored as "\r\n", so "a\nb" is saved
		// as "a\r\nb".
		string text = TxtValue.Text.Replace("\n", "\r\n");
		XmlNode child = node.FirstChild;
		// An element without a leading Text child gets an empty one before its first child; with
		// no children at all, InsertBefore with a null reference appends. The block below then
		// fills in its value.
		if (child == null || child.NodeType != XmlNodeType.Text)
		{
			if (!string.IsNullOrEmpty(text) && node.NodeType == XmlNodeType.Element)
			{
				child = node.InsertBefore(m_XmlDoc.CreateNode(XmlNodeType.Text, "", ""), child);
				DocChanged = true;
			}
		}
		// The value is written only when it differs, so merely selecting a node leaves DocChanged
		// alone.
		if (child != null && child.NodeType == XmlNodeType.Text)
		{
			if (child.Value != null && string.Compare(child.Value, text) != 0)
			{
				child.Value = text;
				DocChanged = true;
			}
		}
		else if (node.NodeType == XmlNodeType.Comment || node.NodeType == XmlNodeType.CDATA)
		{
			// Comments and CDATA sections hold their text in their own value rather than in a
			// child.
			if (node.Value != null && string.Compare(node.Value, text) != 0)
			{
				node.Value = text;
				DocChanged = true;
			}
		}
	}
	/// <summary>
	/// Records the right-clicked node for the context-menu handlers; any other click clears it, so
	/// menu commands act on the node that was clicked, not on the selection.
	/// </summary>
	private void TvDom_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
	{
		if (e.Button == MouseButtons.Right)
		{
			m_ContextNode = e.Node;
			return;
		}
		m_ContextNode = null;
	}
	/// <summary>
	/// Turns a finished label edit into a rename of the XML element; an exception, such as one for
	/// an invalid name, cancels the edit and shows the message.
	/// </summary>
	private void TvDom_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
	{
		try
		{
			XmlNode node = e.Node.Tag as XmlNode;
			// The label is null when the edit ends without a change.
			if (node != null && e.Label != null)
			{
				// For nodes that are not elements, RenameNode returns null and the XML node keeps
				// its old name.
				node = RenameNode(node, node.NamespaceURI, e.Label);
				if (node != null)
				{
					e.Node.Tag = node;
					DocChanged = true;
				}
			}
		}
		catch (Exception ex)
		{
			e.CancelEdit = true;
			MessageBox.Show(this, ex.Message, null);
		}
	}
	/// <summary>
	/// XML node names cannot be changed, so a new element with the new name is built, takes over
	/// the attributes and children, and replaces the old one in its parent.
	/// </summary>
	private XmlNode RenameNode(XmlNode node, string namespaceUri, string qualifiedName)
	{
		if (node.NodeType == XmlNodeType.Element)
		{
			XmlElement oldElement = (XmlElement)node;
			XmlElement newElement = m_XmlDoc.CreateElement(qualifiedName, namespaceUri);
			// Each attribute is detached before it is attached to the new element, since an
			// attribute can belong to only one element; the loop ends once the old element has
			// none left.
			while (oldElement.HasAttributes)
			{
				newElement.SetAttributeNode(oldElement.RemoveAttributeNode(oldElement.Attributes[0]));
			}
			// AppendChild moves FirstChild out of the old element, so the loop ends when the old
			// element is empty; child TreeNodes keep tags that point to the moved nodes.
			while (oldElement.HasChildNodes)
			{
				newElement.AppendChild(oldElement.FirstChild);
			}
			if (oldElement.ParentNode != null)
			{
				oldElement.ParentNode.ReplaceChild(newElement, oldElement);
			}
			return newElement;
		}
		return null;
	}
	#endregion

	#region Attribute list event handlers
	/// <summary>
	/// Reopens the dialog after each failure, for example an invalid name rejected by
	/// CreateAttribute, until an attribute is added or the dialog is cancelled.
	/// </summary>
	private void TsBtnAdd_Click(object sender, EventArgs e)
	{
		TreeNode treeNode = TvDom.SelectedNode;
		XmlNode node = treeNode.Tag as XmlNode;
		if (node.NodeType != XmlNodeType.Element)
		{
			MessageBox.Show(this, "Node not an XML Element", null);
			return;
		}
		AttributeEditDialog dlg = new AttributeEditDialog();
		while (dlg.ShowDialog(this) == DialogResult.OK)
		{
			try
			{
				XmlAttribute attrib = m_XmlDoc.CreateAttribute(dlg.AttributeName);
				attrib.Value = dlg.AttributeValue;
				ListViewItem item = LstAttribs.Items.Add(attrib.Name);
				item.SubItems.Add(attrib.Value);
				item.Tag = attrib;
				item.Selected = true;
				node.Attributes.Append(attrib);
				DocChanged = true;
				break;
			}
			catch (Exception ex)
			{
				MessageBox.Show(this, ex.Message, null);
			}
		}
	}
	/// <summary>
	/// MultiSelect is off in the designer, so at most one row is selected.
	/// </summary>
	private void TsBtnDelete_Click(object sender, EventArgs e)
	{
		ListView.SelectedListViewItemCollection selected = LstAttribs.SelectedItems;
		if (selected.Count == 0)
		{
			return;
		}
		ListViewItem item = selected[0];
		TreeNode treeNode = TvDom.SelectedNode;
		XmlNode node = treeNode.Tag as XmlNode;
		XmlAttribute attrib = item.Tag as XmlAttribute;
		node.Attributes.Remove(attrib);
		DocChanged = true;
		LstAttribs.Items.Remove(item);
	}
	/// <summary>
	/// The value column takes the pane width minus the name column and 10 pixels; with a pane of
	/// 930 and a name column of 158, it becomes 762 wide.
	/// </summary>
	private void LstAttribs_Resize(object sender, EventArgs e)
	{
		int width = MainSplitter.Panel2.Width;
		width -= LstAttribs.Columns[0].Width;
		LstAttribs.Columns[1].Width = width - 10;
	}
	/// <summary>
	/// Applies an in-place edit of the attribute list to the XML; any exception is shown and
	/// e.Cancel is set.
	/// </summary>
	private void LstAttribs_OnEnd(object sender, AttributeEndEditEventArgs e)
	{
		try
		{
			ListViewItem item = LstAttribs.Items[e.ItemIndex];
			XmlAttribute attrib = item.Tag as XmlAttribute;
			// The comparison is ordinal and case-sensitive, so renaming "id" to "ID" counts as a
			// change, while unchanged text does not.
			if (string.Compare(e.OldText, e.NewText, false) != 0)
			{
				// A renamed attribute is replaced by a new one inserted right after it, so the
				// attribute keeps its position; the row's tag then points to the new attribute.
				if (e.SubItem == 0)
				{
					XmlAttribute newAttrib = m_XmlDoc.CreateAttribute(e.NewText);
					newAttrib.Value = attrib.Value;
					attrib.OwnerElement.Attributes.InsertAfter(newAttrib, attrib);
					attrib.OwnerElement.Attributes.Remove(attrib);
					item.Tag = newAttrib;
				}
				else
				{
					attrib.Value = e.NewText;
				}
				DocChanged = true;
			}
		}
		catch (Exception ex)
		{
			MessageBox.Show(ex.Message);
			e.Cancel = true;
		}
	}
	#endregion

	#region Tree context menu event handlers
	/// <summary>
	/// Creates a child for the right-clicked node from the dialog's type, name and value, reopening
	/// the dialog when creating or appending fails.
	/// </summary>
	private void MnuInsertNode_Click(object sender, EventArgs e)
	{
		if (m_ContextNode == null)
		{
			return;
		}
		NodeEditDialog dlg = new NodeEditDialog();
		while (dlg.ShowDialog(this) == DialogResult.OK)
		{
			try
			{
				XmlNode node = m_XmlDoc.CreateNode(dlg.NodeType, dlg.NodeName, m_XmlDoc.NamespaceURI);
				DocChanged = true;
				// A comment holds the value itself; an element gets it as a new text child; other
				// node types ignore it.
				if (node.NodeType == XmlNodeType.Comment)
				{
					node.Value = dlg.NodeValue;
				}
				else if (node.NodeType == XmlNodeType.Element)
				{
					XmlNode textNode = node.AppendChild(m_XmlDoc.CreateNode(XmlNodeType.Text, "", m_XmlDoc.NamespaceURI));
					textNode.Value = dlg.NodeValue;
				}
				XmlNode parentNode = m_ContextNode.Tag as XmlNode;
				parentNode.AppendChild(node);
				TreeNode treeNode = m_ContextNode.Nodes.Add(node.Name);
				treeNode.Tag = node;
				treeNode.ContextMenuStrip = TvMenuStrip;
				// Selecting the new node runs TvDom_BeforeSelect, which shows its value and
				// attributes.
				TvDom.SelectedNode = treeNode;
				break;
			}
			catch (Exception ex)
			{
				MessageBox.Show(this, ex.Message, null);
			}
		}
	}
	/// <summary>
	/// Cut keeps the TreeNode whose tag is the now detached XmlNode; paste imports that node later,
	/// so it still works after the removal.
	/// </summary>
	private void MnuCutNode_Click(object sender, EventArgs e)
	{
		if (m_ContextNode != null)
		{
			try
			{
				m_ClipboardNode = m_ContextNode;
				RemoveNode(m_ContextNode);
			}
			catch (Exception ex)
			{
				MessageBox.Show(this, ex.Message, null);
			}
			m_ContextNode = null;
		}
	}
	/// <summary>
	/// Detaches the XML node from its parent, then removes the tree node; the context menu disables
	/// this for document and declaration nodes.
	/// </summary>
	private void RemoveNode(TreeNode treeNode)
	{
		XmlNode node = treeNode.Tag as XmlNode;
		node.ParentNode.RemoveChild(node);
		DocChanged = true;
		treeNode.Remove();
	}
	private void MnuDeleteNode_Click(object sender, EventArgs e)
	{
		if (m_ContextNode != null)
		{
			try
			{
				RemoveNode(m_ContextNode);
			}
			catch (Exception ex)
			{
				MessageBox.Show(this, ex.Message, null);
			}
			m_ContextNode = null;
		}
	}
	/// <summary>
	/// Only a reference is kept and the copy is made at paste time, so edits made to the source
	/// after Copy show up in what is pasted.
	/// </summary>
	private void MnuCopyNode_Click(object sender, EventArgs e)
	{
		m_ClipboardNode = m_ContextNode;
	}
	/// <summary>
	/// Appends the clipboard node as the last child of the right-clicked node, then builds the tree
	/// nodes for its whole subtree.
	/// </summary>
	private void MnuPasteNode_Click(object sender, EventArgs e)
	{
		if (m_ContextNode != null)
		{
			if (m_ClipboardNode != null)
			{
				try
				{
					XmlNode sourceNode = m_ClipboardNode.Tag as XmlNode;
					XmlNode targetNode = m_ContextNode.Tag as XmlNode;
					// A deep copy made for this document is pasted, so the clipboard node can be
					// pasted again, a cut node, already detached, is still usable, and a node copied
					// before another document was opened or the view was toggled can be pasted.
					XmlNode newNode = m_XmlDoc.ImportNode(sourceNode, true);
					targetNode.AppendChild(newNode);
					TreeNode treeNode = m_ContextNode.Nodes.Add(newNode.Name);
					treeNode.Tag = newNode;
					treeNode.ContextMenuStrip = TvMenuStrip;
					AddChildNodes(treeNode, newNode);
					TvDom.SelectedNode = treeNode;
					DocChanged = true;
				}
				catch (Exception ex)
				{
					MessageBox.Show(this, ex.Message, null);
				}
			}
			m_ContextNode = null;
		}
	}
	/// <summary>
	/// Inserts the clipboard node as a sibling just before the right-clicked node.
	/// </summary>
	private void MnuPasteNodeHere_Click(object sender, EventArgs e)
	{
		if (m_ContextNode != null)
		{
			if (m_ClipboardNode != null)
			{
				try
				{
					XmlNode sourceNode = m_ClipboardNode.Tag as XmlNode;
					InsertNodeBefore(m_XmlDoc.ImportNode(sourceNode, true), m_ContextNode);
				}
				catch (Exception ex)
				{
					MessageBox.Show(this, ex.Message, null);
				}
			}
			m_ContextNode = null;
		}
	}
	private void InsertNodeBefore(XmlNode newNode, TreeNode targetTreeNode)
	{
		XmlNode targetNode = targetTreeNode.Tag as XmlNode;
		XmlNode parentNode = targetNode.ParentNode;
		parentNode.InsertBefore(newNode, targetNode);
		// Inserting at the target's tree index puts the new tree node right before the target,
		// matching its place in the XML even though text nodes have no tree nodes.
		TreeNode treeNode = targetTreeNode.Parent.Nodes.Insert(targetTreeNode.Index, newNode.Name);
		treeNode.Tag = newNode;
		treeNode.ContextMenuStrip = TvMenuStrip;
		AddChildNodes(treeNode, newNode);
		TvDom.SelectedNode = treeNode;
		DocChanged = true;
	}
	/// <summary>
	/// Replaces a node with a comment that holds its markup; for example, &lt;a x="1"/&gt; becomes
	/// &lt;!--&lt;a x="1" /&gt;--&gt;.
	/// </summary>
	private void MnuMakeComment_Click(object sender, EventArgs e)
	{
		if (m_ContextNode != null)
		{
			try
			{
				XmlNode node = m_ContextNode.Tag as XmlNode;
				XmlNode comment = m_XmlDoc.CreateNode(XmlNodeType.Comment, "", m_XmlDoc.NamespaceURI);
				comment.Value = node.OuterXml;
				InsertNodeBefore(comment, m_ContextNode);
				// The comment is inserted first, while the target still has a parent to insert
				// beside, and the node is removed after that.
				RemoveNode(m_ContextNode);
			}
			catch (Exception ex)
			{
				MessageBox.Show(this, ex.Message, null);
			}
			m_ContextNode = null;
		}
	}
	private void MnuExpandAll_Click(object sender, EventArgs e)
	{
		if (m_ContextNode != null)
		{
			try
			{
				m_ContextNode.ExpandAll();
			}
			catch (Exception ex)
			{
				MessageBox.Show(this, ex.Message, null);
			}
			m_ContextNode = null;
		}
	}
	/// <summary>
	/// Sets which items are enabled for the node type of the right-clicked node; with no node
	/// recorded, the items keep their previous states.
	/// </summary>
	private void TvMenuStrip_Opening(object sender, CancelEventArgs e)
	{
		if (m_ContextNode == null)
		{
			return;
		}
		XmlNode node = m_ContextNode.Tag as XmlNode;
		ContextMenuStrip menu = sender as ContextMenuStrip;
		XmlNodeType nodeType = node.NodeType;
		// Pasting, both as a child and before a sibling, is offered only when the target is an
		// element.
		bool canPaste = m_ClipboardNode != null && nodeType == XmlNodeType.Element;
		// The document and the declaration cannot be cut, copied, deleted or commented out.
		bool isDocOrDeclaration = nodeType == XmlNodeType.Document || nodeType == XmlNodeType.XmlDeclaration;

		menu.Items["MnuPasteNode"].Enabled = canPaste;
		menu.Items["MnuPasteNodeHere"].Enabled = canPaste;
		menu.Items["MnuCutNode"].Enabled = !isDocOrDeclaration;
		menu.Items["MnuCopyNode"].Enabled = !isDocOrDeclaration;
		menu.Items["MnuDeleteNode"].Enabled = !isDocOrDeclaration;
		menu.Items.Remove(menu.Items["MnuViewChildren"]);
		menu.Items["MnuExpandAll"].Enabled = node.HasChildNodes;
		menu.Items["MnuMakeComment"].Enabled = nodeType != XmlNodeType.Comment && !isDocOrDeclaration;
		// Children can be inserted only under node types that can hold them.
		menu.Items["MnuInsertNode"].Enabled = nodeType != XmlNodeType.Comment
			&& nodeType != XmlNodeType.CDATA
			&& nodeType != XmlNodeType.Notation
			&& nodeType != XmlNodeType.ProcessingInstruction
			&& nodeType != XmlNodeType.XmlDeclaration
			&& nodeType != XmlNodeType.Entity
			&& nodeType != XmlNodeType.DocumentType;
	}
	#endregion

	#region Saving
	private void MnuSave_Click(object sender, EventArgs e)
	{
		Save();
	}
	/// <summary>
	/// A document that already has a file name is saved in place; any other goes through Save As.
	/// Errors are shown and DocChanged stays set.
	/// </summary>
	private void Save()
	{
		try
		{
			if (!string.IsNullOrEmpty(m_FileName))
			{
				SaveFile(m_FileName);
			}
			else
			{
				ShowSaveAsDialog();
			}
		}
		catch (Exception ex)
		{
			MessageBox.Show(this, ex.Message, null);
		}
	}
	private void MnuSaveAs_Click(object sender, EventArgs e)
	{
		SaveAs();
	}
	private void SaveAs()
	{
		try
		{
			ShowSaveAsDialog();
		}
		catch (Exception ex)
		{
			MessageBox.Show(this, ex.Message, null);
		}
	}
	/// <summary>
	/// Returns whether a file was written; false on cancel lets CheckSaveChanges abort a close or a
	/// replacement.
	/// </summary>
	private bool ShowSaveAsDialog()
	{
		SaveFileDialog dlg = new SaveFileDialog();
		dlg.Filter = FileFilter;
		if (!string.IsNullOrEmpty(m_FileName))
		{
			dlg.FileName = m_FileName;
			dlg.InitialDirectory = Path.GetDirectoryName(m_FileName);
		}
		if (dlg.ShowDialog() == DialogResult.OK)
		{
			// The value box is committed before writing, so text still being typed is included.
			SaveNodeValue(TvDom.SelectedNode);
			SaveFile(dlg.FileName);
			return true;
		}
		return false;
	}
	/// <summary>
	/// Writes the active view to fileName; the file name and DocChanged are updated only when no
	/// exception was thrown.
	/// </summary>
	private void SaveFile(string fileName)
	{
		if (IsEditorView())
		{
			// The editor text is written as it is; Encoding.UTF8 also writes a byte order mark.
			using (StreamWriter writer = new StreamWriter(fileName, false, m_Encoding))
			{
				writer.Write(DocText);
			}
		}
		else
		{
			// Indent is left off because WriteNode adds line breaks and indentation itself.
			XmlWriterSettings settings = new XmlWriterSettings();
			settings.Encoding = m_Encoding;
			// The document is written to memory and only a complete one replaces the file, so a
			// failed write leaves the file as it was.
			MemoryStream stream = new MemoryStream();
			XmlWriter writer = XmlWriter.Create(stream, settings);
			// Reset so that the first node after the declaration starts on a new line.
			m_LastNodeType = XmlNodeType.None;
			SaveNodeValue(TvDom.SelectedNode);
			try
			{
				// The tree root's tag is the XmlDocument itself, so serialisation starts from the
				// document node.
				TreeNode root = TvDom.Nodes[0];
				XmlNode docNode = root.Tag as XmlNode;
				WriteNode(writer, docNode, 0);
				writer.Flush();
				File.WriteAllBytes(fileName, stream.ToArray());
				root.Text = GetFileCaption(fileName);
			}
			finally
			{
				// The writer is flushed and closed even when writing fails.
				writer.Flush();
				writer.Close();
			}
		}
		m_FileName = fileName;
		DocChanged = false;
	}
	/// <summary>
	/// returns "name (directory)" for a full file path
	/// </summary>
	private string GetFileCaption(string fileName)
	{
		// Splits at the last directory separator; "C:\\data\\a.xml" gives "a.xml (C:\\data)" on
		// Windows, "/data/a.xml" gives "a.xml (/data)" elsewhere.
		int pos = fileName.LastIndexOf(Path.DirectorySeparatorChar);
		string name = fileName.Substring(pos + 1);
		// For a name with no separator, pos is -1 and Substring(0, -1) throws, so callers pass
		// full paths.
		string directory = fileName.Substring(0, pos);
		return string.Format("{0} ({1})", name, directory);
	}
	/// <summary>
	/// Serialises recursively; for the document node, it writes the declaration from the writer
	/// settings and then each child, so the document's own declaration node is never written, and
	/// its encoding always matches m_Encoding.
	/// </summary>
	private void WriteNode(XmlWriter writer, XmlNode node, int level)
	{
		if (node.NodeType != XmlNodeType.Document)
		{
			// Each node starts on a new line indented by level, unless the node or the one before
			// it is text; for "<a>hi<b/></a>", this gives "<a>hi<b /></a>" on one line.
			if (m_LastNodeType != XmlNodeType.Text && node.NodeType != XmlNodeType.Text && node.NodeType != XmlNodeType.XmlDeclaration)
			{
				writer.WriteRaw(writer.Settings.NewLineChars);
				for (int i = 0; i < level; i++)
				{
					writer.WriteRaw(m_Indent);
				}
			}
			// Recorded before the switch, so a node written below counts as the last one when its
			// next sibling is checked.
			m_LastNodeType = node.NodeType;
			switch (node.NodeType)
			{
				case XmlNodeType.ProcessingInstruction:
					writer.WriteProcessingInstruction(node.Name, node.Value);
					break;
				case XmlNodeType.Comment:
					writer.WriteComment(node.Value);
					break;
				case XmlNodeType.DocumentType:
					// An empty internal subset is passed as null, so no "[]" is added to the doctype.
					XmlDocumentType docType = (XmlDocumentType)node;
					string subset = string.IsNullOrEmpty(docType.InternalSubset) ? null : docType.InternalSubset;
					writer.WriteDocType(node.Name, docType.PublicId, docType.SystemId, subset);
					break;
				case XmlNodeType.Entity:
				case XmlNodeType.EntityReference:
					// Entities and entity references are both written as a reference, "&name;".
					writer.WriteEntityRef(node.Name);
					break;
				case XmlNodeType.Element:
				case XmlNodeType.Notation:
					WriteElement(writer, node, level);
					break;
				case XmlNodeType.Text:
					// Text is written raw to keep the manual indentation intact, so only '&' and
					// '<' are escaped here; for example "a<b & c" is written as "a&lt;b &amp; c".
					writer.WriteRaw(node.Value.Replace("&", "&amp;").Replace("<", "&lt;"));
					break;
				case XmlNodeType.CDATA:
					writer.WriteCData(node.Value);
					break;
			}
			return;
		}

		// WriteEndDocument throws when no root element was written, so it is called only if the
		// document has an element child.
		bool hasElement = false;
		foreach (XmlNode child in node.ChildNodes)
		{
			if (child.NodeType == XmlNodeType.Element)
			{
				hasElement = true;
				break;
			}
		}
		writer.WriteStartDocument();
		foreach (XmlNode child in node.ChildNodes)
		{
			WriteNode(writer, child, level);
		}
		// Ends the output with a line break after the last top-level node.
		writer.WriteRaw(writer.Settings.NewLineChars);
		if (hasElement)
		{
			writer.WriteEndDocument();
		}
	}
	/// <summary>
	/// Writes an element with its attributes and children one level deeper, indenting the closing
	/// tag to match the opening tag.
	/// </summary>
	private void WriteElement(XmlWriter writer, XmlNode node, int level)
	{
		// Prefix, local name and namespace are written apart, so prefixed names and namespace
		// declarations are accepted by the writer.
		writer.WriteStartElement(node.Prefix, node.LocalName, node.NamespaceURI);
		if (node.Attributes != null)
		{
			foreach (XmlAttribute attrib in node.Attributes)
			{
				writer.WriteAttributeString(attrib.Prefix, attrib.LocalName, attrib.NamespaceURI, attrib.Value);
			}
		}
		if (node.HasChildNodes)
		{
			foreach (XmlNode child in node.ChildNodes)
			{
				WriteNode(writer, child, level + 1);
			}
		}
		// The closing tag goes on its own indented line only when the first child is not text;
		// "<a>hi</a>" stays on one line.
		if (node.HasChildNodes && node.ChildNodes[0].NodeType != XmlNodeType.Text)
		{
			writer.WriteRaw(writer.Settings.NewLineChars);
			for (int i = 0; i < level; i++)
			{
				writer.WriteRaw(m_Indent);
			}
		}
		// Marks the element as last written, so the next sibling starts on a new line even when
		// this element ended with text.
		m_LastNodeType = node.NodeType;
		writer.WriteEndElement();
	}
	#endregion

	#region View handling
	private void MnuFind_Click(object sender, EventArgs e)
	{
		Find();
	}
	/// <summary>
	/// The editor view uses the editor's own find; the tree view opens FindDialog over TvDom.
	/// </summary>
	private void Find()
	{
		if (IsEditorView())
		{
			XmlEditor.ShowFind();
			return;
		}
		FindDialog dlg = new FindDialog(TvDom);
		dlg.ShowDialog(this);
	}
	private void MnuAbout_Click(object sender, EventArgs e)
	{
		AboutDialog dlg = new AboutDialog();
		dlg.ShowDialog(this);
	}
	private void MnuToggleView_Click(object sender, EventArgs e)
	{
		ToggleView(false);
	}
	/// <summary>
	/// The editor's visibility alone decides which view is active; ToggleView keeps MainSplitter's
	/// visibility opposite to it.
	/// </summary>
	private bool IsEditorView()
	{
		return XmlEditor.Visible;
	}
	/// <summary>
	/// switches between the tree view and the text editor
	/// </summary>
	private void ToggleView(bool clearText)
	{
		try
		{
			// Editor to tree: the text is parsed before anything is cleared, so a parse error is
			// only shown and the editor keeps its text.
			if (IsEditorView())
			{
				XmlDocument doc = new XmlDocument();
				doc.XmlResolver = null;
				doc.LoadXml(DocText);
				// The file name and change flag are saved across ClearDocument, because converting
				// views is not a new document.
				string fileName = m_FileName;
				bool docChanged = m_DocChanged;
				ClearDocument();
				m_DocChanged = docChanged;
				m_FileName = fileName;
				m_XmlDoc = doc;
				string caption = string.IsNullOrEmpty(m_FileName) ? NewDocCaption : GetFileCaption(m_FileName);
				TreeNode root = TvDom.Nodes.Add(caption);
				root.Tag = m_XmlDoc;
				root.ContextMenuStrip = TvMenuStrip;
				if (m_XmlDoc.HasChildNodes)
				{
					m_ElementExpanded = false;
					AddChildNodes(root, m_XmlDoc);
				}
				// The text is emptied once the tree holds the document.
				DocText = "";
			}
			else
			{
				// Tree to editor: the value box is committed first, then the tree is serialised as
				// in SaveFile but into a string.
				SaveNodeValue(TvDom.SelectedNode);
				StringBuilder sb = new StringBuilder();
				// A writer over a StringBuilder declares encoding="utf-16", so the declaration is
				// corrected below to match m_Encoding.
				XmlWriter writer = XmlWriter.Create(sb);
				m_LastNodeType = XmlNodeType.None;
				try
				{
					if (!clearText)
					{
						TreeNode root = TvDom.Nodes[0];
						XmlNode docNode = root.Tag as XmlNode;
						WriteNode(writer, docNode, 0);
						writer.Flush();
						writer.Close();
						m_XmlDoc = null;
						string utf8 = "encoding=\"utf-8\"";
						string utf16 = "encoding=\"utf-16\"";
						if (m_Encoding == Encoding.UTF8)
						{
							// Only the first 60 characters are searched, so only the declaration
							// is changed and not matching text in the content.
							sb.Replace(utf16, utf8, 0, Math.Min(sb.Length, 60));
						}
						else
						{
							sb.Replace(utf8, utf16, 0, Math.Min(sb.Length, 60));
						}
						DocText = sb.ToString();
					}
					else
					{
						DocText = string.Empty;
					}
					XmlEditor.Focus();
				}
				catch (Exception)
				{
					// The writer is closed and the exception is rethrown; the outer catch shows
					// it, and the view does not switch.
					writer.Flush();
					writer.Close();
					throw;
				}
			}
			// Both controls switch visibility only after the conversion succeeds.
			XmlEditor.Visible = !XmlEditor.Visible;
			MainSplitter.Visible = !MainSplitter.Visible;
		}
		catch (Exception ex)
		{
			MessageBox.Show(this, ex.Message, null);
		}
	}
	#endregion

	#region Utility function
	enum ShortcutAction
	{
		Unspecified, ToggleView, Save, SaveAs, Open, New, Find
	}
	private Hashtable m_MnuHandler = new Hashtable();

	protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
	{
		bool retVal = base.ProcessCmdKey(ref msg, keyData);
		if (retVal == false)
		{
			ShortcutAction mnuCommand = ShortcutAction.Unspecified;
			if (m_MnuHandler.ContainsKey(new KeyWrapper(keyData)))
			{
				mnuCommand = (ShortcutAction)m_MnuHandler[keyData];
			}
		}
		return retVal;
	}
	#endregion

	#region Properties
	private string DocText
	{
		get
		{
			return XmlEditor.Document.Text;
		}
		set
		{
			// Change tracking is off while code sets the text, so loading or converting does not
			// mark the document changed.
			m_handleTextChange = false;
			XmlEditor.Document.Text = value;
			m_handleTextChange = true;
		}
	}
	internal bool Licensed
	{
		get
		{
			return m_AllowTrial;
		}
		set
		{
			m_AllowTrial = value;
		}
	}
	#endregion

	#region In-place editing event handlers
	/// <summary>
	/// User edits in the value box mark the document changed; the new text reaches the XML only
	/// through SaveNodeValue.
	/// </summary>
	private void txtValue_TextChanged(object sender, EventArgs e)
	{
		if (m_handleTextChange == true)
		{
			DocChanged = true;
		}
	}
	private void XmlEditor_TextChanged(object sender, EventArgs e)
	{
		if (m_handleTextChange == true)
		{
			DocChanged = true;
		}
	}
	#endregion

	#region Main menu event handlers
	/// <summary>
	/// Application.Exit raises FormClosing, so the save prompt still runs and can stop the exit.
	/// </summary>
	private void MnuExit_Click(object sender, EventArgs e)
	{
		Application.Exit();
	}
	/// <summary>
	/// The choice applies to the next save or view conversion; the two items are kept checked
	/// exclusively.
	/// </summary>
	private void MnuUtf8_Click(object sender, EventArgs e)
	{
		m_Encoding = Encoding.UTF8;
		MnuEncodingUtf8.Checked = true;
		MnuEncodingUtf16.Checked = false;
	}
	private void MnuUtf16_Click(object sender, EventArgs e)
	{
		m_Encoding = Encoding.Unicode;
		MnuEncodingUtf8.Checked = false;
		MnuEncodingUtf16.Checked = true;
	}
	#endregion

	#region Utility functions
	/// <summary>
	/// this function implements a simple trial/license key scheme
	/// </summary>
	private void HandleTrial()
	{
		try
		{
			// The "ID" value drives the first step; today is the OLE Automation day number,
			// rounded to a whole number by Convert.ToInt32.
			int id = (int)GetLicenseReg("ID");
			int today = System.Convert.ToInt32(DateTime.Now.ToOADate());
			if (id == 1)
			{
				// A stored 1 is replaced with tomorrow's day number, and the check ends.
				SetLicenseReg("ID", today + 1);
				return;
			}
			else if (id <= today)
			{
				// A stored day number not after today ends the check; only a later one falls
				// through to the license-key checks.
				return;
			}
			// A null name reads the default value of the registry key.
			string licenseKey = (string)GetLicenseReg(null);
			string companyName = m_CompanyGuid.ToString().ToLower();

			// When no key is stored, up to 56 key characters from LicenseKeys are scanned,
			// stopping at a zero character; any character equal to LIC_KEY ends the check.
			if (String.IsNullOrEmpty(licenseKey) && LicenseKeys.LicenseExists())
			{
				LicenseKeys.ReadLicense();
				for (int i = 0; i < 56; i++)
				{
					ushort ch = LicenseKeys.GetKeyChar(i);
					if (ch == 0x0000)
					{
						break;
					}
					if (ch == LIC_KEY)
					{
						return;
					}
				}
			}

			// With no key stored, LicenseForm is shown; after OK, the key is read back from the
			// registry, and an empty result throws into the outer catch.
			if (!Licensed && String.IsNullOrEmpty(licenseKey))
			{
				LicenseForm dlg = new LicenseForm(licenseKey, companyName);
				if (dlg.ShowDialog() == DialogResult.OK)
				{
					licenseKey = (string)GetLicenseReg(null);
					if (String.IsNullOrEmpty(licenseKey))
					{
						throw new ApplicationException("Unable to retrieve saved license key - contact SymeLia Support");
					}
				}
			}

			// Licensed is set only after ValidateLicense returns without throwing; after one
			// failure, the form is offered once more, and a second failure reaches the outer
			// catch.
			if (!String.IsNullOrEmpty(licenseKey) && !Licensed)
			{
				try
				{
					LicenseManager.ValidateLicense(licenseKey, companyName, true);
					Licensed = true;
				}
				catch (Exception)
				{
					MessageBox.Show("Invalid license key!");
					LicenseForm dlg = new LicenseForm(licenseKey, companyName);
					if (dlg.ShowDialog() == DialogResult.OK)
					{
						licenseKey = (string)GetLicenseReg(null);
						LicenseManager.ValidateLicense(licenseKey, companyName, true);
						Licensed = true;
					}
				}
			}
		}
		catch (Exception ex)
		{
			// Every failure is only shown; loading the form continues afterwards.
			MessageBox.Show(ex.Message);
		}
	}
	/// <summary>
	/// Opens the key read-only and returns null when either the key or the value is missing; the
	/// key is closed before returning.
	/// </summary>
	internal static object GetLicenseReg(string regName)
	{
		Microsoft.Win32.RegistryKey regKey;
		object retVal = null;

		regKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(StrRegKey);
		if (regKey != null)
		{
			retVal = regKey.GetValue(regName);
			regKey.Close();
		}
		return retVal;
	}
	internal static bool SetLicenseReg(string regName, object val)
	{
		Microsoft.Win32.RegistryKey regKey;
		bool retVal = false;

		// CreateSubKey opens the key for writing or creates it; false is returned only when it
		// yields null.
		regKey = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(StrRegKey);
		if (regKey != null)
		{
			regKey.SetValue(regName, val);
			regKey.Close();
			retVal = true;
		}
		return retVal;
	}
	#endregion
}
