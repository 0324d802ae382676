/*
 * Drives the replace wizard from the menu through its real controls, then checks the names on
 * disk. Page 2 picks what to replace: a string, a character range or a regular expression. Page 3
 * gives the new text, either plain or as serial numbers. Page6 means every rename worked, and
 * Page7 means one failed while the others still went through.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Jalberia.Softwares.GoodName.UI.Forms;
using Xunit;

namespace GoodName.Tests
{
	public class ReplaceStringWizardTests : UiTest
	{
		/// <summary>
		/// Runs the replace wizard from the menu: the target set on page 2, the new text on page 3,
		/// then Next to the end and Finish. Returns the last step.
		/// </summary>
		private string Replace(Action<Control> target, Action<Control> text)
		{
			string last = null;
			Dialog<ReplaceStringWizard>("replaceStringMenuButton", wizard =>
			{
				Press(wizard, "next");
				target(wizard.GetStep("Page2"));
				Press(wizard, "next");
				text(wizard.GetStep("Page3"));
				// The fourth Next reaches page 5, whose ShowStep renames every listed item and
				// moves on by itself to Page6, or to Page7 after a failure.
				Press(wizard, "next");
				Press(wizard, "next");
				last = FinalStep(wizard);
				// On the finished step Next closes the dialog with OK.
				Press(wizard, "next");
			});
			return last;
		}

		private static Action<Control> String(string from)
		{
			// Only the search text box is filled; no target radio button is set here.
			return page2 => Find<TextBox>(page2, "stringText").Text = from;
		}

		[Fact]
		public void AStringIsReplacedInEveryListedFileAndFolder()
		{
			// photo in each name becomes pic, and the folder photos becomes pics.
			Add("photo1.jpg", "my photo.png", "photos/");

			Assert.Equal("Page6", Replace(String("photo"), Plain("pic")));

			Assert.Equal(new[] { "my pic.png", "pic1.jpg", "pics" }, OnDisk());
			Assert.Empty(list.Items);
		}

		[Fact]
		public void ARangeIsReplacedWithItsEndCutToTheNamesLength()
		{
			Add("abcdef.txt", "xyz");

			Replace(page2 =>
			{
				Find<RadioButton>(page2, "fromRegion").Checked = true;
				Find<NumericUpDown>(page2, "regionEnd").Value = 255;
				Find<NumericUpDown>(page2, "regionStart").Value = 2;
				// Range 2 to 255 on the first name, abcdef.txt, selects from the second character
				// to the end, bcdef.txt. The end is cut to each name's length, so abcdef.txt
				// becomes a_ and xyz becomes x_.
				Assert.Equal("bcdef.txt", Find<TextBox>(page2, "regionSample").SelectedText);
			}, Plain("_"));

			Assert.Equal(new[] { "a_", "x_" }, OnDisk());
		}

		[Fact]
		public void ARangeStartingPastANameIsAddedAtItsEnd()
		{
			// Start 5 lies past the three characters of xyz, so _ is appended to it, while
			// abcdef.txt becomes abcd_. No rename fails, so the run ends on Page6.
			Add("xyz", "abcdef.txt");

			Assert.Equal("Page6", Replace(page2 =>
			{
				Find<RadioButton>(page2, "fromRegion").Checked = true;
				Find<NumericUpDown>(page2, "regionEnd").Value = 255;
				Find<NumericUpDown>(page2, "regionStart").Value = 5;
			}, Plain("_")));

			Assert.Equal(new[] { "abcd_", "xyz_" }, OnDisk());
		}

		[Fact]
		public void ARegularExpressionIsReplacedBySerialNumbersInListOrder()
		{
			// Each match of \d+ becomes the next serial number in list order, starting at 1 with
			// three figures: img5 gets 001, img12 gets 002 and img7 gets 003.
			Add("img5.jpg", "img12.jpg", "img7.jpg");

			Replace(page2 =>
			{
				Find<RadioButton>(page2, "fromRegEx").Checked = true;
				Find<TextBox>(page2, "regExText").Text = @"\d+";
			}, page3 =>
			{
				Find<RadioButton>(page3, "serialNumberString").Checked = true;
				Find<NumericUpDown>(page3, "serialNumberStart").Value = 1;
				Find<NumericUpDown>(page3, "serialNumberFigures").Value = 3;
			});

			Assert.Equal(new[] { "img001.jpg", "img002.jpg", "img003.jpg" }, OnDisk());
		}

		[Fact]
		public void AFailedRenameEndsOnPage7AndTheOthersAreStillRenamed()
		{
			Add("a1.txt", "a2.txt");
			// b1.txt already exists, so a1.txt cannot become b1.txt, while a2.txt still becomes
			// b2.txt.
			File.WriteAllText(Path.Combine(dir, "b1.txt"), "");

			Assert.Equal("Page7", Replace(String("a"), Plain("b")));

			Assert.Equal(new[] { "a1.txt", "b1.txt", "b2.txt" }, OnDisk());
		}

		[Fact]
		public void WithAnEmptyListThePagesSayThereAreNoFiles()
		{
			// With no items, the range sample on page 2 and the beforeOperation label on page 4
			// both show the no-files message.
			Dialog<ReplaceStringWizard>("replaceStringMenuButton", wizard =>
			{
				Press(wizard, "next");
				Assert.Equal("リストにファイルがありません。", Find<TextBox>(wizard, "regionSample").Text);
				Press(wizard, "next");
				Press(wizard, "next");
				Assert.Equal("リストにファイルがありません。", Find<Label>(wizard, "beforeOperation").Text);
				Press(wizard, "cancel");
			});
		}
	}
}
