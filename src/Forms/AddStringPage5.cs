/*
 * Renames every file in the main form's list by inserting text, showing progress as it goes, then
 * moves the wizard on by itself. When the page is shown it locks the buttons and reads the
 * position from the "Page2" step and the kind, text and serial-number settings from "Page3". It
 * then renames each path in list order by joining the part before the insert point, the inserted
 * text and the part after it. A failed item is recorded without stopping the loop. If any item
 * fails, the next step becomes "Page7" instead of the "Page6" finish page.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using TSWizards;

namespace Jalberia.Softwares.GoodName.UI.Forms
{
	/// <summary>
	/// 文字列の挿入ウィザードの 5 ページ目。
	/// </summary>
	public class AddStringPage5 : TSWizards.BaseStep
	{

		/// <summary> 
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Advances one step per listed item. setProgress sets its range to the list length before
		/// the loop starts.
		/// </summary>
		private System.Windows.Forms.ProgressBar progress;
		private System.Windows.Forms.Label label6;

		public AddStringPage5()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
		}

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


		#region コンポーネント デザイナで生成されたコード
		/// <summary> 
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.progress = new System.Windows.Forms.ProgressBar();
			this.label6 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// Description
			// 
			this.Description.Name = "Description";
			this.Description.Size = new System.Drawing.Size(448, 72);
			this.Description.Text = "ファイルのリネーム処理を行っています。お待ちください。";
			// 
			// progress
			// 
			this.progress.Location = new System.Drawing.Point(16, 104);
			this.progress.Name = "progress";
			this.progress.Size = new System.Drawing.Size(424, 16);
			this.progress.TabIndex = 1;
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(8, 88);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(168, 16);
			this.label6.TabIndex = 17;
			this.label6.Text = "処理中です...";
			this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// AddStringPage5
			// 
			this.Controls.Add(this.label6);
			this.Controls.Add(this.progress);
			this.Name = "AddStringPage5";
			this.NextStep = "Page6";
			this.PreviousStep = "Page4";
			this.Size = new System.Drawing.Size(464, 232);
			this.StepDescription = "ファイルのリネーム処理を行っています。お待ちください。";
			this.StepTitle = "4.処理中です...";
			this.ShowStep += new TSWizards.ShowStepEventHandler(this.AddStringPage5_ShowStep);
			this.Controls.SetChildIndex(this.progress, 0);
			this.Controls.SetChildIndex(this.Description, 0);
			this.Controls.SetChildIndex(this.label6, 0);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// MainForm を返します。MainForm が null の場合、
		/// このメソッドも null を返します。
		/// </summary>
		/// <returns>MainForm。</returns>
		private MainForm getMainForm()
		{
			if (!(this.Wizard.Owner is MainForm))
			{
				return null;
			}

			MainForm ret = (MainForm)this.Wizard.Owner;

			return ret;
		}

		/// <summary>
		/// AddStringPage2 を返します。AddStringPage2 が null の場合、
		/// このメソッドも null を返します。
		/// </summary>
		/// <returns>AddStringPage2。</returns>
		private AddStringPage2 getAddStringPage2()
		{
			if (!(this.Wizard.GetStep("Page2") is AddStringPage2))
			{
				return null;
			}

			AddStringPage2 ret = (AddStringPage2)this.Wizard.GetStep("Page2");

			return ret;
		}

		/// <summary>
		/// AddStringPage3 を返します。AddStringPage3 が null の場合、
		/// このメソッドも null を返します。
		/// </summary>
		/// <returns>AddStringPage3。</returns>
		private AddStringPage3 getAddStringPage3()
		{
			if (!(this.Wizard.GetStep("Page3") is AddStringPage3))
			{
				return null;
			}

			AddStringPage3 ret = (AddStringPage3)this.Wizard.GetStep("Page3");

			return ret;
		}

		/// <summary>
		/// ファイルの配列を返します。
		/// </summary>
		/// <returns>ファイルの配列。</returns>
		private string[] getFiles()
		{
			MainForm mainForm = getMainForm();
			return mainForm.GetFiles();
		}

		/// <summary>
		/// プログレスバーを指定された値に設定します。
		/// </summary>
		/// <param name="max">最大値。</param>
		private void setProgress(int max)
		{
			this.progress.Minimum = 0;
			this.progress.Maximum = max;
			this.progress.Step = 1;
			this.progress.Value = 0;
		}

		/// <summary>
		/// 連番の桁数の個数分の 0 を作ります。
		/// </summary>
		/// <returns>連番の桁数の個数分の 0。</returns>
		private string createFormatString()
		{
			AddStringPage3 page3 = getAddStringPage3();
			int figures = page3.GetSerialNumberFigures();

			string ret = "";

			for (int i = 0; i < figures; i++)
			{
				ret += "0";
			}

			return ret;
		}

		/// <summary>
		/// ファイルの文字列挿入前の部分を取得します。
		/// </summary>
		/// <param name="path">ファイルのパス。</param>
		/// <returns>ファイルの文字列挿入前の部分。</returns>
		private string getTopPart(string path)
		{

			AddStringPage2 page2 = getAddStringPage2();
			AddStringPosition position = page2.GetAddStringPosition();

			string fileName = System.IO.Path.GetFileNameWithoutExtension(path);
			string ext = System.IO.Path.GetExtension(path);

			string ret = "";

			if (position == AddStringPosition.Top)
			{
				// 先頭挿入
				ret = "";
			}
			else if (position == AddStringPosition.EndWithoutExtension)
			{
				// 拡張子挿入
				ret = fileName;
			}
			else if (position == AddStringPosition.EndWithExtension)
			{
				// 末尾挿入
				ret = fileName + ext;
			}
			else
			{
				// 中間挿入
				int midPosition = page2.GetMiddlePosition();

				ret = (fileName + ext).Substring(0, midPosition);
			}

			return ret;
		}

		/// <summary>
		/// ファイルの文字列挿入後の部分を取得します。
		/// </summary>
		/// <param name="path">ファイルのパス。</param>
		/// <returns>ファイルの文字列挿入後の部分。</returns>
		private string getEndPart(string path)
		{
			AddStringPage2 page2 = getAddStringPage2();
			AddStringPosition position = page2.GetAddStringPosition();

			string fileName = System.IO.Path.GetFileNameWithoutExtension(path);
			string ext = System.IO.Path.GetExtension(path);

			string ret = "";

			if (position == AddStringPosition.Top)
			{
				// 先頭挿入
				ret = fileName + ext;
			}
			else if (position == AddStringPosition.EndWithoutExtension)
			{
				// 拡張子挿入
				ret = ext;
			}
			else if (position == AddStringPosition.EndWithExtension)
			{
				// 末尾挿入
				ret = "";
			}
			else
			{
				// 中間挿入
				int midPosition = page2.GetMiddlePosition();

				ret = (fileName + ext).Substring(midPosition);
			}

			return ret;
		}

		/// <summary>
		/// 文字列を挿入します。
		/// </summary>
		/// <returns>リネームに失敗した項目があれば true、なければ false。</returns>
		private bool doInsertString()
		{
			AddStringPage3 page3 = getAddStringPage3();

			string[] files = getFiles();

			setProgress(files.Length);

			
			AddStringKind kind = page3.GetAddStringKind();

			int serialNumberStart = page3.GetSerialNumberStart();
			string serialNumberTop = page3.GetSerialNumberTop();
			string serialNumberEnd = page3.GetSerialNumberEnd();
			string format = createFormatString();

			string insertStr = "";
			// Serial counter for the current item. It advances for every item, failed or not, so
			// each number stays tied to the item's place in the list: with start 1, the third file
			// gets 3 even if the second failed.
			int current = serialNumberStart;


			// Plain text is the same for every file, so it is read once. Serial-number text is
			// rebuilt inside the loop for each item.
			if (kind == AddStringKind.Normal)
			{
				insertStr = page3.GetNormalString();
			}

			bool failed = false;

			foreach (string file in files)
			{
				// ファイルのパスを分析。

				// ファイルのあるディレクトリ

				string directory = System.IO.Path.GetDirectoryName(file) ?? file;

				// The separator is added only when it is missing, so a directory that already ends
				// in a backslash does not get a doubled one before the new name is appended.
				if (!directory.EndsWith("\\"))
				{
					directory += "\\";
				}


				// 挿入位置の前後の部分
				
				try
				{
					string topPart = getTopPart(file);
					string endPart = getEndPart(file);


					// 文字の挿入

					if (kind == AddStringKind.SerialNumber)
					{
						// For example, with start 5, 2 digits, top "No" and end "_", the fifth
						// list item (current 9) gets "No09_".
						insertStr = serialNumberTop;
						insertStr += current.ToString(format);
						insertStr += serialNumberEnd;
					}

					string newFileName = topPart + insertStr + endPart;

					string newFilePath = directory + newFileName;

				
					// リネーム。

					System.IO.FileAttributes attr = System.IO.File.GetAttributes(file);

					// List items may be folders as well as files, so the Directory flag picks
					// Directory.Move over File.Move. Either way the item stays in its original
					// parent directory.
					if ((attr & System.IO.FileAttributes.Directory) != 0)
					{
						System.IO.Directory.Move(file, newFilePath);
					}
					else
					{
						System.IO.File.Move(file, newFilePath);
					}
				}
				catch
				{
					// A name shorter than the middle position, a file that is gone or a failed rename is
					// recorded, and the loop carries on with the rest. The method returns true if at
					// least one item failed.
					failed = true;
				}
				

				current++;
				
				progress.PerformStep();
			}

			return failed;
		}

		private void AddStringPage5_ShowStep(object sender, TSWizards.ShowStepEventArgs e)
		{
			// 戻る、次へを無効化。
			Wizard.NextEnabled = false;
			// Back and Next are locked before the rename starts. Only Next is turned back on
			// afterwards, so this step can be left only forward.
			Wizard.BackEnabled = false;

			// リネーム。
			if (doInsertString())
			{
				// When every item succeeded, NextStep keeps the "Page6" value set in
				// InitializeComponent.
				this.NextStep = "Page7";
			}

			// Next is re-enabled and the wizard is advanced in code, so the user never has to
			// click through this page.
			Wizard.NextEnabled = true;
			Wizard.MoveNext();
		}
	}
}
