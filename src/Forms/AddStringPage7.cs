using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using TSWizards;

namespace Jalberia.Softwares.GoodName.UI.Forms
{
	/// <summary>
	/// 文字列の挿入ウィザードの 7 ページ目。
	/// </summary>
	public class AddStringPage7 : TSWizards.BaseExteriorStep
	{

		private System.Windows.Forms.Label label1;
		/// <summary> 
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Final page of the insert wizard when a rename failed: Page5 then sets its NextStep to
		/// "Page7".
		/// </summary>
		public AddStringPage7()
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
			this.label1 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// Description
			// 
			this.Description.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Description.Name = "Description";
			this.Description.Size = new System.Drawing.Size(296, 48);
			this.Description.Text = "リネームできなかったファイルがあります";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 80);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(288, 40);
			this.label1.TabIndex = 1;
			this.label1.Text = "一部のファイルの名前を変更できませんでした。「Finish」をクリックすると終了します...";
			// 
			// AddStringPage7
			// 
			this.Controls.Add(this.label1);
			this.IsFinished = true;
			this.Name = "AddStringPage7";
			this.NextStep = "FINISHED";
			this.PreviousStep = "Page5";
			this.Size = new System.Drawing.Size(312, 304);
			this.StepDescription = "リネームできなかったファイルがあります";
			this.StepTitle = "文字列の挿入ウィザードの終了";
			this.Controls.SetChildIndex(this.label1, 0);
			this.Controls.SetChildIndex(this.Description, 0);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
