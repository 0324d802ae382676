/*
 * Shows the version dialog: a fixed product name, a version line filled in at construction, and
 * one OK button. That button is both the accept and the cancel button and returns DialogResult.OK,
 * so Enter and Escape both close the dialog with OK.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Jalberia.Softwares.GoodName.UI.Forms
{
	/// <summary>
	/// バージョン情報
	/// </summary>
	public class VersionForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label productName;
		private System.Windows.Forms.Label versionLabel;
		private System.Windows.Forms.Button okButton;
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// InitializeComponent has to run first because it creates versionLabel. The designer gives
		/// that label no text, so the constructor is the only place it gets one.
		/// </summary>
		public VersionForm()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();

			// The version is read from the program's own assembly.
			this.versionLabel.Text = "バージョン " + typeof(VersionForm).Assembly.GetName().Version.ToString();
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

		#region Windows フォーム デザイナで生成されたコード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.productName = new System.Windows.Forms.Label();
			this.versionLabel = new System.Windows.Forms.Label();
			this.okButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// productName
			// 
			this.productName.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.productName.Location = new System.Drawing.Point(16, 16);
			this.productName.Name = "productName";
			this.productName.Size = new System.Drawing.Size(232, 24);
			this.productName.TabIndex = 0;
			this.productName.Text = "ぐっ☆ねぃむ";
			// 
			// versionLabel
			// 
			this.versionLabel.Location = new System.Drawing.Point(16, 48);
			this.versionLabel.Name = "versionLabel";
			this.versionLabel.Size = new System.Drawing.Size(232, 16);
			this.versionLabel.TabIndex = 1;
			// 
			// okButton
			// 
			this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.okButton.Location = new System.Drawing.Point(168, 80);
			this.okButton.Name = "okButton";
			this.okButton.Size = new System.Drawing.Size(80, 24);
			this.okButton.TabIndex = 2;
			this.okButton.Text = "OK";
			// 
			// VersionForm
			// 
			this.AcceptButton = this.okButton;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
			this.CancelButton = this.okButton;
			this.ClientSize = new System.Drawing.Size(264, 116);
			this.Controls.Add(this.okButton);
			this.Controls.Add(this.versionLabel);
			this.Controls.Add(this.productName);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "VersionForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "バージョン情報";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
