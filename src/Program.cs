/*
 * Entry point: passes the first command-line argument, or null when there is none, to MainForm and
 * runs it; an exception reaching Main is shown in a message box.
 */
using System;
using System.Windows.Forms;

static class Program
{
    /// <summary>
    /// The main entry point for the application.
    /// </summary>
    [STAThread]
    static void Main(string[] args)
    {
        try
        {
            string param = null;
            if (null != args && args.Length > 0)
                param = args[0];
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Show form
            Application.Run(new MainForm(param));
        }
        catch (Exception err)
        {
            System.Windows.Forms.MessageBox.Show(err.Message);
        }
    }
}
