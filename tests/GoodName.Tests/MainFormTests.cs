/*
 * Checks the main window's file list and menu: adding files through the open dialog or by a drop,
 * removing, moving and sorting items, exiting, and the version dialog. Private members are reached
 * by reflection. The dialog's start folder is set through the fileSelectDialog field, and drops
 * and column clicks call FileListView's protected OnDragDrop and OnColumnClick directly, so no
 * real mouse action is needed.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Jalberia.Softwares.GoodName.UI.Controls;
using Jalberia.Softwares.GoodName.UI.Forms;
using Xunit;

namespace GoodName.Tests
{
	public class MainFormTests : UiTest
	{
		[Fact]
		public void AddMenuAddsTheFilesChosenInTheDialog()
		{
			File.WriteAllText(Path.Combine(dir, "a.txt"), "");
			File.WriteAllText(Path.Combine(dir, "b.jpg"), "");
			// The user opens the dialog in the folder of the files.
			((OpenFileDialog)typeof(Jalberia.Softwares.MainForm).GetField("fileSelectDialog", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(main)).InitialDirectory = dir;

			Dialog<Form>("fileAddMenuButton", dialog =>
			{
				// The first combo box with empty text is taken as the file name box. Two quoted
				// names select both files at once, and Open confirms the choice.
				All(dialog).OfType<ComboBox>().First(c => c.Text == "").Text = "\"a.txt\" \"b.jpg\"";
				All(dialog).OfType<Button>().First(b => b.Text == "Open").PerformClick();
			});

			// The names are sorted before comparing, so the check does not depend on the order in
			// which the dialog returns the files.
			Assert.Equal(new[] { "a.txt", "b.jpg" }, Names().OrderBy(n => n).ToArray());
		}

		[Fact]
		public void DropAddsFilesAndFoldersOnceWithTheirColumnsAndImages()
		{
			string folder = Path.Combine(dir, "pics.v2");
			string file = Path.Combine(dir, "report.txt");
			Directory.CreateDirectory(folder);
			File.WriteAllText(file, "");

			// The file is dropped twice in one drop and once more in a second drop, yet it is
			// listed only once: two items in all.
			Drop(folder, file, file);
			Drop(file);

			Assert.Equal(2, list.Items.Count);
			ListViewItem f = list.Items[0], g = list.Items[1];
			// pics.v2 is split at its last dot like a file name, into pics and .v2. The third
			// column is the containing folder with a trailing backslash.
			Assert.Equal(new[] { "pics", ".v2", dir + "\\" }, f.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray());
			// A folder gets image 0 and a file gets image 1.
			Assert.Equal(0, f.ImageIndex);
			Assert.Equal(new[] { "report", ".txt", dir + "\\" }, g.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray());
			Assert.Equal(1, g.ImageIndex);
			// GetFiles returns the full paths in list order, so the folder comes first.
			Assert.Equal(new[] { folder, file }, main.GetFiles().Select(p => p.Replace('\\', '/')).ToArray());
		}

		[Fact]
		public void DropOfADriveRootListsItAndTheFilesAfterIt()
		{
			string root = Path.GetPathRoot(dir), file = Path.Combine(dir, "report.txt");
			File.WriteAllText(file, "");

			Drop(root, file);

			// Each item's Tag holds its dropped path, so the drive root is listed first with the
			// file after it.
			Assert.Equal(new object[] { root, file }, list.Items.Cast<ListViewItem>().Select(i => i.Tag).ToArray());
		}

		/// <summary>
		/// Builds a FileDrop data object from the paths and passes it straight to the list's
		/// OnDragDrop, with Copy as both allowed and chosen effect.
		/// </summary>
		private void Drop(params string[] paths)
		{
			var data = new DataObject(DataFormats.FileDrop, paths);
			typeof(FileListView).GetMethod("OnDragDrop", BindingFlags.NonPublic | BindingFlags.Instance)
				.Invoke(list, new object[] { new DragEventArgs(data, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy) });
		}

		[Fact]
		public void RemoveTakesTheSelectedItemsOut()
		{
			// Items 1 and 3 are b and d, so removing them leaves a and c.
			Add("a", "b", "c", "d");
			list.Items[1].Selected = true;
			list.Items[3].Selected = true;

			Click("fileRemoveMenuButton");

			Assert.Equal(new[] { "a", "c" }, Names());
		}

		/// <summary>
		/// Up with 1 and 3 moves b and d each above its neighbour. With 0, 1 and 3, a is at the top
		/// and cannot move, b stays behind it, and only d moves up. Down with 3, 4 and 1, e is at
		/// the bottom, d stays above it, and only b moves down, whatever order the indices are
		/// given in.
		/// </summary>
		[Theory]
		[InlineData("itemUpMenuButton", new[] { 1, 3 }, "b a d c e")]
		[InlineData("itemUpMenuButton", new[] { 0, 1, 3 }, "a b d c e")]
		[InlineData("itemDownButton", new[] { 1, 3 }, "a c b e d")]
		[InlineData("itemDownButton", new[] { 3, 4, 1 }, "a c b d e")]
		public void MovesShiftTheSelectedItemsByOnePlaceAndStopAtTheEnds(string menuItem, int[] selected, string expected)
		{
			Add("a", "b", "c", "d", "e");
			foreach (int i in selected) list.Items[i].Selected = true;

			Click(menuItem);

			Assert.Equal(expected, string.Join(" ", Names()));
			// Every moved item stays selected.
			Assert.Equal(selected.Length, list.SelectedItems.Count);
			// Each row's columns are drawn on that row.
			Assert.All(list.Items.Cast<ListViewItem>(), item => Assert.Equal(item.Bounds.Y, item.SubItems[2].Bounds.Y));
		}

		[Fact]
		public void ColumnClicksSortAscendingThenDescending()
		{
			Add("b.txt", "c.jpg", "a.png");
			MethodInfo click = typeof(FileListView).GetMethod("OnColumnClick", BindingFlags.NonPublic | BindingFlags.Instance);

			// Column 0 holds the name, so the first click gives a.png, b.txt, c.jpg, ascending.
			click.Invoke(list, new object[] { new ColumnClickEventArgs(0) });
			Assert.Equal(new[] { "a.png", "b.txt", "c.jpg" }, Names());

			// Column 1 holds the extension. b.txt, a.png, c.jpg is .txt, .png, .jpg, descending,
			// so the second click reverses the order even though it is on another column.
			click.Invoke(list, new object[] { new ColumnClickEventArgs(1) });
			Assert.Equal(new[] { "b.txt", "a.png", "c.jpg" }, Names());
		}

		[Fact]
		public void ExitClosesTheWindow()
		{
			Click("endMenuButton");

			// Exit leaves the main form hidden.
			Assert.False(main.Visible);
		}

		[Fact]
		public void VersionDialogShowsTheAssemblyVersion()
		{
			string text = null;
			Dialog<VersionForm>("versionMenuButton", dialog =>
			{
				// Joins the text of every control, so the checks pass whichever label holds the
				// product name or the version.
				text = string.Join("\n", dialog.Controls.Cast<Control>().Select(c => c.Text));
				Press(dialog, "okButton");
			});

			Assert.Contains("ぐっ☆ねぃむ", text);
			Assert.Contains(typeof(VersionForm).Assembly.GetName().Version.ToString(), text);
		}
	}
}
