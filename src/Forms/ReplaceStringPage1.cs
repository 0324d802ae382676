/*
 * Shows the opening page of the replace-string wizard, telling the user that a given string or
 * range in file names can be replaced with any string. It sets no previous step and leads to the
 * step registered as "Page2".
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using TSWizards;

namespace Jalberia.Softwares.GoodName.UI.Forms
{
	/// <summary>
	/// 文字列の置換ウィザードの 1 ページ目。
	/// </summary>
	public class ReplaceStringPage1 : TSWizards.BaseExteriorStep
	{

		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		/// <summary> 
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.Container components = null;

		public ReplaceStringPage1()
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
			this.label2 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// Description
			// 
			this.Description.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Description.Name = "Description";
			this.Description.Size = new System.Drawing.Size(296, 48);
			this.Description.Text = "文字列の置換ウィザード";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 80);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(288, 40);
			this.label1.TabIndex = 1;
			this.label1.Text = "このウィザードでは、ファイル名中の特定の文字列、または特定の範囲を、任意の文字列に置換" +
				"することができます。";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(8, 168);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(288, 40);
			this.label2.TabIndex = 3;
			this.label2.Text = "「Next」をクリックすると開始します...";
			// 
			// ReplaceStringPage1
			// 
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Name = "ReplaceStringPage1";
			this.NextStep = "Page2";
			this.Size = new System.Drawing.Size(312, 304);
			this.StepDescription = "文字列の置換ウィザード";
			this.StepTitle = "文字列の置換ウィザードの開始";
			this.Controls.SetChildIndex(this.label1, 0);
			this.Controls.SetChildIndex(this.Description, 0);
			this.Controls.SetChildIndex(label2, 0);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
