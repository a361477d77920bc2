using System.Windows.Forms;

/// <summary>
/// shows the program's name and version
/// </summary>
partial class AboutDialog : Form
{
	internal AboutDialog()
	{
		InitializeComponent();
		LblVersion.Text = "Version " + typeof(AboutDialog).Assembly.GetName().Version;
	}
}
