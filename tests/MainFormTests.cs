using System.IO;
using System.Windows.Forms;
using Xunit;

public class MainFormTests
{
	const string Sample = "<?xml version=\"1.0\" encoding=\"utf-8\"?>\r\n<root a=\"1\">\r\n  <!-- note -->\r\n  <child>text &amp; more</child>\r\n  <data><![CDATA[x < y]]></data>\r\n</root>\r\n";

	[Fact]
	public void StartWithFileShowsItInTheTree()
	{
		string file = Ui.WriteTemp(Sample);
		MainForm form = Ui.Start(file);
		try
		{
			TreeView tree = Ui.Get<TreeView>(form, "TvDom");
			TreeNode root = tree.Nodes[0];
			Assert.Equal(string.Format("{0} ({1})", Path.GetFileName(file), Path.GetDirectoryName(file)), root.Text);
			Assert.Equal(new[] { "xml", "root" }, new[] { root.Nodes[0].Text, root.Nodes[1].Text });
			Assert.Equal(new[] { "#comment", "child", "data" }, new[] { root.Nodes[1].Nodes[0].Text, root.Nodes[1].Nodes[1].Text, root.Nodes[1].Nodes[2].Text });
		}
		finally
		{
			Ui.Stop(form);
		}
	}
}
