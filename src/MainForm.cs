using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace FileManager
{
	/// <summary>
	/// The main window of the application; files dropped onto it are opened.
	/// </summary>
	public class MainForm : Form, IDropFileTarget
	{
		public MainForm()
		{
			Text = "File Manager";
			BackgroundImage = Properties.Resources.vista1_pnlBg;
			AllowDrop = true;
			DragEnter += MainForm_DragEnter;
			DragDrop += MainForm_DragDrop;
		}

		private void MainForm_DragEnter(object sender, DragEventArgs e)
		{
			e.Effect = e.Data.GetDataPresent(DataFormats.FileDrop) ? DragDropEffects.Copy : DragDropEffects.None;
		}

		private void MainForm_DragDrop(object sender, DragEventArgs e)
		{
			OpenFiles((Array)e.Data.GetData(DataFormats.FileDrop));
		}

		/// <summary>
		/// Opens each path of the array as the shell does; elements that are not paths are skipped.
		/// </summary>
		public void OpenFiles(Array files)
		{
			foreach (object file in files)
			{
				string path = file as string;
				if (path != null)
				{
					Process.Start(path);
				}
			}
		}
	}
}
