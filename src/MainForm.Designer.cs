partial class MainForm : global::System.Windows.Forms.Form
{
	/// <summary>
	/// Required designer variable.
	/// </summary>
	private global::System.ComponentModel.IContainer components = null;

	/// <summary>
	/// Clean up any resources being used.
	/// </summary>
	/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
	protected override void Dispose(bool disposing)
	{
		if (disposing && (components != null))
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	//===========================================================================
	// 
	//  InitializeComponent
	// 
	//===========================================================================
	#region Windows Form Designer generated code

	/// <summary>
	/// Required method for Designer support - do not modify
	/// the contents of this method with the code editor.
	/// </summary>
	private void InitializeComponent()
	{
		this.components = new global::System.ComponentModel.Container();
		global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(MainForm));
		this.MnuMain = new global::System.Windows.Forms.MenuStrip();
		this.MnuFile = new global::System.Windows.Forms.ToolStripMenuItem();
		this.MnuFileNew = new global::System.Windows.Forms.ToolStripMenuItem();
		this.MnuFileOpen = new global::System.Windows.Forms.ToolStripMenuItem();
		this.toolStripSeparator1 = new global::System.Windows.Forms.ToolStripSeparator();
		this.MnuFileSave = new global::System.Windows.Forms.ToolStripMenuItem();
		this.MnuFileSaveAs = new global::System.Windows.Forms.ToolStripMenuItem();
		this.toolStripSeparator3 = new global::System.Windows.Forms.ToolStripSeparator();
		this.encodingToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
		this.MnuEncodingUtf8 = new global::System.Windows.Forms.ToolStripMenuItem();
		this.MnuEncodingUtf16 = new global::System.Windows.Forms.ToolStripMenuItem();
		this.toolStripSeparator6 = new global::System.Windows.Forms.ToolStripSeparator();
		this.MnuExit = new global::System.Windows.Forms.ToolStripMenuItem();
		this.MnuSearch = new global::System.Windows.Forms.ToolStripMenuItem();
		this.MnuToggleView = new global::System.Windows.Forms.ToolStripMenuItem();
		this.MnuAbout = new global::System.Windows.Forms.ToolStripMenuItem();
		this.TvMenuStrip = new global::System.Windows.Forms.ContextMenuStrip(this.components);
		this.MnuInsertNode = new global::System.Windows.Forms.ToolStripMenuItem();
		this.toolStripSeparator5 = new global::System.Windows.Forms.ToolStripSeparator();
		this.MnuCutNode = new global::System.Windows.Forms.ToolStripMenuItem();
		this.MnuCopyNode = new global::System.Windows.Forms.ToolStripMenuItem();
		this.MnuPasteNode = new global::System.Windows.Forms.ToolStripMenuItem();
		this.MnuPasteNodeHere = new global::System.Windows.Forms.ToolStripMenuItem();
		this.MnuDeleteNode = new global::System.Windows.Forms.ToolStripMenuItem();
		this.toolStripSeparator4 = new global::System.Windows.Forms.ToolStripSeparator();
		this.MnuExpandAll = new global::System.Windows.Forms.ToolStripMenuItem();
		this.MnuViewChildren = new global::System.Windows.Forms.ToolStripMenuItem();
		this.toolStripSeparator2 = new global::System.Windows.Forms.ToolStripSeparator();
		this.MnuMakeComment = new global::System.Windows.Forms.ToolStripMenuItem();
		this.XmlSyntaxDoc = new global::Alsing.SourceCode.SyntaxDocument(this.components);
		this.MainSplitter = new global::System.Windows.Forms.SplitContainer();
		this.TvDom = new global::System.Windows.Forms.TreeView();
		this.RightSplitter = new global::System.Windows.Forms.SplitContainer();
		this.lblValue = new global::System.Windows.Forms.Label();
		this.TxtValue = new global::System.Windows.Forms.RichTextBox();
		this.TbAttribList = new global::System.Windows.Forms.ToolStrip();
		this.TsBtnAdd = new global::System.Windows.Forms.ToolStripButton();
		this.TsBtnDelete = new global::System.Windows.Forms.ToolStripButton();
		this.XmlEditor = new global::Alsing.Windows.Forms.SyntaxBoxControl();
		this.LstAttribs = new global::AttribListView();
		this.ClmName = new global::System.Windows.Forms.ColumnHeader();
		this.ClmValue = new global::System.Windows.Forms.ColumnHeader();
		this.MnuMain.SuspendLayout();
		this.TvMenuStrip.SuspendLayout();
		this.MainSplitter.Panel1.SuspendLayout();
		this.MainSplitter.Panel2.SuspendLayout();
		this.MainSplitter.SuspendLayout();
		this.RightSplitter.Panel1.SuspendLayout();
		this.RightSplitter.Panel2.SuspendLayout();
		this.RightSplitter.SuspendLayout();
		this.TbAttribList.SuspendLayout();
		this.SuspendLayout();
		this.MnuMain.Items.AddRange(new global::System.Windows.Forms.ToolStripItem[] {
								   this.MnuFile,
								   this.MnuSearch,
								   this.MnuToggleView,
								   this.MnuAbout});
		this.MnuMain.Location = new global::System.Drawing.Point(0, 0);
		this.MnuMain.Name = "MnuMain";
		this.MnuMain.Padding = new global::System.Windows.Forms.Padding(8, 2, 0, 2);
		this.MnuMain.Size = new global::System.Drawing.Size(1399, 28);
		this.MnuMain.TabIndex = 1;
		this.MnuMain.Text = "menuStrip1";
		this.MnuFile.DropDownItems.AddRange(new global::System.Windows.Forms.ToolStripItem[] {
								   this.MnuFileNew,
								   this.MnuFileOpen,
								   this.toolStripSeparator1,
								   this.MnuFileSave,
								   this.MnuFileSaveAs,
								   this.toolStripSeparator3,
								   this.encodingToolStripMenuItem,
								   this.toolStripSeparator6,
								   this.MnuExit});
		this.MnuFile.Name = "MnuFile";
		this.MnuFile.Size = new global::System.Drawing.Size(44, 24);
		this.MnuFile.Text = "&File";
		this.MnuFileNew.Name = "MnuFileNew";
		this.MnuFileNew.ShortcutKeys = ((global::System.Windows.Forms.Keys)((global::System.Windows.Forms.Keys.N | global::System.Windows.Forms.Keys.Control)));
		this.MnuFileNew.Size = new global::System.Drawing.Size(181, 24);
		this.MnuFileNew.Text = "&New";
		this.MnuFileNew.Click += new global::System.EventHandler(this.MnuNew_Click);
		this.MnuFileOpen.Name = "MnuFileOpen";
		this.MnuFileOpen.ShortcutKeys = ((global::System.Windows.Forms.Keys)((global::System.Windows.Forms.Keys.O | global::System.Windows.Forms.Keys.Control)));
		this.MnuFileOpen.Size = new global::System.Drawing.Size(181, 24);
		this.MnuFileOpen.Text = "&Open";
		this.MnuFileOpen.Click += new global::System.EventHandler(this.MnuFileOpen_Click);
		this.toolStripSeparator1.Name = "toolStripSeparator1";
		this.toolStripSeparator1.Size = new global::System.Drawing.Size(178, 6);
		this.MnuFileSave.Name = "MnuFileSave";
		this.MnuFileSave.ShortcutKeys = ((global::System.Windows.Forms.Keys)((global::System.Windows.Forms.Keys.S | global::System.Windows.Forms.Keys.Control)));
		this.MnuFileSave.Size = new global::System.Drawing.Size(181, 24);
		this.MnuFileSave.Text = "&Save";
		this.MnuFileSave.Click += new global::System.EventHandler(this.MnuSave_Click);
		this.MnuFileSaveAs.Name = "MnuFileSaveAs";
		this.MnuFileSaveAs.ShortcutKeys = ((global::System.Windows.Forms.Keys)((global::System.Windows.Forms.Keys.A | global::System.Windows.Forms.Keys.Control)));
		this.MnuFileSaveAs.Size = new global::System.Drawing.Size(181, 24);
		this.MnuFileSaveAs.Text = "Save &As";
		this.MnuFileSaveAs.Click += new global::System.EventHandler(this.MnuSaveAs_Click);
		this.toolStripSeparator3.Name = "toolStripSeparator3";
		this.toolStripSeparator3.Size = new global::System.Drawing.Size(178, 6);
		this.encodingToolStripMenuItem.DropDownItems.AddRange(new global::System.Windows.Forms.ToolStripItem[] {
								   this.MnuEncodingUtf8,
								   this.MnuEncodingUtf16});
		this.encodingToolStripMenuItem.Name = "encodingToolStripMenuItem";
		this.encodingToolStripMenuItem.Size = new global::System.Drawing.Size(181, 24);
		this.encodingToolStripMenuItem.Text = "&Encoding";
		this.MnuEncodingUtf8.Checked = true;
		this.MnuEncodingUtf8.CheckState = global::System.Windows.Forms.CheckState.Checked;
		this.MnuEncodingUtf8.Name = "MnuUft8";
		this.MnuEncodingUtf8.Size = new global::System.Drawing.Size(125, 24);
		this.MnuEncodingUtf8.Text = "UTF-8";
		this.MnuEncodingUtf8.Click += new global::System.EventHandler(this.MnuUtf8_Click);
		this.MnuEncodingUtf16.Name = "MnuUft16";
		this.MnuEncodingUtf16.Size = new global::System.Drawing.Size(125, 24);
		this.MnuEncodingUtf16.Text = "UTF-16";
		this.MnuEncodingUtf16.Click += new global::System.EventHandler(this.MnuUtf16_Click);
		this.toolStripSeparator6.Name = "toolStripSeparator6";
		this.toolStripSeparator6.Size = new global::System.Drawing.Size(178, 6);
		this.MnuExit.Name = "MnuExit";
		this.MnuExit.ShortcutKeys = ((global::System.Windows.Forms.Keys)((global::System.Windows.Forms.Keys.E | global::System.Windows.Forms.Keys.Control)));
		this.MnuExit.Size = new global::System.Drawing.Size(181, 24);
		this.MnuExit.Text = "E&xit";
		this.MnuExit.Click += new global::System.EventHandler(this.MnuExit_Click);
		this.MnuSearch.Name = "MnuSearch";
		this.MnuSearch.ShortcutKeys = ((global::System.Windows.Forms.Keys)((global::System.Windows.Forms.Keys.F | global::System.Windows.Forms.Keys.Control)));
		this.MnuSearch.Size = new global::System.Drawing.Size(74, 24);
		this.MnuSearch.Text = "&Search...";
		this.MnuSearch.Click += new global::System.EventHandler(this.MnuFind_Click);
		this.MnuToggleView.Checked = true;
		this.MnuToggleView.CheckState = global::System.Windows.Forms.CheckState.Checked;
		this.MnuToggleView.Name = "MnuToggleView";
		this.MnuToggleView.ShortcutKeys = ((global::System.Windows.Forms.Keys)((global::System.Windows.Forms.Keys.T | global::System.Windows.Forms.Keys.Control)));
		this.MnuToggleView.Size = new global::System.Drawing.Size(104, 24);
		this.MnuToggleView.Text = "&Toggle View";
		this.MnuToggleView.ToolTipText = "Toggle between TreeView and XML Editor";
		this.MnuToggleView.Click += new global::System.EventHandler(this.MnuToggleView_Click);
		this.MnuAbout.Name = "MnuAbout";
		this.MnuAbout.Size = new global::System.Drawing.Size(71, 24);
		this.MnuAbout.Text = "&About...";
		this.MnuAbout.Click += new global::System.EventHandler(this.MnuAbout_Click);
		this.TvMenuStrip.Items.AddRange(new global::System.Windows.Forms.ToolStripItem[] {
								   this.MnuInsertNode,
								   this.toolStripSeparator5,
								   this.MnuCutNode,
								   this.MnuCopyNode,
								   this.MnuPasteNode,
								   this.MnuPasteNodeHere,
								   this.MnuDeleteNode,
								   this.toolStripSeparator4,
								   this.MnuExpandAll,
								   this.MnuViewChildren,
								   this.toolStripSeparator2,
								   this.MnuMakeComment});
		this.TvMenuStrip.Name = "MnuTree";
		this.TvMenuStrip.Size = new global::System.Drawing.Size(188, 238);
		this.TvMenuStrip.Opening += new global::System.ComponentModel.CancelEventHandler(this.TvMenuStrip_Opening);
		this.MnuInsertNode.Name = "MnuInsertNode";
		this.MnuInsertNode.Size = new global::System.Drawing.Size(187, 24);
		this.MnuInsertNode.Text = "New Child Node";
		this.MnuInsertNode.Click += new global::System.EventHandler(this.MnuInsertNode_Click);
		this.toolStripSeparator5.Name = "toolStripSeparator5";
		this.toolStripSeparator5.Size = new global::System.Drawing.Size(184, 6);
		this.MnuCutNode.Name = "MnuCutNode";
		this.MnuCutNode.Size = new global::System.Drawing.Size(187, 24);
		this.MnuCutNode.Text = "Cut";
		this.MnuCutNode.Click += new global::System.EventHandler(this.MnuCutNode_Click);
		this.MnuCopyNode.Name = "MnuCopyNode";
		this.MnuCopyNode.Size = new global::System.Drawing.Size(187, 24);
		this.MnuCopyNode.Text = "Copy";
		this.MnuCopyNode.Click += new global::System.EventHandler(this.MnuCopyNode_Click);
		this.MnuPasteNode.Name = "MnuPasteNode";
		this.MnuPasteNode.Size = new global::System.Drawing.Size(187, 24);
		this.MnuPasteNode.Text = "Paste";
		this.MnuPasteNode.Click += new global::System.EventHandler(this.MnuPasteNode_Click);
		this.MnuPasteNodeHere.Name = "MnuPasteNodeHere";
		this.MnuPasteNodeHere.Size = new global::System.Drawing.Size(187, 24);
		this.MnuPasteNodeHere.Text = "Paste here";
		this.MnuPasteNodeHere.Click += new global::System.EventHandler(this.MnuPasteNodeHere_Click);
		this.MnuDeleteNode.Name = "MnuDeleteNode";
		this.MnuDeleteNode.Size = new global::System.Drawing.Size(187, 24);
		this.MnuDeleteNode.Text = "Delete";
		this.MnuDeleteNode.Click += new global::System.EventHandler(this.MnuDeleteNode_Click);
		this.toolStripSeparator4.Name = "toolStripSeparator4";
		this.toolStripSeparator4.Size = new global::System.Drawing.Size(184, 6);
		this.MnuExpandAll.Name = "MnuExpandAll";
		this.MnuExpandAll.Size = new global::System.Drawing.Size(187, 24);
		this.MnuExpandAll.Text = "Expand All";
		this.MnuExpandAll.Click += new global::System.EventHandler(this.MnuExpandAll_Click);
		this.MnuViewChildren.Name = "MnuViewChildren";
		this.MnuViewChildren.Size = new global::System.Drawing.Size(187, 24);
		this.MnuViewChildren.Text = "View Children";
		this.toolStripSeparator2.Name = "toolStripSeparator2";
		this.toolStripSeparator2.Size = new global::System.Drawing.Size(184, 6);
		this.MnuMakeComment.Name = "MnuMakeComment";
		this.MnuMakeComment.Size = new global::System.Drawing.Size(187, 24);
		this.MnuMakeComment.Text = "Make Comment";
		this.MnuMakeComment.Click += new global::System.EventHandler(this.MnuMakeComment_Click);
		this.XmlSyntaxDoc.Lines = new string[] {
					""};
		this.XmlSyntaxDoc.MaxUndoBufferSize = 1000;
		this.XmlSyntaxDoc.Modified = false;
		this.XmlSyntaxDoc.UndoStep = 0;
		this.MainSplitter.Dock = global::System.Windows.Forms.DockStyle.Fill;
		this.MainSplitter.Location = new global::System.Drawing.Point(0, 28);
		this.MainSplitter.Margin = new global::System.Windows.Forms.Padding(4);
		this.MainSplitter.Name = "MainSplitter";
		this.MainSplitter.Panel1.Controls.Add(this.TvDom);
		this.MainSplitter.Panel2.Controls.Add(this.RightSplitter);
		this.MainSplitter.Size = new global::System.Drawing.Size(1399, 707);
		this.MainSplitter.SplitterDistance = 464;
		this.MainSplitter.SplitterWidth = 5;
		this.MainSplitter.TabIndex = 3;
		this.TvDom.Dock = global::System.Windows.Forms.DockStyle.Fill;
		this.TvDom.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 10F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.TvDom.FullRowSelect = true;
		this.TvDom.HideSelection = false;
		this.TvDom.LabelEdit = true;
		this.TvDom.Location = new global::System.Drawing.Point(0, 0);
		this.TvDom.Margin = new global::System.Windows.Forms.Padding(4);
		this.TvDom.Name = "TvDom";
		this.TvDom.Size = new global::System.Drawing.Size(464, 707);
		this.TvDom.TabIndex = 2;
		this.TvDom.AfterLabelEdit += new global::System.Windows.Forms.NodeLabelEditEventHandler(this.TvDom_AfterLabelEdit);
		this.TvDom.NodeMouseClick += new global::System.Windows.Forms.TreeNodeMouseClickEventHandler(this.TvDom_NodeMouseClick);
		this.TvDom.BeforeSelect += new global::System.Windows.Forms.TreeViewCancelEventHandler(this.TvDom_BeforeSelect);
		this.RightSplitter.Dock = global::System.Windows.Forms.DockStyle.Fill;
		this.RightSplitter.Location = new global::System.Drawing.Point(0, 0);
		this.RightSplitter.Margin = new global::System.Windows.Forms.Padding(4);
		this.RightSplitter.Name = "RightSplitter";
		this.RightSplitter.Orientation = global::System.Windows.Forms.Orientation.Horizontal;
		this.RightSplitter.Panel1.Controls.Add(this.lblValue);
		this.RightSplitter.Panel1.Controls.Add(this.TxtValue);
		this.RightSplitter.Panel2.Controls.Add(this.LstAttribs);
		this.RightSplitter.Panel2.Controls.Add(this.TbAttribList);
		this.RightSplitter.Size = new global::System.Drawing.Size(930, 707);
		this.RightSplitter.SplitterDistance = 255;
		this.RightSplitter.SplitterWidth = 5;
		this.RightSplitter.TabIndex = 0;
		this.lblValue.AutoSize = true;
		this.lblValue.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 10F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.lblValue.ForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
		this.lblValue.Location = new global::System.Drawing.Point(4, 6);
		this.lblValue.Margin = new global::System.Windows.Forms.Padding(4, 0, 4, 0);
		this.lblValue.Name = "label1";
		this.lblValue.Size = new global::System.Drawing.Size(51, 20);
		this.lblValue.TabIndex = 1;
		this.lblValue.Text = "Value";
		this.TxtValue.Anchor = ((global::System.Windows.Forms.AnchorStyles)((((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Bottom) 
								| global::System.Windows.Forms.AnchorStyles.Left) 
								| global::System.Windows.Forms.AnchorStyles.Right)));
		this.TxtValue.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 11F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.TxtValue.Location = new global::System.Drawing.Point(0, 26);
		this.TxtValue.Margin = new global::System.Windows.Forms.Padding(4);
		this.TxtValue.Name = "TxtValue";
		this.TxtValue.Size = new global::System.Drawing.Size(929, 229);
		this.TxtValue.TabIndex = 0;
		this.TxtValue.Text = "";
		this.TxtValue.TextChanged += new global::System.EventHandler(this.txtValue_TextChanged);
		this.TbAttribList.GripStyle = global::System.Windows.Forms.ToolStripGripStyle.Hidden;
		this.TbAttribList.Items.AddRange(new global::System.Windows.Forms.ToolStripItem[] {
								   this.TsBtnAdd,
								   this.TsBtnDelete});
		this.TbAttribList.Location = new global::System.Drawing.Point(0, 0);
		this.TbAttribList.Name = "TbAttribList";
		this.TbAttribList.Size = new global::System.Drawing.Size(930, 27);
		this.TbAttribList.TabIndex = 3;
		this.TbAttribList.Text = "toolStrip1";
		this.TsBtnAdd.DisplayStyle = global::System.Windows.Forms.ToolStripItemDisplayStyle.Text;
		this.TsBtnAdd.Enabled = false;
		this.TsBtnAdd.Image = ((global::System.Drawing.Image)(resources.GetObject("TsBtnAdd.Image")));
		this.TsBtnAdd.ImageTransparentColor = global::System.Drawing.Color.Magenta;
		this.TsBtnAdd.Name = "TsBtnAdd";
		this.TsBtnAdd.Size = new global::System.Drawing.Size(41, 24);
		this.TsBtnAdd.Text = "Add";
		this.TsBtnAdd.ToolTipText = "Add Attribute";
		this.TsBtnAdd.Click += new global::System.EventHandler(this.TsBtnAdd_Click);
		this.TsBtnDelete.DisplayStyle = global::System.Windows.Forms.ToolStripItemDisplayStyle.Text;
		this.TsBtnDelete.Enabled = false;
		this.TsBtnDelete.Image = ((global::System.Drawing.Image)(resources.GetObject("TsBtnDelete.Image")));
		this.TsBtnDelete.ImageTransparentColor = global::System.Drawing.Color.Magenta;
		this.TsBtnDelete.Name = "TsBtnDelete";
		this.TsBtnDelete.Size = new global::System.Drawing.Size(57, 24);
		this.TsBtnDelete.Text = "Delete";
		this.TsBtnDelete.ToolTipText = "Delete Attribute";
		this.TsBtnDelete.Click += new global::System.EventHandler(this.TsBtnDelete_Click);
		this.XmlEditor.ActiveView = global::Alsing.Windows.Forms.ActiveView.BottomRight;
		this.XmlEditor.AutoListPosition = null;
		this.XmlEditor.AutoListSelectedText = "a123";
		this.XmlEditor.AutoListVisible = false;
		this.XmlEditor.BackColor = global::System.Drawing.Color.White;
		this.XmlEditor.BorderStyle = global::Alsing.Windows.Forms.BorderStyle.None;
		this.XmlEditor.CopyAsRTF = false;
		this.XmlEditor.Dock = global::System.Windows.Forms.DockStyle.Fill;
		this.XmlEditor.Document = this.XmlSyntaxDoc;
		this.XmlEditor.FontName = "Courier new";
		this.XmlEditor.FontSize = 11F;
		this.XmlEditor.ImeMode = global::System.Windows.Forms.ImeMode.NoControl;
		this.XmlEditor.InfoTipCount = 1;
		this.XmlEditor.InfoTipPosition = null;
		this.XmlEditor.InfoTipSelectedIndex = 1;
		this.XmlEditor.InfoTipVisible = false;
		this.XmlEditor.Location = new global::System.Drawing.Point(0, 28);
		this.XmlEditor.LockCursorUpdate = false;
		this.XmlEditor.Name = "XmlEditor";
		this.XmlEditor.ShowScopeIndicator = false;
		this.XmlEditor.Size = new global::System.Drawing.Size(1399, 707);
		this.XmlEditor.SmoothScroll = false;
		this.XmlEditor.SplitviewH = -4;
		this.XmlEditor.SplitviewV = -4;
		this.XmlEditor.TabGuideColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(233)))), ((int)(((byte)(233)))));
		this.XmlEditor.TabIndex = 4;
		this.XmlEditor.Visible = false;
		this.XmlEditor.WhitespaceColor = global::System.Drawing.SystemColors.ControlDark;
		this.XmlEditor.TextChanged += new global::System.EventHandler(this.XmlEditor_TextChanged);
		this.LstAttribs.Columns.AddRange(new global::System.Windows.Forms.ColumnHeader[] {
								   this.ClmName,
								   this.ClmValue});
		this.LstAttribs.Dock = global::System.Windows.Forms.DockStyle.Fill;
		this.LstAttribs.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 10F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.LstAttribs.FullRowSelect = true;
		this.LstAttribs.HeaderStyle = global::System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
		this.LstAttribs.HideSelection = false;
		this.LstAttribs.Location = new global::System.Drawing.Point(0, 27);
		this.LstAttribs.MultiSelect = false;
		this.LstAttribs.Name = "LstAttribs";
		this.LstAttribs.Size = new global::System.Drawing.Size(930, 420);
		this.LstAttribs.TabIndex = 5;
		this.LstAttribs.UseCompatibleStateImageBehavior = false;
		this.LstAttribs.View = global::System.Windows.Forms.View.Details;
		this.LstAttribs.Resize += new global::System.EventHandler(this.LstAttribs_Resize);
		this.LstAttribs.OnEndEdit += new global::DataEventHandler(this.LstAttribs_OnEnd);
		this.ClmName.Text = "Attribute";
		this.ClmName.Width = 158;
		this.ClmValue.Text = "Value";
		this.ClmValue.Width = 756;
		this.AutoScaleDimensions = new global::System.Drawing.SizeF(8F, 16F);
		this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
		this.ClientSize = new global::System.Drawing.Size(1399, 735);
		this.Controls.Add(this.MainSplitter);
		this.Controls.Add(this.XmlEditor);
		this.Controls.Add(this.MnuMain);
		this.Icon = ((global::System.Drawing.Icon)(resources.GetObject("$this.Icon")));
		this.MainMenuStrip = this.MnuMain;
		this.Margin = new global::System.Windows.Forms.Padding(4);
		this.Name = "MainFrm";
		this.Text = "Simple XML Editor";
		this.WindowState = global::System.Windows.Forms.FormWindowState.Maximized;
		this.Load += new global::System.EventHandler(this.MainFrm_Load);
		this.FormClosing += new global::System.Windows.Forms.FormClosingEventHandler(this.MainFrm_FormClosing);
		this.MnuMain.ResumeLayout(false);
		this.MnuMain.PerformLayout();
		this.TvMenuStrip.ResumeLayout(false);
		this.MainSplitter.Panel1.ResumeLayout(false);
		this.MainSplitter.Panel2.ResumeLayout(false);
		this.MainSplitter.ResumeLayout(false);
		this.RightSplitter.Panel1.ResumeLayout(false);
		this.RightSplitter.Panel1.PerformLayout();
		this.RightSplitter.Panel2.ResumeLayout(false);
		this.RightSplitter.Panel2.PerformLayout();
		this.RightSplitter.ResumeLayout(false);
		this.TbAttribList.ResumeLayout(false);
		this.TbAttribList.PerformLayout();
		this.ResumeLayout(false);
		this.PerformLayout();
	}
	#endregion

	private global::System.Windows.Forms.MenuStrip MnuMain;
	private global::System.Windows.Forms.ToolStripMenuItem MnuFile;
	private global::System.Windows.Forms.ToolStripMenuItem MnuFileNew;
	private global::System.Windows.Forms.ToolStripMenuItem MnuFileOpen;
	private global::System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
	private global::System.Windows.Forms.ToolStripMenuItem MnuFileSave;
	private global::System.Windows.Forms.ToolStripMenuItem MnuFileSaveAs;
	private global::System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
	private global::System.Windows.Forms.ToolStripMenuItem encodingToolStripMenuItem;
	private global::System.Windows.Forms.ToolStripMenuItem MnuEncodingUtf8;
	private global::System.Windows.Forms.ToolStripMenuItem MnuEncodingUtf16;
	private global::System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
	private global::System.Windows.Forms.ToolStripMenuItem MnuExit;
	private global::System.Windows.Forms.ToolStripMenuItem MnuSearch;
	private global::System.Windows.Forms.ToolStripMenuItem MnuToggleView;
	private global::System.Windows.Forms.ToolStripMenuItem MnuAbout;
	private global::System.Windows.Forms.ContextMenuStrip TvMenuStrip;
	private global::System.Windows.Forms.ToolStripMenuItem MnuInsertNode;
	private global::System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
	private global::System.Windows.Forms.ToolStripMenuItem MnuCutNode;
	private global::System.Windows.Forms.ToolStripMenuItem MnuCopyNode;
	private global::System.Windows.Forms.ToolStripMenuItem MnuPasteNode;
	private global::System.Windows.Forms.ToolStripMenuItem MnuPasteNodeHere;
	private global::System.Windows.Forms.ToolStripMenuItem MnuDeleteNode;
	private global::System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
	private global::System.Windows.Forms.ToolStripMenuItem MnuExpandAll;
	private global::System.Windows.Forms.ToolStripMenuItem MnuViewChildren;
	private global::System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
	private global::System.Windows.Forms.ToolStripMenuItem MnuMakeComment;
	private global::Alsing.SourceCode.SyntaxDocument XmlSyntaxDoc;
	private global::System.Windows.Forms.SplitContainer MainSplitter;
	private global::System.Windows.Forms.TreeView TvDom;
	private global::System.Windows.Forms.SplitContainer RightSplitter;
	private global::System.Windows.Forms.Label lblValue;
	private global::System.Windows.Forms.RichTextBox TxtValue;
	private global::AttribListView LstAttribs;
	private global::System.Windows.Forms.ColumnHeader ClmName;
	private global::System.Windows.Forms.ColumnHeader ClmValue;
	private global::System.Windows.Forms.ToolStrip TbAttribList;
	private global::System.Windows.Forms.ToolStripButton TsBtnAdd;
	private global::System.Windows.Forms.ToolStripButton TsBtnDelete;
	private global::Alsing.Windows.Forms.SyntaxBoxControl XmlEditor;
}
