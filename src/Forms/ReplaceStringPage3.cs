/*
 * Lets the user choose what replaces the matched part of each file name: fixed text, or a
 * zero-padded serial number with a prefix and a suffix. Both option group boxes sit in the same
 * place, and the checked radio button decides which one is in front. Any change to the start
 * value, digit count, prefix or suffix redraws a three-line preview. The public getters hand the
 * current control values to the next wizard step, which builds the new names from them.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using TSWizards;

namespace Jalberia.Softwares.GoodName.UI.Forms
{
	/// <summary>
	/// 文字列置換のページ3
	/// </summary>
	public class ReplaceStringPage3 : TSWizards.BaseStep
	{
		#region メンバ
		private System.Windows.Forms.RadioButton normalString;
		private System.Windows.Forms.RadioButton serialNumberString;
		private System.Windows.Forms.GroupBox normalStringGroup;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox normalStringText;
		private System.Windows.Forms.GroupBox serialNumberStringGroup;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.NumericUpDown serialNumberStart;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.NumericUpDown serialNumberFigures;
		private System.Windows.Forms.Label serialNumberPreview;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.TextBox serialNumberTop;
		private System.Windows.Forms.TextBox serialNumberEnd;
		private System.ComponentModel.Container components = null;
		#endregion

		#region 構築と破棄
		/// <summary>
		/// 新しいインスタンスを初期化
		/// </summary>
		public ReplaceStringPage3()
		{
			InitializeComponent();
		}
		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows フォーム デザイナで生成されたコード
		/// <summary>
		/// デザイナサポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.normalString = new System.Windows.Forms.RadioButton();
			this.serialNumberString = new System.Windows.Forms.RadioButton();
			this.normalStringGroup = new System.Windows.Forms.GroupBox();
			this.label3 = new System.Windows.Forms.Label();
			this.normalStringText = new System.Windows.Forms.TextBox();
			this.serialNumberStringGroup = new System.Windows.Forms.GroupBox();
			this.serialNumberEnd = new System.Windows.Forms.TextBox();
			this.serialNumberTop = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.serialNumberPreview = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.serialNumberFigures = new System.Windows.Forms.NumericUpDown();
			this.serialNumberStart = new System.Windows.Forms.NumericUpDown();
			this.label1 = new System.Windows.Forms.Label();
			this.normalStringGroup.SuspendLayout();
			this.serialNumberStringGroup.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.serialNumberFigures)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.serialNumberStart)).BeginInit();
			this.SuspendLayout();
			// 
			// Description
			// 
			this.Description.Name = "Description";
			this.Description.Size = new System.Drawing.Size(448, 72);
			this.Description.Text = "置換後の文字列を決めてください。";
			// 
			// normalString
			// 
			this.normalString.Checked = true;
			this.normalString.Location = new System.Drawing.Point(16, 16);
			this.normalString.Name = "normalString";
			this.normalString.Size = new System.Drawing.Size(184, 16);
			this.normalString.TabIndex = 3;
			this.normalString.TabStop = true;
			this.normalString.Text = "通常の文字列";
			this.normalString.CheckedChanged += new System.EventHandler(this.normalString_CheckedChanged);
			// 
			// serialNumberString
			// 
			this.serialNumberString.Location = new System.Drawing.Point(16, 40);
			this.serialNumberString.Name = "serialNumberString";
			this.serialNumberString.Size = new System.Drawing.Size(184, 16);
			this.serialNumberString.TabIndex = 4;
			this.serialNumberString.Text = "連番を含む文字列";
			this.serialNumberString.CheckedChanged += new System.EventHandler(this.serialNumberString_CheckedChanged);
			// 
			// normalStringGroup
			// 
			this.normalStringGroup.Controls.Add(this.label3);
			this.normalStringGroup.Controls.Add(this.normalStringText);
			this.normalStringGroup.Location = new System.Drawing.Point(16, 72);
			this.normalStringGroup.Name = "normalStringGroup";
			this.normalStringGroup.Size = new System.Drawing.Size(440, 152);
			this.normalStringGroup.TabIndex = 8;
			this.normalStringGroup.TabStop = false;
			this.normalStringGroup.Text = "通常の文字列";
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(8, 24);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(224, 19);
			this.label3.TabIndex = 6;
			this.label3.Text = "以下の文字列で置換されます";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// normalStringText
			// 
			this.normalStringText.Location = new System.Drawing.Point(16, 48);
			this.normalStringText.Name = "normalStringText";
			this.normalStringText.Size = new System.Drawing.Size(408, 19);
			this.normalStringText.TabIndex = 5;
			this.normalStringText.Text = "";
			// 
			// serialNumberStringGroup
			// 
			this.serialNumberStringGroup.Controls.Add(this.serialNumberEnd);
			this.serialNumberStringGroup.Controls.Add(this.serialNumberTop);
			this.serialNumberStringGroup.Controls.Add(this.label5);
			this.serialNumberStringGroup.Controls.Add(this.label8);
			this.serialNumberStringGroup.Controls.Add(this.label6);
			this.serialNumberStringGroup.Controls.Add(this.serialNumberPreview);
			this.serialNumberStringGroup.Controls.Add(this.label4);
			this.serialNumberStringGroup.Controls.Add(this.serialNumberFigures);
			this.serialNumberStringGroup.Controls.Add(this.serialNumberStart);
			this.serialNumberStringGroup.Controls.Add(this.label1);
			this.serialNumberStringGroup.Location = new System.Drawing.Point(16, 72);
			this.serialNumberStringGroup.Name = "serialNumberStringGroup";
			this.serialNumberStringGroup.Size = new System.Drawing.Size(440, 152);
			this.serialNumberStringGroup.TabIndex = 9;
			this.serialNumberStringGroup.TabStop = false;
			this.serialNumberStringGroup.Text = "連番を含む文字列";
			this.serialNumberStringGroup.Enter += new System.EventHandler(this.serialNumberStringGroup_Enter);
			// 
			// serialNumberEnd
			// 
			this.serialNumberEnd.Location = new System.Drawing.Point(304, 56);
			this.serialNumberEnd.Name = "serialNumberEnd";
			this.serialNumberEnd.Size = new System.Drawing.Size(120, 19);
			this.serialNumberEnd.TabIndex = 21;
			this.serialNumberEnd.Text = "";
			this.serialNumberEnd.TextChanged += new System.EventHandler(this.serialNumberProperty_Changed);
			// 
			// serialNumberTop
			// 
			this.serialNumberTop.Location = new System.Drawing.Point(88, 56);
			this.serialNumberTop.Name = "serialNumberTop";
			this.serialNumberTop.Size = new System.Drawing.Size(120, 19);
			this.serialNumberTop.TabIndex = 20;
			this.serialNumberTop.Text = "";
			this.serialNumberTop.TextChanged += new System.EventHandler(this.serialNumberProperty_Changed);
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(224, 56);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(80, 19);
			this.label5.TabIndex = 19;
			this.label5.Text = "末尾文字列";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(8, 56);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(72, 19);
			this.label8.TabIndex = 15;
			this.label8.Text = "先頭文字列";
			this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(8, 88);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(168, 16);
			this.label6.TabIndex = 14;
			this.label6.Text = "連番のサンプル";
			this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// serialNumberPreview
			// 
			this.serialNumberPreview.BackColor = System.Drawing.SystemColors.Window;
			this.serialNumberPreview.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.serialNumberPreview.Location = new System.Drawing.Point(16, 104);
			this.serialNumberPreview.Name = "serialNumberPreview";
			this.serialNumberPreview.Size = new System.Drawing.Size(408, 40);
			this.serialNumberPreview.TabIndex = 13;
			this.serialNumberPreview.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.serialNumberPreview.UseMnemonic = false;
			this.serialNumberPreview.Click += new System.EventHandler(this.serialNumberPreview_Click);
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(224, 24);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(80, 19);
			this.label4.TabIndex = 12;
			this.label4.Text = "連番桁数";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// serialNumberFigures
			// 
			this.serialNumberFigures.Location = new System.Drawing.Point(304, 24);
			this.serialNumberFigures.Maximum = new System.Decimal(new int[] {
				10,
				0,
				0,
				0});
			this.serialNumberFigures.Minimum = new System.Decimal(new int[] {
				1,
				0,
				0,
				0});
			this.serialNumberFigures.Name = "serialNumberFigures";
			this.serialNumberFigures.Size = new System.Drawing.Size(80, 19);
			this.serialNumberFigures.TabIndex = 11;
			this.serialNumberFigures.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.serialNumberFigures.Value = new System.Decimal(new int[] {
				1,
				0,
				0,
				0});
			this.serialNumberFigures.ValueChanged += new System.EventHandler(this.serialNumberProperty_Changed);
			// 
			// serialNumberStart
			// 
			this.serialNumberStart.Location = new System.Drawing.Point(88, 24);
			this.serialNumberStart.Maximum = new System.Decimal(new int[] {
				1000,
				0,
				0,
				0});
			this.serialNumberStart.Name = "serialNumberStart";
			this.serialNumberStart.Size = new System.Drawing.Size(80, 19);
			this.serialNumberStart.TabIndex = 8;
			this.serialNumberStart.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.serialNumberStart.ValueChanged += new System.EventHandler(this.serialNumberProperty_Changed);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 24);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(72, 19);
			this.label1.TabIndex = 7;
			this.label1.Text = "連番開始数";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// ReplaceStringPage3
			// 
			this.Controls.Add(this.serialNumberString);
			this.Controls.Add(this.normalString);
			this.Controls.Add(this.serialNumberStringGroup);
			this.Controls.Add(this.normalStringGroup);
			this.Name = "ReplaceStringPage3";
			this.NextStep = "Page4";
			this.PreviousStep = "Page2";
			this.Size = new System.Drawing.Size(464, 232);
			this.StepDescription = "置換後の文字列を決めてください。";
			this.StepTitle = "2.何で置換しますか？";
			this.ShowStep += new TSWizards.ShowStepEventHandler(this.ReplaceStringPage3_ShowStep);
			this.Controls.SetChildIndex(this.normalStringGroup, 0);
			this.Controls.SetChildIndex(this.serialNumberStringGroup, 0);
			this.Controls.SetChildIndex(this.Description, 0);
			this.Controls.SetChildIndex(this.normalString, 0);
			this.Controls.SetChildIndex(this.serialNumberString, 0);
			this.normalStringGroup.ResumeLayout(false);
			this.serialNumberStringGroup.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.serialNumberFigures)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.serialNumberStart)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		#endregion

		#region プロパティ
		/// <summary>
		/// 選択された置換文字列のタイプを返す
		/// </summary>
		public ReplaceStringKind GetReplaceStringKind()
		{
			// If the plain-text button is not checked, serial numbering is reported.
			if(this.normalString.Checked)
				return ReplaceStringKind.Normal;
			return ReplaceStringKind.SerialNumber;
		}
		/// <summary>
		/// 通常文字を返す
		/// </summary>
		public string GetNormalString()
		{
			return this.normalStringText.Text;
		}
		/// <summary>
		/// 連番の開始数を返す
		/// </summary>
		public int GetSerialNumberStart()
		{
			// The up-down control limits this to 0 through 1000, so the conversion to int stays in
			// range.
			int start = System.Convert.ToInt32(this.serialNumberStart.Value);
			return start;
		}
		/// <summary>
		/// 連番の桁数を返す
		/// </summary>
		public int GetSerialNumberFigures()
		{
			// The control limits this to 1 through 10, so the padding format always has at least
			// one digit.
			int figures = System.Convert.ToInt32(this.serialNumberFigures.Value);
			return figures;
		}
		/// <summary>
		/// 先頭文字列を返す
		/// </summary>
		public string GetSerialNumberTop()
		{
			return this.serialNumberTop.Text;
		}
		/// <summary>
		/// 末尾文字列を返す
		/// </summary>
		public string GetSerialNumberEnd()
		{
			return this.serialNumberEnd.Text;
		}
		#endregion

		#region メソッド
		/// <summary>
		/// 置換ラジオボタンに伴い、グループボックスを前面に出す
		/// </summary>
		private void selectOptionShowing()
		{
			//通常文字列が選択されている
			if(this.normalString.Checked)
			{
				// Both groups share one location and size, so bringing one to the front hides the
				// other without changing visibility.
				this.normalStringGroup.BringToFront();
			}
			else
			{
				this.serialNumberStringGroup.BringToFront();
			}
		}
		/// <summary>
		/// 連番のサンプルを書く
		/// </summary>
		private void drawSerialNumberSample()
		{
			int number = System.Convert.ToInt32(this.serialNumberStart.Value);
			int figure = System.Convert.ToInt32(this.serialNumberFigures.Value);

			// The format gets one '0' per digit, so ToString pads with leading zeros: with 3
			// digits, 7 becomes "007". A longer number, such as 1000 with 3 digits, is still
			// printed in full.
			string format = "";
			//書式を生成
			for (int i = 0; i < figure; i++)
			{
				format += "0";
			}

			// The text is cleared first because the loop appends to it. With prefix "img", start
			// 5, 3 digits and suffix "_a", the preview shows img005_a, img006_a and img007_a.
			this.serialNumberPreview.Text = "";
			for (int j = 0; j < 3; j++)
			{
				string line = this.serialNumberTop.Text;
				line += (number + j).ToString(format);
				line += this.serialNumberEnd.Text;
				this.serialNumberPreview.Text += line + "\n";
			}
		}

		#endregion

		#region イベントハンドラ
		/// <summary>
		/// ステップに入った時に実行される
		/// </summary>
		private void ReplaceStringPage3_ShowStep(object sender, TSWizards.ShowStepEventArgs e)
		{
			// This is needed on first display: the initial control values are set before their
			// change handlers are attached, so nothing has drawn the preview yet.
			this.selectOptionShowing();
			this.drawSerialNumberSample();
		}
		/// <summary>
		/// 通常文字列ラジオボタンがクリックされた時
		/// </summary>
		private void normalString_CheckedChanged(object sender, System.EventArgs e)
		{
	  		this.selectOptionShowing();
		}
		/// <summary>
		///連番を含む文字列ラジオボタンがクリックされた時
		/// </summary>
		private void serialNumberString_CheckedChanged(object sender, System.EventArgs e)
		{
	  		this.selectOptionShowing();
		}

		private void serialNumberStringGroup_Enter(object sender, System.EventArgs e)
		{
	
		}
		/// <summary>
		/// サンプル項目に関する要素が変更された
		/// </summary>
		private void serialNumberProperty_Changed(object sender, System.EventArgs e)
		{
			// The start, digit count, prefix and suffix controls all share this handler, so any
			// edit redraws the whole preview.
			this.drawSerialNumberSample();
		}

		private void serialNumberPreview_Click(object sender, System.EventArgs e)
		{
	
		}
		#endregion
	}
}
