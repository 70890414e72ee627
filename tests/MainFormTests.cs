using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace FileManager.Tests
{
	public class MainFormTests
	{
		/// <summary>
		/// Files dropped onto the main window are opened.
		/// </summary>
		[Fact]
		public void DroppedFilesAreOpened()
		{
			string folder = NewFolder();
			string first = Script(folder, "first.sh");
			string second = Script(folder, "second.sh");
			using (var form = new MainForm())
			{
				var data = new DataObject(DataFormats.FileDrop, new[] { first, second });
				Assert.Equal(DragDropEffects.Copy, Raise(form, "OnDragEnter", data));
				Raise(form, "OnDragDrop", data);
			}
			AssertOpened(first);
			AssertOpened(second);
		}

		/// <summary>
		/// Dragged text is refused, and elements of the dropped array that are not paths are skipped.
		/// </summary>
		[Fact]
		public void TextIsRefusedAndNonPathsAreSkipped()
		{
			string script = Script(NewFolder(), "script.sh");
			using (var form = new MainForm())
			{
				Assert.Equal(DragDropEffects.None, Raise(form, "OnDragEnter", new DataObject(DataFormats.Text, "text")));
				form.OpenFiles(new object[] { 42, script });
			}
			AssertOpened(script);
		}

		private static DragDropEffects Raise(Form form, string method, IDataObject data)
		{
			var e = new DragEventArgs(data, 0, 0, 0, DragDropEffects.All, DragDropEffects.None);
			typeof(Control).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { e });
			return e.Effect;
		}

		private static string NewFolder()
		{
			return Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName;
		}

		/// <summary>
		/// Writes an executable script that leaves a marker beside itself when it is run.
		/// </summary>
		private static string Script(string folder, string name)
		{
			string path = Path.Combine(folder, name);
			File.WriteAllText(path, "#!/bin/sh\ntouch \"$0.opened\"\n");
			Process.Start("chmod", "+x \"" + path + "\"").WaitForExit();
			return path;
		}

		private static void AssertOpened(string path)
		{
			for (int i = 0; i < 100 && !File.Exists(path + ".opened"); i++)
			{
				Thread.Sleep(100);
			}
			Assert.True(File.Exists(path + ".opened"), path + " was not opened");
		}
	}
}
