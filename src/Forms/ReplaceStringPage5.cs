using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using TSWizards;

namespace Jalberia.Softwares.GoodName.UI.Forms
{
	/// <summary>
	/// 文字列の置換ウィザードの 5 ページ目。
	/// </summary>
	public class ReplaceStringPage5 : TSWizards.BaseStep
	{

		/// <summary> 
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.ProgressBar progress;
		private System.Windows.Forms.Label label6;

		public ReplaceStringPage5()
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
			// ReplaceStringPage5
			// 
			this.Controls.Add(this.label6);
			this.Controls.Add(this.progress);
			this.Name = "ReplaceStringPage5";
			this.NextStep = "Page6";
			this.PreviousStep = "Page4";
			this.Size = new System.Drawing.Size(464, 232);
			this.StepDescription = "ファイルのリネーム処理を行っています。お待ちください。";
			this.StepTitle = "4.処理中です...";
			this.ShowStep += new TSWizards.ShowStepEventHandler(this.ReplaceStringPage5_ShowStep);
			this.Controls.SetChildIndex(this.progress, 0);
			this.Controls.SetChildIndex(this.Description, 0);
			this.Controls.SetChildIndex(this.label6, 0);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// MainForm を返します。
		/// </summary>
		private MainForm getMainForm()
		{
			if (!(this.Wizard.Owner is MainForm))
			{
				return null;
			}
			return (MainForm)this.Wizard.Owner;
		}

		/// <summary>
		/// 新しい名前を作る ReplaceStringPage4 を返します。
		/// </summary>
		private ReplaceStringPage4 getPage4()
		{
			return (ReplaceStringPage4)this.Wizard.GetStep("Page4");
		}

		/// <summary>
		/// 文字列を置換します。
		/// </summary>
		/// <returns>リネームに失敗した項目があれば true、なければ false。</returns>
		private bool doReplaceString()
		{
			ReplaceStringPage4 page4 = getPage4();
			string[] files = getMainForm().GetFiles();

			// One step per file, so the bar is full when every item has been tried.
			this.progress.Minimum = 0;
			this.progress.Maximum = files.Length;
			this.progress.Step = 1;
			this.progress.Value = 0;

			bool failed = false;

			for (int i = 0; i < files.Length; i++)
			{
				try
				{
					// The list position is the serial number's index, as in page 4's sample.
					string newPath = page4.createNewPath(files[i], i);

					// Folders need Directory.Move, because File.Move works on files.
					if ((File.GetAttributes(files[i]) & FileAttributes.Directory) != 0)
					{
						Directory.Move(files[i], newPath);
					}
					else
					{
						File.Move(files[i], newPath);
					}
				}
				catch
				{
					// A failed rename is recorded, and the loop carries on with the rest.
					failed = true;
				}

				progress.PerformStep();
			}

			return failed;
		}

		/// <summary>
		/// Renaming runs synchronously when this page is shown. Back and Next stay disabled until
		/// it ends, and then the wizard advances by itself.
		/// </summary>
		private void ReplaceStringPage5_ShowStep(object sender, TSWizards.ShowStepEventArgs e)
		{
			Wizard.NextEnabled = false;
			Wizard.BackEnabled = false;

			if (doReplaceString())
			{
				this.NextStep = "Page7";
			}

			Wizard.NextEnabled = true;
			Wizard.MoveNext();
		}
	}
}
