/*
 * Drives the insert wizard from the menu through its real controls, then checks the names left on
 * disk. Each test lists items and either runs Insert or steps the dialog by hand. Page6 as the
 * last step means every rename worked, and Page7 means at least one failed. The cases cover every
 * insert position, serial numbers, the upper bound of the middle position, failed moves that leave
 * the other items renamed, and an empty list.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Jalberia.Softwares.GoodName.UI.Forms;
using Xunit;

namespace GoodName.Tests
{
	public class AddStringWizardTests : UiTest
	{
		/// <summary>
		/// Runs the insert wizard from the menu: Next through the pages, with the position and the
		/// text set on their controls as a user sets them, then Finish. Returns the last step.
		/// </summary>
		private string Insert(string position, Action<Control> text, int middle = 1)
		{
			string last = null;
			Dialog<AddStringWizard>("addStringMenuButton", wizard =>
			{
				Press(wizard, "next");
				Control page2 = wizard.GetStep("Page2");
				Find<RadioButton>(page2, position).Checked = true;
				// The middle value is set on every run, 1 by default, whichever position is
				// chosen.
				Find<NumericUpDown>(page2, "middlePositionValue").Value = middle;
				Press(wizard, "next");
				text(wizard.GetStep("Page3"));
				// The third Next goes to page 4. The fourth reaches page 5, which renames the
				// files and moves on to page 6 or page 7 by itself, so FinalStep already sees the
				// final step.
				Press(wizard, "next");
				Press(wizard, "next");
				last = FinalStep(wizard);
				// On a finished step Next reads Finish and closes the dialog.
				Press(wizard, "next");
			});
			return last;
		}

		[Fact]
		public void PlainTextIsInsertedIntoEveryListedFileAndFolder()
		{
			Add("photo.jpg", "notes/", "b.txt");

			// The folder, listed as notes/, gets the same prefix as the files, and the list is
			// emptied after a finished run.
			Assert.Equal("Page6", Insert("toTop", Plain("new_")));

			Assert.Equal(new[] { "new_b.txt", "new_notes", "new_photo.jpg" }, OnDisk());
			Assert.Empty(list.Items);
		}

		[Fact]
		public void SerialNumbersFollowTheListOrder()
		{
			// In list order c, a, b, c is index 0. With start 9 and two figures, c gets -09x, a
			// gets -10x and b gets -11x, each placed before the extension.
			Add("c.txt", "a.txt", "b.txt");

			Insert("toEndWithoutExtension", page3 =>
			{
				Find<RadioButton>(page3, "serialNumberString").Checked = true;
				Find<NumericUpDown>(page3, "serialNumberStart").Value = 9;
				Find<NumericUpDown>(page3, "serialNumberFigures").Value = 2;
				Find<TextBox>(page3, "serialNumberTop").Text = "-";
				Find<TextBox>(page3, "serialNumberEnd").Text = "x";
				Assert.Equal("-09x\n-10x\n-11x\n", Find<Label>(page3, "serialNumberPreview").Text);
			});

			Assert.Equal(new[] { "a-10x.txt", "b-11x.txt", "c-09x.txt" }, OnDisk());
		}

		[Theory]
		[InlineData("toTop", 1, "Xphoto.jpg")]
		[InlineData("toEndWithoutExtension", 1, "photoX.jpg")]
		[InlineData("toEndWithExtension", 1, "photo.jpgX")]
		[InlineData("toMiddle", 3, "phoXto.jpg")]
		[InlineData("toMiddle", 9, "photo.jpgX")]
		public void EachPositionSplitsTheNameWhereItSays(string position, int middle, string expected)
		{
			// photo.jpg is nine characters long, so middle 9 puts X after the extension, the same
			// as toEndWithExtension, while middle 3 splits the name after pho.
			Add("photo.jpg");

			Insert(position, Plain("X"), middle);

			Assert.Equal(new[] { expected }, OnDisk());
		}

		[Fact]
		public void TheMiddlePositionStepsBackToTheFirstNamesLength()
		{
			// The first listed name, ab.txt, is six characters long, so 50 is stepped back to 6
			// and the sample shows ★ at the end. The longer second name does not raise the limit.
			Add("ab.txt", "longer-name.txt");
			Dialog<AddStringWizard>("addStringMenuButton", wizard =>
			{
				Press(wizard, "next");
				Control page2 = wizard.GetStep("Page2");
				Find<RadioButton>(page2, "toMiddle").Checked = true;
				Find<NumericUpDown>(page2, "middlePositionValue").Value = 50;
				Assert.Equal(6, Find<NumericUpDown>(page2, "middlePositionValue").Value);
				Assert.Equal("ab.txt★", Find<TextBox>(page2, "middlePositionSample").Text);
				// Cancel closes the wizard without renaming, so both the list and the disk keep
				// both names.
				Press(wizard, "cancel");
			});

			Assert.Equal(2, list.Items.Count);
			Assert.Equal(new[] { "ab.txt", "longer-name.txt" }, OnDisk());
		}

		[Fact]
		public void AFailedRenameEndsOnPage7AndTheOthersAreStillRenamed()
		{
			Add("a.txt", "b.txt");
			// Xa.txt already exists, so moving a.txt onto it fails, while b.txt still becomes
			// Xb.txt.
			File.WriteAllText(Path.Combine(dir, "Xa.txt"), "");

			Assert.Equal("Page7", Insert("toTop", Plain("X")));

			Assert.Equal(new[] { "Xa.txt", "Xb.txt", "a.txt" }, OnDisk());
		}

		[Fact]
		public void ANameShorterThanTheMiddlePositionFailsAndTheOthersAreStillRenamed()
		{
			// The first name, ten characters long, allows position 5 and becomes abcde_f.txt. xyz
			// has only three characters, so its rename fails and it keeps its name.
			Add("abcdef.txt", "xyz");

			Assert.Equal("Page7", Insert("toMiddle", Plain("_"), 5));

			Assert.Equal(new[] { "abcde_f.txt", "xyz" }, OnDisk());
		}

		[Fact]
		public void WithAnEmptyListThePagesSayThereAreNoFiles()
		{
			// With no items, the position sample on page 2 and the beforeOperation label on page 4
			// both show the no-files message.
			Dialog<AddStringWizard>("addStringMenuButton", wizard =>
			{
				Press(wizard, "next");
				Assert.Equal("リストにファイルがありません。", Find<TextBox>(wizard, "middlePositionSample").Text);
				Press(wizard, "next");
				Press(wizard, "next");
				Assert.Equal("リストにファイルがありません。", Find<Label>(wizard, "beforeOperation").Text);
				Press(wizard, "cancel");
			});
		}
	}
}
