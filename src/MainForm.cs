using System.Windows.Forms;

namespace FileManager
{
	/// <summary>
	/// The main window of the application.
	/// </summary>
	public class MainForm : Form
	{
		public MainForm()
		{
			Text = "File Manager";
			BackgroundImage = Properties.Resources.vista1_pnlBg;
		}
	}
}
