/*
 * Ends the owning AttribListView's in-place edit when Return, Tab or Escape is pressed, cancelling
 * it for Escape; other keys edit the text as usual.
 */
using System.Windows.Forms;

class ListEditTextBox : TextBox
{
    private AttribListView ownerListView;

    internal ListEditTextBox(AttribListView listView)
    {
        ownerListView = listView;
    }

    protected override void OnKeyDown(KeyEventArgs e)
    {
        if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab || e.KeyCode == Keys.Escape)
        {
            e.Handled = true;
            e.SuppressKeyPress = true;
            ownerListView.EndEdit(e.KeyCode == Keys.Escape);
        }
        else
            base.OnKeyDown(e);
    }
}
