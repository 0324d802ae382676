using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Jalberia.Softwares;
using Jalberia.Softwares.GoodName.UI.Controls;
using Xunit;

// Windows Forms under Mono is not safe on several threads at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GoodName.Tests
{
	/// <summary>
	/// A shown MainForm and a temporary folder of real files, with the means to drive them as a
	/// user does: menu items, buttons and the dialogs that they open.
	/// </summary>
	public abstract class UiTest : IDisposable
	{
		protected readonly string dir = Path.Combine(Path.GetTempPath(), "goodname-" + Guid.NewGuid().ToString("N"));
		protected readonly MainForm main = new MainForm();
		protected readonly FileListView list;

		protected UiTest()
		{
			Directory.CreateDirectory(dir);
			main.Show();
			list = (FileListView)main.Controls.Find("fileListView", true)[0];
		}

		public void Dispose()
		{
			main.Dispose();
			Directory.Delete(dir, true);
		}

		/// <summary>Makes files (or, for names ending in a slash, folders) and lists them in order.</summary>
		protected string[] Add(params string[] names)
		{
			string[] paths = names.Select(n => Path.Combine(dir, n.TrimEnd('/'))).ToArray();
			for (int i = 0; i < names.Length; i++)
			{
				if (names[i].EndsWith("/")) Directory.CreateDirectory(paths[i]);
				else File.WriteAllText(paths[i], names[i]);
			}
			list.AddFiles(paths);
			return paths;
		}

		protected string[] OnDisk()
		{
			return Directory.GetFileSystemEntries(dir).Select(Path.GetFileName).OrderBy(n => n, StringComparer.Ordinal).ToArray();
		}

		protected string[] Names()
		{
			return list.Items.Cast<ListViewItem>().Select(i => i.Text + i.SubItems[1].Text).ToArray();
		}

		protected void Click(string menuItem)
		{
			((MenuItem)typeof(MainForm).GetField(menuItem, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(main)).PerformClick();
		}

		protected static T Find<T>(Control root, string name) where T : Control
		{
			return (T)root.Controls.Find(name, true)[0];
		}

		protected static System.Collections.Generic.IEnumerable<Control> All(Control root)
		{
			return root.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));
		}

		/// <summary>The wizard's page 3 text set to plain text.</summary>
		protected static Action<Control> Plain(string text)
		{
			return page3 => Find<TextBox>(page3, "normalStringText").Text = text;
		}

		/// <summary>Which of the wizard's end pages, Page6 or Page7, is shown.</summary>
		protected static string FinalStep(TSWizards.BaseWizard wizard)
		{
			return wizard.GetStep("Page6").Parent != null ? "Page6" : wizard.GetStep("Page7").Parent != null ? "Page7" : null;
		}

		protected static void Press(Form form, string button)
		{
			Find<Button>(form, button).PerformClick();
		}

		/// <summary>
		/// Clicks the menu item, and once the dialog it opens is shown runs the script on it. The
		/// script must close the dialog; if it throws, the dialog is closed and the error rethrown.
		/// </summary>
		protected void Dialog<T>(string menuItem, Action<T> script) where T : Form
		{
			Exception error = null;
			int ticks = 0;
			// A timer, unlike Application.Idle, goes on ticking in the dialog's own message loop.
			// The script waits a few ticks after the dialog shows, for Mono's file dialog to set
			// itself up.
			var timer = new Timer { Interval = 50 };
			timer.Tick += delegate
			{
				T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && f != main);
				if (form == null || ++ticks < 3) return;
				timer.Stop();
				try { script(form); }
				catch (Exception e) { error = e; form.Close(); }
			};
			timer.Start();
			Click(menuItem);
			timer.Dispose();
			if (error != null) throw new Exception("in the dialog", error);
		}
	}
}
