/*
 * Opening page of the string-insertion wizard. It shows a title and two explanatory labels, and
 * through NextStep it sends the wizard on to the step registered as "Page2".
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Jalberia.Softwares.GoodName.UI.Forms
{
	/// <summary>
	/// AddStringPage1 の概要の説明です。
	/// </summary>
	public class AddStringPage1 : TSWizards.BaseExteriorStep
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.Container components = null;

		public AddStringPage1()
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
			// Nothing is ever added to components, so it stays null here and only the base class
			// disposes anything.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows フォーム デザイナで生成されたコード
		/// <summary>
		/// サポート メソッドです。このメソッドの内容をコード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
            label1 = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            SuspendLayout();
            // 
            // Description
            // 
            Description.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            Description.Name = "Description";
            Description.Size = new System.Drawing.Size(296, 48);
            Description.Text = "文字列の挿入ウィザード";
            // 
            // label1
            // 
            label1.Location = new System.Drawing.Point(8, 80);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(288, 40);
            label1.TabIndex = 1;
            label1.Text = "このウィザードでは、ファイル名の先頭、末尾、または中間に任意の文字列を挿入することができます。";
            // 
            // label2
            // 
            label2.Location = new System.Drawing.Point(8, 168);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(288, 40);
            label2.TabIndex = 2;
            label2.Text = "「Next」をクリックすると開始します...";
            // 
            // AddStringPage1
            // 
            Controls.Add(label2);
            Controls.Add(label1);
            Name = "AddStringPage1";
            NextStep = "Page2";
            Size = new System.Drawing.Size(312, 304);
            StepDescription = "文字列の挿入ウィザード";
            StepTitle = "文字列の挿入ウィザードの開始";
            Controls.SetChildIndex(label1, 0);
            Controls.SetChildIndex(Description, 0);
            Controls.SetChildIndex(label2, 0);
            ResumeLayout(false);

		}
		#endregion
	}
}
