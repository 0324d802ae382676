/*
 * Wizard page that chooses the text to insert: either a fixed string, or a zero-padded serial
 * number wrapped in prefix and suffix text. Both option groups share one position and size, and
 * selectOptionShowing brings the group for the checked radio button to the front. The getters pass
 * the entered values on to the wizard. drawSerialNumberSample rebuilds a three-line preview
 * whenever the page is shown or any serial setting changes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TSWizards;

namespace Jalberia.Softwares.GoodName.UI.Forms
{
	/// <summary>
	/// 挿入する文字列を決めるウィザードページです。
	/// </summary>
	public class AddStringPage3 : TSWizards.BaseStep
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
		/// <summary>
		/// UseMnemonic is off on the preview label, so an ampersand in the prefix or suffix is
		/// shown as typed.
		/// </summary>
		private System.Windows.Forms.Label serialNumberPreview;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.TextBox serialNumberTop;
		private System.Windows.Forms.TextBox serialNumberEnd;
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.Container components = null;
		#endregion
		#region コンストラクタ/デストラクタ
		public AddStringPage3()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
		}
		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		#endregion

		#region Windows フォーム デザイナで生成されたコード 
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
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
			this.Description.Text = "追加する文字列を決めてください。";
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
			this.label3.Text = "挿入したい文字列";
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
			this.serialNumberPreview.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.serialNumberPreview.Location = new System.Drawing.Point(16, 104);
			this.serialNumberPreview.Name = "serialNumberPreview";
			this.serialNumberPreview.Size = new System.Drawing.Size(408, 40);
			this.serialNumberPreview.TabIndex = 13;
			this.serialNumberPreview.TextAlign = System.Drawing.ContentAlignment.TopCenter;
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
			this.serialNumberFigures.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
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
			this.serialNumberStart.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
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
			// AddStringPage3
			// 
			this.Controls.Add(this.serialNumberString);
			this.Controls.Add(this.normalString);
			this.Controls.Add(this.serialNumberStringGroup);
			this.Controls.Add(this.normalStringGroup);
			this.Name = "AddStringPage3";
			this.NextStep = "Page4";
			this.PreviousStep = "Page2";
			this.Size = new System.Drawing.Size(464, 232);
			this.StepDescription = "追加する文字列を決めてください。";
			this.StepTitle = "2.何を挿入しますか？";
			this.ShowStep += new TSWizards.ShowStepEventHandler(this.AddStringPage3_ShowStep);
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

		#region メソッド
		/// <summary>
		/// 追加する文字列の種類を返します
		/// </summary>
		/// <returns>追加する文字列の種類</returns>
		public AddStringKind GetAddStringKind()
		{
			// Any state other than normalString being checked, including neither button checked,
			// yields SerialNumber.
			if(this.normalString.Checked) return AddStringKind.Normal;
			return AddStringKind.SerialNumber;
		}

		/// <summary>
		/// 入力された通常文字列を返します
		/// </summary>
		/// <returns>通常文字列</returns>
		public string GetNormalString()
		{
			return this.normalStringText.Text;
		}

		/// <summary>
		/// 入力された連番開始数を返します
		/// </summary>
		/// <returns>連番開始数</returns>
		public int GetSerialNumberStart()
		{
			// The start spinner keeps its default minimum of 0 and is capped at 1000.
			int startNumber = System.Convert.ToInt32(this.serialNumberStart.Value);
			return startNumber;
		}

		/// <summary>
		/// 入力された連番桁数を返します
		/// </summary>
		/// <returns>連番桁数</returns>
		public int GetSerialNumberFigures()
		{
			// Ranges from 1 to 10 and sets the minimum digit count only; a longer number is not
			// cut, so 1000 with 2 figures stays "1000".
			int figures = System.Convert.ToInt32(this.serialNumberFigures.Value);
			return figures;
		}

		/// <summary>
		/// 入力された先頭文字列を返します
		/// </summary>
		/// <returns>先頭文字列</returns>
		public string GetSerialNumberTop()
		{
			return this.serialNumberTop.Text;
		}

		/// <summary>
		/// 入力された末尾文字列を返します
		/// </summary>
		/// <returns>末尾文字列</returns>
		public string GetSerialNumberEnd()
		{
			return this.serialNumberEnd.Text;
		}
		#endregion

		#region プライベートメソッド
		private void selectOptionShowing()
		{
			// Nothing is hidden; the front group covers the other because both occupy the same
			// rectangle.
			if(this.normalString.Checked)
			{
				this.normalStringGroup.BringToFront();
			}
			else
			{
				this.serialNumberStringGroup.BringToFront();
			}
		}

		private void drawSerialNumberSample()
		{
			int start = System.Convert.ToInt32(this.serialNumberStart.Value);
			int figures = System.Convert.ToInt32(this.serialNumberFigures.Value);
			string sampleFormat = "";
			// Builds a custom numeric format with one zero per figure, so 3 figures give "000" and
			// pad 7 to "007".
			for(int i=0;i<figures;i++)
			{
				sampleFormat += "0";
			}
			// Cleared first because the loop below appends each line.
			this.serialNumberPreview.Text = "";
			// Shows the first three numbers: start 7, 3 figures, prefix "img" and suffix "_a" give
			// img007_a, img008_a and img009_a.
			for(int i=0;i<3;i++)
			{
				string sampleText = this.serialNumberTop.Text;
				string number = (start+i).ToString(sampleFormat);
				sampleText += number;
				sampleText += this.serialNumberEnd.Text;
				this.serialNumberPreview.Text += sampleText + "\n";
			}
		}
		#endregion

		#region イベントハンドラ
		private void AddStringPage3_ShowStep(object sender, TSWizards.ShowStepEventArgs e)
		{
			// Runs on each show so the visible group and the preview match the current control
			// values.
			this.selectOptionShowing();
			this.drawSerialNumberSample();
		}

		/// <summary>
		/// Switching options raises CheckedChanged on both radio buttons, so selectOptionShowing
		/// runs twice, which gives the same result as once.
		/// </summary>
		private void normalString_CheckedChanged(object sender, System.EventArgs e)
		{
			this.selectOptionShowing();
		}

		private void serialNumberString_CheckedChanged(object sender, System.EventArgs e)
		{
			this.selectOptionShowing();
		}

		private void serialNumberStringGroup_Enter(object sender, System.EventArgs e)
		{
		
		}

		/// <summary>
		/// Shared by the start, figures, prefix and suffix controls, so any edit redraws the
		/// preview.
		/// </summary>
		private void serialNumberProperty_Changed(object sender, System.EventArgs e)
		{
			this.drawSerialNumberSample();
		}

		private void serialNumberPreview_Click(object sender, System.EventArgs e)
		{
		
		}
		#endregion
	}
}
