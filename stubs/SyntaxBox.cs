// Stand-in for the outside editor component (Alsing SyntaxBox: SyntaxDocument and
// SyntaxBoxControl), which no package registry here serves. It holds only the members that
// MainForm and its designer use: the document keeps the text, and the control edits that text
// in a plain multiline text box, with no syntax colouring. The other visual settings are plain
// values.
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using Alsing.SourceCode;

namespace Alsing.SourceCode
{
	public class SyntaxDocument : Component
	{
		private string m_Text = "";

		public SyntaxDocument(IContainer container)
		{
			container.Add(this);
		}

		/// <summary>
		/// raised when the text is set
		/// </summary>
		internal event EventHandler Change;

		public string Text
		{
			get { return m_Text; }
			set
			{
				m_Text = value ?? "";
				if (Change != null)
				{
					Change(this, EventArgs.Empty);
				}
			}
		}
		public string[] Lines
		{
			get { return m_Text.Split(new string[] { "\r\n", "\n" }, StringSplitOptions.None); }
			set { Text = string.Join("\r\n", value); }
		}
		public int MaxUndoBufferSize { get; set; }
		public bool Modified { get; set; }
		public int UndoStep { get; set; }

		/// <summary>
		/// loads the syntax definition, an XML file embedded in the assembly; fails when it is
		/// missing or not XML
		/// </summary>
		public void SetSyntaxFromEmbeddedResource(Assembly assembly, string resourceName)
		{
			using (Stream stream = assembly.GetManifestResourceStream(resourceName))
			{
				if (stream == null)
				{
					throw new FileNotFoundException("Syntax definition not found", resourceName);
				}
				new XmlDocument().Load(stream);
			}
		}
	}
}

namespace Alsing.Windows.Forms
{
	public enum ActiveView { TopLeft, TopRight, BottomLeft, BottomRight }
	public enum BorderStyle { None, FixedSingle, Fixed3D }

	public class SyntaxBoxControl : Control
	{
		private TextBox m_Box = new TextBox();
		private SyntaxDocument m_Document;
		private bool m_Updating;        //true while the box takes the document's text
		private string m_FontName = "Courier New";
		private float m_FontSize = 10F;

		public SyntaxBoxControl()
		{
			m_Box.Multiline = true;
			m_Box.AcceptsReturn = true;
			m_Box.AcceptsTab = true;
			m_Box.WordWrap = false;
			m_Box.ScrollBars = ScrollBars.Both;
			m_Box.Dock = DockStyle.Fill;
			m_Box.TextChanged += Box_TextChanged;
			Controls.Add(m_Box);
		}

		public SyntaxDocument Document
		{
			get { return m_Document; }
			set
			{
				if (m_Document != null)
				{
					m_Document.Change -= Document_Change;
				}
				m_Document = value;
				m_Document.Change += Document_Change;
				Document_Change(m_Document, EventArgs.Empty);
			}
		}
		public string FontName
		{
			get { return m_FontName; }
			set { m_FontName = value; m_Box.Font = new Font(m_FontName, m_FontSize); }
		}
		public float FontSize
		{
			get { return m_FontSize; }
			set { m_FontSize = value; m_Box.Font = new Font(m_FontName, m_FontSize); }
		}
		public ActiveView ActiveView { get; set; }
		public Point? AutoListPosition { get; set; }
		public string AutoListSelectedText { get; set; }
		public bool AutoListVisible { get; set; }
		public BorderStyle BorderStyle { get; set; }
		public bool CopyAsRTF { get; set; }
		public int InfoTipCount { get; set; }
		public Point? InfoTipPosition { get; set; }
		public int InfoTipSelectedIndex { get; set; }
		public bool InfoTipVisible { get; set; }
		public bool LockCursorUpdate { get; set; }
		public bool ShowScopeIndicator { get; set; }
		public bool SmoothScroll { get; set; }
		public int SplitviewH { get; set; }
		public int SplitviewV { get; set; }
		public Color TabGuideColor { get; set; }
		public Color WhitespaceColor { get; set; }

		/// <summary>
		/// opens a small window whose Find Next selects the next match after the selection
		/// </summary>
		public void ShowFind()
		{
			Form form = new Form();
			TextBox findBox = new TextBox();
			Button findNext = new Button();
			form.Text = "Find";
			form.FormBorderStyle = FormBorderStyle.FixedToolWindow;
			form.ClientSize = new Size(300, 40);
			findBox.SetBounds(8, 10, 190, 22);
			findNext.SetBounds(206, 8, 86, 26);
			findNext.Text = "Find Next";
			findNext.Click += delegate
			{
				int start = m_Box.SelectionStart + m_Box.SelectionLength;
				int index = findBox.Text.Length == 0 ? -1 : m_Box.Text.IndexOf(findBox.Text, start, StringComparison.OrdinalIgnoreCase);
				if (index < 0)
				{
					MessageBox.Show(form, string.Format("\"{0}\" was not found.", findBox.Text), form.Text);
					return;
				}
				m_Box.Select(index, findBox.Text.Length);
				m_Box.ScrollToCaret();
			};
			form.Controls.Add(findBox);
			form.Controls.Add(findNext);
			form.AcceptButton = findNext;
			form.Show(FindForm());
		}

		protected override void OnGotFocus(EventArgs e)
		{
			base.OnGotFocus(e);
			m_Box.Focus();
		}
		private void Document_Change(object sender, EventArgs e)
		{
			if (m_Box.Text != m_Document.Text)
			{
				m_Updating = true;
				m_Box.Text = m_Document.Text;
				m_Updating = false;
			}
			OnTextChanged(EventArgs.Empty);
		}
		private void Box_TextChanged(object sender, EventArgs e)
		{
			if (!m_Updating)
			{
				m_Document.Text = m_Box.Text;
			}
		}
	}
}
