/*
 * Each test gets a window started on its own temporary file holding Sample, and Dispose closes the
 * window and deletes the file, so edits never carry over from one test to the next. The Ui helpers
 * reach controls, fields and protected handlers by their names, which must match MainForm and its
 * designer. Message boxes, file dialogs and the editor's own dialogs are answered before the
 * action that opens them, through AnswerMessage, AnswerFileDialog and WhenShown.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using Xunit;

/// <summary>
/// the editor's jobs, driven through the main window's menus, tree, value box and attribute list
/// </summary>
public class MainFormTests : IDisposable
{
	/// <summary>
	/// Has an attribute, a comment, an escaped ampersand and a CDATA section, with CRLF line ends
	/// and two-space indentation that a save must reproduce.
	/// </summary>
	const string Sample = "<?xml version=\"1.0\" encoding=\"utf-8\"?>\r\n<root a=\"1\">\r\n  <!--note-->\r\n  <child>text &amp; more</child>\r\n  <data>\r\n    <![CDATA[x < y]]>\r\n  </data>\r\n</root>\r\n";

	/// <summary>
	/// Field initialisers run before the constructor, so this file exists by the time Ui.Start
	/// opens it.
	/// </summary>
	string file = Ui.WriteTemp(Sample);
	MainForm form;

	public MainFormTests()
	{
		form = Ui.Start(file);
	}
	public void Dispose()
	{
		Ui.Stop(form);
		File.Delete(file);
	}

	TreeView Tree
	{
		get { return Ui.Get<TreeView>(form, "TvDom"); }
	}
	/// <summary>
	/// the tree node of the root element
	/// </summary>
	TreeNode Root
	{
		// Index 0 under the document node is the xml declaration, hence 1.
		get { return Tree.Nodes[0].Nodes[1]; }
	}
	XmlDocument Doc
	{
		get { return Ui.Get<XmlDocument>(form, "m_XmlDoc"); }
	}
	string DocText
	{
		get { return Ui.Get<string>(form, "DocText"); }
	}
	void Click(string item)
	{
		Ui.Get<ToolStripItem>(form, item).PerformClick();
	}
	/// <summary>
	/// right-clicks a tree node, opens the context menu and returns it
	/// </summary>
	ContextMenuStrip RightClick(TreeNode node)
	{
		// The node click is raised first so that Opening sees that node and enables the items that
		// fit it.
		Ui.Call(Tree, "OnNodeMouseClick", new TreeNodeMouseClickEventArgs(node, MouseButtons.Right, 1, 0, 0));
		ContextMenuStrip menu = Ui.Get<ContextMenuStrip>(form, "TvMenuStrip");
		Ui.Call(menu, "OnOpening", new CancelEventArgs());
		return menu;
	}
	void ContextClick(TreeNode node, string item)
	{
		RightClick(node).Items[item].PerformClick();
	}
	string Saved(Encoding encoding)
	{
		Click("MnuFileSave");
		return File.ReadAllText(file, encoding);
	}

	[Fact]
	public void StartWithFileShowsItInTheTree()
	{
		Assert.Equal(string.Format("{0} ({1})", Path.GetFileName(file), Path.GetDirectoryName(file)), Tree.Nodes[0].Text);
		Assert.Equal(new[] { "xml", "root" }, new[] { Tree.Nodes[0].Nodes[0].Text, Root.Text });
		Assert.Equal(new[] { "#comment", "child", "data" }, new[] { Root.Nodes[0].Text, Root.Nodes[1].Text, Root.Nodes[2].Text });
		Assert.Equal("#cdata-section", Root.Nodes[2].Nodes[0].Text);
	}

	[Fact]
	public void NewMakesDeclarationAndRootOrStartingText()
	{
		Click("MnuFileNew");
		Assert.Equal("<new document>", Tree.Nodes[0].Text);
		Assert.Equal(new[] { "xml", "root" }, new[] { Tree.Nodes[0].Nodes[0].Text, Tree.Nodes[0].Nodes[1].Text });
		Assert.Equal(XmlNodeType.XmlDeclaration, Doc.FirstChild.NodeType);

		// In text view, with UTF-16 chosen, New yields starting text that declares the chosen
		// encoding.
		Click("MnuToggleView");
		Click("MnuEncodingUtf16");
		Click("MnuFileNew");
		Assert.Equal("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<root>\r\n</root>", DocText);
	}

	[Fact]
	public void OpenMalformedFileShowsMessageThenRawText()
	{
		string broken = Ui.WriteTemp("<root><a></root>");
		// Both answers are set up before the click, since Open shows the file dialog and then the
		// parse error.
		Ui.AnswerFileDialog(broken);
		string[] message = Ui.AnswerMessage(DialogResult.OK);
		Click("MnuFileOpen");
		Assert.Contains("root", message[0]);
		Assert.Equal("<root><a></root>", DocText);
		// Text that fails to parse is kept and shown in the text editor instead.
		Assert.True(Ui.Get<Control>(form, "XmlEditor").Visible);
		Assert.EndsWith(Path.GetFileName(broken), form.Text);
	}

	[Fact]
	public void SaveKeepsIndentationTextCommentsAndCdata()
	{
		Tree.SelectedNode = Root.Nodes[1];
		// The value is written back when the selection moves to Root, which also marks the
		// document changed: an asterisk before the file name.
		Ui.Get<RichTextBox>(form, "TxtValue").Text = "a<b & c";
		Tree.SelectedNode = Root;
		Assert.EndsWith("*" + Path.GetFileName(file), form.Text);
		// The new text is saved escaped, "a<b & c" becoming "a&lt;b &amp; c"; all else matches
		// Sample, with line ends as the platform writes them.
		string expected = Sample.Replace("text &amp; more", "a&lt;b &amp; c").Replace("\r\n", Environment.NewLine);
		Assert.Equal(expected, Saved(Encoding.UTF8));
		Assert.EndsWith(" - " + Path.GetFileName(file), form.Text);

		string other = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xml");
		Ui.AnswerFileDialog(other);
		Click("MnuFileSaveAs");
		Assert.Equal(expected, File.ReadAllText(other));
		Assert.Equal(Path.GetFileName(other) + " (" + Path.GetDirectoryName(other) + ")", Tree.Nodes[0].Text);
	}

	[Fact]
	public void SaveWithUtf16WritesAndDeclaresIt()
	{
		Click("MnuEncodingUtf16");
		Saved(Encoding.Unicode);
		byte[] bytes = File.ReadAllBytes(file);
		// FF FE is the little-endian UTF-16 byte order mark.
		Assert.Equal(new byte[] { 0xFF, 0xFE }, new[] { bytes[0], bytes[1] });
		Assert.StartsWith("<?xml version=\"1.0\" encoding=\"utf-16\"?>", File.ReadAllText(file, Encoding.Unicode));
		Click("MnuToggleView");
		Assert.StartsWith("<?xml version=\"1.0\" encoding=\"utf-16\"?>", DocText);
	}

	[Fact]
	public void ValueBoxIsWrittenBackWhenAnotherNodeIsSelected()
	{
		RichTextBox value = Ui.Get<RichTextBox>(form, "TxtValue");
		Tree.SelectedNode = Root.Nodes[1];
		Assert.Equal("text & more", value.Text);
		value.Text = "changed";
		// Typing alone leaves the document unchanged; only moving the selection away writes the
		// value back.
		Assert.Equal("text & more", Doc.DocumentElement["child"].InnerText);
		Tree.SelectedNode = Root.Nodes[0];
		Assert.Equal("changed", Doc.DocumentElement["child"].InnerText);
		Assert.Contains("*", form.Text);
	}

	[Fact]
	public void RenamingAnElementKeepsAttributesAndChildren()
	{
		// XmlElement names are read-only, so the asserts check that the renamed element keeps its
		// attribute and all three children and that the tree node refers to it.
		Ui.Call(Tree, "OnAfterLabelEdit", new NodeLabelEditEventArgs(Root, "top"));
		Assert.Equal("top", Doc.DocumentElement.Name);
		Assert.Equal("1", Doc.DocumentElement.GetAttribute("a"));
		Assert.Equal(3, Doc.DocumentElement.ChildNodes.Count);
		Assert.Same(Doc.DocumentElement, Root.Tag);
		Assert.EndsWith("*" + Path.GetFileName(file), form.Text);
	}

	[Fact]
	public void AttributesAreAddedDeletedAndEditedInPlace()
	{
		Tree.SelectedNode = Root;
		AttribListView list = Ui.Get<AttribListView>(form, "LstAttribs");
		string[] refused = null;
		// The first dialog gets an empty name, refused with a message; the dialog is then shown
		// again and the nested handler, registered before the first OK, fills in b=2.
		Ui.WhenShown("AttributeEditDialog", dialog =>
		{
			Ui.Get<TextBox>(dialog, "TxtName").Text = "";
			refused = Ui.AnswerMessage(DialogResult.OK);
			Ui.WhenShown("AttributeEditDialog", again =>
			{
				Ui.Get<TextBox>(again, "TxtName").Text = "b";
				Ui.Get<TextBox>(again, "TxtValue").Text = "2";
				Ui.Get<Button>(again, "BtnOK").PerformClick();
			});
			Ui.Get<Button>(dialog, "BtnOK").PerformClick();
		});
		Click("TsBtnAdd");
		Assert.Contains("name", refused[0]);
		Assert.Equal("2", Doc.DocumentElement.GetAttribute("b"));
		Assert.Equal(2, list.Items.Count);

		// Escape closes the box without writing; Return writes both the document and the cell.
		EditCell(list, 1, 1, "3", Keys.Escape);
		Assert.Equal("2", Doc.DocumentElement.GetAttribute("b"));
		EditCell(list, 1, 1, "3", Keys.Return);
		Assert.Equal("3", Doc.DocumentElement.GetAttribute("b"));
		Assert.Equal("3", list.Items[1].SubItems[1].Text);
		// Editing column 0 renames the attribute where it stands, so c takes a's place ahead of b
		// rather than being appended.
		EditCell(list, 0, 0, "c", Keys.Return);
		Assert.StartsWith("<root c=\"1\" b=\"3\">", Doc.DocumentElement.OuterXml);

		list.Items[0].Selected = true;
		Click("TsBtnDelete");
		Assert.False(Doc.DocumentElement.HasAttribute("c"));
		Assert.Equal("b", list.Items[0].Text);
	}
	/// <summary>
	/// clicks a cell of the list, types into the edit box that opens over it and ends with a key
	/// </summary>
	static void EditCell(AttribListView list, int row, int column, string text, Keys key)
	{
		// EditCellAt finds the column by adding widths from the left, so x lands 5 pixels into
		// column 0 or column 1; with a first column 100 wide, column 1 gives x = 105.
		int x = 5 + (column == 0 ? 0 : list.Columns[0].Width);
		Ui.Call(list, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, x, list.Items[row].Bounds.Top + 2, 0));
		ListEditTextBox box = null;
		// The edit box is created once and then hidden and reused, so the visible one is wanted.
		foreach (Control control in list.Controls)
		{
			if (control is ListEditTextBox && control.Visible)
			{
				box = (ListEditTextBox)control;
			}
		}
		Assert.Equal(list.Items[row].SubItems[column].Text, box.Text);
		box.Text = text;
		Ui.Call(box, "OnKeyDown", new KeyEventArgs(key));
		Assert.False(box.Visible);
	}

	[Fact]
	public void ContextMenuAddsChildNodes()
	{
		// 0 and 1 are the type list's Element and Comment; the comment takes only the value,
		// giving <!--v1-->.
		foreach (int kind in new[] { 0, 1 })
		{
			Ui.WhenShown("NodeEditDialog", dialog =>
			{
				Ui.Get<ComboBox>(dialog, "CmbType").SelectedIndex = kind;
				Ui.Get<TextBox>(dialog, "TxtName").Text = "item";
				Ui.Get<TextBox>(dialog, "TxtValue").Text = "v" + kind;
				Ui.Get<Button>(dialog, "BtnOK").PerformClick();
			});
			ContextClick(Root, "MnuInsertNode");
		}
		Assert.Equal("<item>v0</item><!--v1-->", Doc.DocumentElement.LastChild.PreviousSibling.OuterXml + Doc.DocumentElement.LastChild.OuterXml);
		Assert.Equal(new[] { "item", "#comment" }, new[] { Root.Nodes[3].Text, Root.Nodes[4].Text });
		Assert.Same(Root.Nodes[4], Tree.SelectedNode);
	}

	[Fact]
	public void ContextMenuCutCopyPasteDeleteAndComment()
	{
		// Both nodes are held before the cut, since cutting shifts the indices; data becomes
		// Root.Nodes[1].
		TreeNode child = Root.Nodes[1], data = Root.Nodes[2];
		ContextClick(child, "MnuCutNode");
		Assert.Null(Doc.DocumentElement["child"]);
		Assert.Equal(2, Root.Nodes.Count);
		// Paste appends the cut node as data's last child, after its CDATA section at index 0.
		ContextClick(data, "MnuPasteNode");
		Assert.Equal("text & more", Doc.DocumentElement["data"]["child"].InnerText);
		Assert.Equal("child", data.Nodes[1].Text);

		ContextClick(data, "MnuCopyNode");
		// Paste Here puts the copy beside data as a sibling, so two equal data elements follow the
		// comment.
		ContextClick(data, "MnuPasteNodeHere");
		Assert.Equal(Doc.DocumentElement.ChildNodes[2].OuterXml, Doc.DocumentElement.ChildNodes[1].OuterXml);
		Assert.Equal(new[] { "#comment", "data", "data" }, new[] { Root.Nodes[0].Text, Root.Nodes[1].Text, Root.Nodes[2].Text });
		Assert.Equal("child", Root.Nodes[1].Nodes[1].Text);

		ContextClick(Root.Nodes[1], "MnuDeleteNode");
		Assert.Equal(2, Doc.DocumentElement.ChildNodes.Count);
		Assert.Equal(2, Root.Nodes.Count);

		// Make Comment swaps the element for a comment whose value is the element's markup.
		ContextClick(Root.Nodes[1], "MnuMakeComment");
		XmlNode comment = Doc.DocumentElement.LastChild;
		Assert.Equal(XmlNodeType.Comment, comment.NodeType);
		Assert.StartsWith("<data>", comment.Value);
		Assert.Equal(new[] { "#comment", "#comment" }, new[] { Root.Nodes[0].Text, Root.Nodes[1].Text });
		Assert.Contains("*", form.Text);
	}

	[Fact]
	public void ContextMenuExpandAllAndEnabledItems()
	{
		Root.Collapse();
		ContextClick(Root, "MnuExpandAll");
		Assert.True(Root.Nodes[2].IsExpanded);

		Assert.Null(Tree.Nodes[0].Nodes[0].ContextMenuStrip);
		ContextMenuStrip menu = RightClick(Tree.Nodes[0]);
		Assert.Equal("InsertNode ExpandAll", Enabled(menu));
		Assert.Null(menu.Items["MnuViewChildren"]);
		// Paste items stay disabled until something is copied; a comment node then still allows
		// only cut, copy and delete.
		Assert.Equal("InsertNode CutNode CopyNode DeleteNode ExpandAll MakeComment", Enabled(RightClick(Root)));
		ContextClick(Root.Nodes[1], "MnuCopyNode");
		Assert.Equal("CutNode CopyNode DeleteNode", Enabled(RightClick(Root.Nodes[0])));
		Assert.Equal("InsertNode CutNode CopyNode PasteNode PasteNodeHere DeleteNode ExpandAll MakeComment", Enabled(RightClick(Root.Nodes[1])));
	}
	static string Enabled(ContextMenuStrip menu)
	{
		StringBuilder names = new StringBuilder();
		foreach (ToolStripItem item in menu.Items)
		{
			if (item is ToolStripMenuItem && item.Enabled)
			{
				// Substring(3) drops the Mnu prefix, so MnuCutNode is listed as CutNode.
				names.Append(" ").Append(item.Name.Substring(3));
			}
		}
		return names.ToString().Trim();
	}

	[Fact]
	public void SearchSelectsNextMatchingNodeThenSaysNoneIsLeft()
	{
		// The search skips the selected node itself: MORE matches child's text ignoring case, data
		// then matches the next label, and the last MORE finds nothing after data, so a message
		// appears.
		Tree.SelectedNode = Tree.Nodes[0].Nodes[0];
		string[] message = null;
		TreeNode[] found = new TreeNode[3];
		Ui.WhenShown("FindDialog", dialog =>
		{
			Button next = Ui.Get<Button>(dialog, "BtnFindNext");
			string[] terms = { "MORE", "data", "MORE" };
			for (int i = 0; i < 3; i++)
			{
				Ui.Get<TextBox>(dialog, "TxtFind").Text = terms[i];
				if (i == 2)
				{
					message = Ui.AnswerMessage(DialogResult.OK);
				}
				next.PerformClick();
				found[i] = Tree.SelectedNode;
			}
			// The handler runs while the dialog is shown; closing it lets Click return.
			dialog.Close();
		});
		Click("MnuSearch");
		Assert.Same(Root.Nodes[1], found[0]);
		Assert.Same(Root.Nodes[2], found[1]);
		Assert.Same(Root.Nodes[2], found[2]);
		Assert.Contains("MORE", message[0]);
	}

	[Fact]
	public void ToggleViewKeepsTextEditsAndRefusesMalformedText()
	{
		Control editor = Ui.Get<Control>(form, "XmlEditor");
		Click("MnuToggleView");
		Assert.True(editor.Visible);
		Assert.Contains("<child>text &amp; more</child>", DocText);
		TextBox box = (TextBox)editor.Controls[0];
		box.Text = box.Text.Replace("<child>", "<child b=\"2\">");
		Assert.Contains("*", form.Text);
		// Toggling back parses the text into the tree, keeping the new attribute.
		Click("MnuToggleView");
		Assert.False(editor.Visible);
		Assert.Equal("2", Doc.DocumentElement["child"].GetAttribute("b"));

		Click("MnuToggleView");
		box.Text = "<root>";
		// Malformed text brings a message, and the view and the text stay as they were.
		string[] message = Ui.AnswerMessage(DialogResult.OK);
		Click("MnuToggleView");
		Assert.NotNull(message[0]);
		Assert.True(editor.Visible);
		Assert.Equal("<root>", DocText);
	}

	[Fact]
	public void ClosingWithUnsavedChangesAsksAndCancelKeepsTheWindow()
	{
		Tree.SelectedNode = Root;
		Ui.Get<RichTextBox>(form, "TxtValue").Text = "x";
		string[] message = Ui.AnswerMessage(DialogResult.Cancel);
		form.Close();
		Assert.Contains("do you want to save", message[0]);
		Assert.True(form.Visible);

		File.Delete(file);
		// A folder in the file's place makes the save fail, so answering Yes at the prompt still
		// leaves the window open.
		Directory.CreateDirectory(file);
		string[] failed = null;
		Ui.WhenShown("MessageBoxForm", box =>
		{
			box.DialogResult = DialogResult.Yes;
			failed = Ui.AnswerMessage(DialogResult.OK);
		});
		form.Close();
		Directory.Delete(file);
		Assert.NotNull(failed[0]);
		Assert.True(form.Visible);

		// Yes saves and closes; the value became leading text of the root element.
		Ui.AnswerMessage(DialogResult.Yes);
		form.Close();
		Assert.False(form.Visible);
		Assert.Contains("<root a=\"1\">x<!--note-->", File.ReadAllText(file));
	}

	[Fact]
	public void AboutOpensAndCloses()
	{
		string version = null;
		Ui.WhenShown("AboutDialog", dialog =>
		{
			version = Ui.Get<Label>(dialog, "LblVersion").Text;
			Ui.Get<Button>(dialog, "BtnOK").PerformClick();
		});
		Click("MnuAbout");
		Assert.StartsWith("Version ", version);
	}

	[Fact]
	public void ValueBoxAddsLeadingTextAndEditsCommentsOnlyWhenChanged()
	{
		RichTextBox value = Ui.Get<RichTextBox>(form, "TxtValue");
		// Visiting nodes without typing must not mark the document changed, and Root shows no
		// text.
		foreach (TreeNode node in new[] { Root, Root.Nodes[0], Root.Nodes[1], Root.Nodes[2], Root })
		{
			Tree.SelectedNode = node;
		}
		Assert.DoesNotContain("*", form.Text);
		Assert.Equal("", value.Text);
		value.Text = "hi";
		Tree.SelectedNode = Root.Nodes[0];
		Assert.Equal("note", value.Text);
		value.Text = "n2";
		Tree.SelectedNode = Root;
		// "hi" is inserted before the comment as new leading text, and the comment's value is
		// replaced.
		Assert.StartsWith("<root a=\"1\">hi<!--n2--><child>", Doc.DocumentElement.OuterXml);
	}

	[Fact]
	public void SaveKeepsMixedContentOnOneLine()
	{
		File.WriteAllText(file, "<root>a<b>x</b>c<!--d--></root>");
		Ui.AnswerFileDialog(file);
		Click("MnuFileOpen");
		Assert.EndsWith("<root>a<b>x</b>c<!--d--></root>" + Environment.NewLine, Saved(Encoding.UTF8));
	}

	[Fact]
	public void FailedSaveLeavesTheFileAsItWas()
	{
		// The prefix p is declared nowhere, so the save fails with a message naming the prefix and
		// the file keeps its earlier text exactly.
		Ui.Call(Tree, "OnAfterLabelEdit", new NodeLabelEditEventArgs(Root, "p:root"));
		string[] message = Ui.AnswerMessage(DialogResult.OK);
		Assert.Equal(Sample, Saved(Encoding.UTF8));
		Assert.Contains("prefix", message[0]);
	}

	[Fact]
	public void SaveAndToggleViewKeepNamespacesAndEntityReferences()
	{
		File.WriteAllText(file, "<!DOCTYPE r [<!ENTITY e \"E\">]><r xmlns=\"urn:a\" xmlns:x=\"urn:x\" x:at=\"1\"><x:c>&e;</x:c></r>");
		Ui.AnswerFileDialog(file);
		Click("MnuFileOpen");
		// Root is r here, since index 0 under the document node is the doctype.
		Tree.SelectedNode = Root.Nodes[0].Nodes[0];
		Ui.Get<RichTextBox>(form, "TxtValue").Text = "F";
		Tree.SelectedNode = Root;
		Ui.Call(Tree, "OnAfterLabelEdit", new NodeLabelEditEventArgs(Root, "top"));
		string saved = Saved(Encoding.UTF8);
		Assert.Contains("<top xmlns=\"urn:a\" xmlns:x=\"urn:x\" x:at=\"1\">", saved);
		Assert.Contains("&e;", saved);
		Click("MnuToggleView");
		Assert.Contains("<x:c>", DocText);
	}

	[Fact]
	public void RefusedAttributeNameLeavesTheCell()
	{
		Tree.SelectedNode = Root;
		AttribListView list = Ui.Get<AttribListView>(form, "LstAttribs");
		string[] message = Ui.AnswerMessage(DialogResult.OK);
		// An empty name is refused when Tab ends the edit, so cell and attribute keep a.
		EditCell(list, 0, 0, "", Keys.Tab);
		Assert.NotNull(message[0]);
		Assert.Equal("a", list.Items[0].Text);
		Assert.Equal("1", Doc.DocumentElement.GetAttribute("a"));
	}
}
