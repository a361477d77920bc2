using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// a list view whose cells can be edited in place with a ListEditTextBox
/// </summary>
class AttribListView : ListView
{
	private List<Point> m_EditableCells = new List<Point>();   //X is the row (-1 for every row), Y the column
	private bool m_DoubleClickActivation;
	private ListEditTextBox m_EditBox;
	private int m_EditRow = -1;
	private int m_EditColumn;

	internal event DataEventHandler OnEndEdit;

	/// <summary>
	/// true when an edit opens on a double click instead of a single click
	/// </summary>
	internal bool DoubleClickActivation
	{
		get { return m_DoubleClickActivation; }
		set { m_DoubleClickActivation = value; }
	}

	/// <summary>
	/// makes a cell editable; row -1 makes the column editable in every row
	/// </summary>
	internal void AddEditableCell(int row, int column)
	{
		m_EditableCells.Add(new Point(row, column));
	}

	protected override void OnMouseClick(MouseEventArgs e)
	{
		base.OnMouseClick(e);
		if (!m_DoubleClickActivation)
		{
			EditCellAt(e.Location);
		}
	}
	protected override void OnMouseDoubleClick(MouseEventArgs e)
	{
		base.OnMouseDoubleClick(e);
		if (m_DoubleClickActivation)
		{
			EditCellAt(e.Location);
		}
	}

	private void EditCellAt(Point location)
	{
		ListViewItem item = GetItemAt(location.X, location.Y);
		if (item == null)
		{
			return;
		}
		// The column is found from the column widths, left to right.
		int left = item.Bounds.Left;
		for (int column = 0; column < Columns.Count && column < item.SubItems.Count; column++)
		{
			int width = Columns[column].Width;
			if (location.X < left + width)
			{
				if (m_EditableCells.Contains(new Point(item.Index, column)) || m_EditableCells.Contains(new Point(-1, column)))
				{
					BeginEdit(item, column, new Rectangle(left, item.Bounds.Top, width, item.Bounds.Height));
				}
				return;
			}
			left += width;
		}
	}
	private void BeginEdit(ListViewItem item, int column, Rectangle bounds)
	{
		EndEdit(false);
		if (m_EditBox == null)
		{
			m_EditBox = new ListEditTextBox(this);
			m_EditBox.BorderStyle = BorderStyle.FixedSingle;
			m_EditBox.Leave += delegate { EndEdit(false); };
			Controls.Add(m_EditBox);
		}
		m_EditRow = item.Index;
		m_EditColumn = column;
		m_EditBox.Bounds = bounds;
		m_EditBox.Text = item.SubItems[column].Text;
		m_EditBox.Visible = true;
		m_EditBox.BringToFront();
		m_EditBox.Focus();
		m_EditBox.SelectAll();
	}

	/// <summary>
	/// closes the edit box; unless cancelled, OnEndEdit is raised and the new text goes into the
	/// cell when no handler cancelled it
	/// </summary>
	internal void EndEdit(bool cancel)
	{
		if (m_EditRow < 0)
		{
			return;
		}
		int row = m_EditRow;
		m_EditRow = -1;
		m_EditBox.Visible = false;
		if (cancel || row >= Items.Count)
		{
			return;
		}
		ListViewItem.ListViewSubItem cell = Items[row].SubItems[m_EditColumn];
		AttributeEndEditEventArgs args = new AttributeEndEditEventArgs(row, m_EditColumn, cell.Text, m_EditBox.Text);
		if (OnEndEdit != null)
		{
			OnEndEdit(this, args);
		}
		if (!args.Cancel)
		{
			cell.Text = args.NewText;
		}
	}
}
