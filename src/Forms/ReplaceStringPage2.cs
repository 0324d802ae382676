/*
 * A wizard step where the user picks what to replace: a literal string, a regular expression, or a
 * character range. Picking a radio button brings its matching group box to the front, and the
 * getters give the chosen mode and values to other code. When the step is shown, and whenever a
 * range bound changes, the first file name from the owning MainForm's list is put in a text box
 * with the chosen range highlighted.
 */
using System;
using System.Drawing;
using System.IO;
using System.ComponentModel;
using System.Windows.Forms;


namespace Jalberia.Softwares.GoodName.UI.Forms
{
	public class ReplaceStringPage2 : TSWizards.BaseStep
	{
		private System.Windows.Forms.RadioButton fromString;
		private System.Windows.Forms.RadioButton fromRegion;
		private System.Windows.Forms.GroupBox fromStringGroup;
		private System.Windows.Forms.RadioButton fromRegEx;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.TextBox stringText;
		private System.Windows.Forms.GroupBox fromRegExGroup;
		private System.Windows.Forms.TextBox regExText;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.GroupBox fromRegionGroup;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.NumericUpDown regionEnd;
		private System.Windows.Forms.NumericUpDown regionStart;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox regionSample;

		/// <summary> 
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.Container components = null;

		public ReplaceStringPage2()
		{
			//
			// デザイナ サポートに必要なコンストラクタ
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
				if( components != null )
					components.Dispose();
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
			this.fromString = new System.Windows.Forms.RadioButton();
			this.fromRegion = new System.Windows.Forms.RadioButton();
			this.fromStringGroup = new System.Windows.Forms.GroupBox();
			this.stringText = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.fromRegEx = new System.Windows.Forms.RadioButton();
			this.fromRegExGroup = new System.Windows.Forms.GroupBox();
			this.regExText = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.fromRegionGroup = new System.Windows.Forms.GroupBox();
			this.label3 = new System.Windows.Forms.Label();
			this.regionSample = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.regionEnd = new System.Windows.Forms.NumericUpDown();
			this.regionStart = new System.Windows.Forms.NumericUpDown();
			this.label2 = new System.Windows.Forms.Label();
			this.fromStringGroup.SuspendLayout();
			this.fromRegExGroup.SuspendLayout();
			this.fromRegionGroup.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.regionEnd)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.regionStart)).BeginInit();
			this.SuspendLayout();
			// 
			// Description
			// 
			this.Description.Name = "Description";
			this.Description.Size = new System.Drawing.Size(448, 72);
			this.Description.Text = "置換する対象を決めてください。";
			// 
			// fromString
			// 
			this.fromString.Checked = true;
			this.fromString.Location = new System.Drawing.Point(16, 16);
			this.fromString.Name = "fromString";
			this.fromString.Size = new System.Drawing.Size(184, 16);
			this.fromString.TabIndex = 3;
			this.fromString.TabStop = true;
			this.fromString.Text = "特定の文字列を置換";
			this.fromString.CheckedChanged += new System.EventHandler(this.fromString_CheckedChanged);
			// 
			// fromRegion
			// 
			this.fromRegion.Location = new System.Drawing.Point(16, 40);
			this.fromRegion.Name = "fromRegion";
			this.fromRegion.Size = new System.Drawing.Size(184, 16);
			this.fromRegion.TabIndex = 4;
			this.fromRegion.Text = "特定の範囲を置換";
			this.fromRegion.CheckedChanged += new System.EventHandler(this.fromRegion_CheckedChanged);
			// 
			// fromStringGroup
			// 
			this.fromStringGroup.Controls.Add(this.stringText);
			this.fromStringGroup.Controls.Add(this.label6);
			this.fromStringGroup.Location = new System.Drawing.Point(16, 96);
			this.fromStringGroup.Name = "fromStringGroup";
			this.fromStringGroup.Size = new System.Drawing.Size(440, 128);
			this.fromStringGroup.TabIndex = 7;
			this.fromStringGroup.TabStop = false;
			this.fromStringGroup.Text = "特定の文字列を置換";
			// 
			// stringText
			// 
			this.stringText.Location = new System.Drawing.Point(24, 40);
			this.stringText.Name = "stringText";
			this.stringText.Size = new System.Drawing.Size(152, 19);
			this.stringText.TabIndex = 17;
			this.stringText.Text = "";
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(16, 24);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(168, 16);
			this.label6.TabIndex = 16;
			this.label6.Text = "置換する対象の文字列";
			this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// fromRegEx
			// 
			this.fromRegEx.Location = new System.Drawing.Point(16, 64);
			this.fromRegEx.Name = "fromRegEx";
			this.fromRegEx.Size = new System.Drawing.Size(400, 16);
			this.fromRegEx.TabIndex = 8;
			this.fromRegEx.Text = "特定の正規表現で表される文字列を置換（わかる人向け）";
			this.fromRegEx.CheckedChanged += new System.EventHandler(this.fromRegEx_CheckedChanged);
			// 
			// fromRegExGroup
			// 
			this.fromRegExGroup.Controls.Add(this.regExText);
			this.fromRegExGroup.Controls.Add(this.label4);
			this.fromRegExGroup.Location = new System.Drawing.Point(16, 96);
			this.fromRegExGroup.Name = "fromRegExGroup";
			this.fromRegExGroup.Size = new System.Drawing.Size(440, 128);
			this.fromRegExGroup.TabIndex = 9;
			this.fromRegExGroup.TabStop = false;
			this.fromRegExGroup.Text = "特定の正規表現で表される文字列を置換";
			this.fromRegExGroup.Enter += new System.EventHandler(this.fromRegExGroup_Enter);
			// 
			// regExText
			// 
			this.regExText.Location = new System.Drawing.Point(24, 40);
			this.regExText.Name = "regExText";
			this.regExText.Size = new System.Drawing.Size(152, 19);
			this.regExText.TabIndex = 17;
			this.regExText.Text = "";
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(16, 24);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(196, 16);
			this.label4.TabIndex = 16;
			this.label4.Text = "置換する対象の文字列の正規表現";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// fromRegionGroup
			// 
			this.fromRegionGroup.Controls.Add(this.label3);
			this.fromRegionGroup.Controls.Add(this.regionSample);
			this.fromRegionGroup.Controls.Add(this.label1);
			this.fromRegionGroup.Controls.Add(this.regionEnd);
			this.fromRegionGroup.Controls.Add(this.regionStart);
			this.fromRegionGroup.Controls.Add(this.label2);
			this.fromRegionGroup.Location = new System.Drawing.Point(16, 96);
			this.fromRegionGroup.Name = "fromRegionGroup";
			this.fromRegionGroup.Size = new System.Drawing.Size(440, 128);
			this.fromRegionGroup.TabIndex = 10;
			this.fromRegionGroup.TabStop = false;
			this.fromRegionGroup.Text = "特定の範囲を置換";
			this.fromRegionGroup.Enter += new System.EventHandler(this.fromRegionGroup_Enter);
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(12, 64);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(224, 19);
			this.label3.TabIndex = 18;
			this.label3.Text = "リストから抜き出したファイル名でのサンプル";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// regionSample
			// 
			this.regionSample.HideSelection = false;
			this.regionSample.Location = new System.Drawing.Point(16, 88);
			this.regionSample.Name = "regionSample";
			this.regionSample.Size = new System.Drawing.Size(408, 19);
			this.regionSample.TabIndex = 17;
			this.regionSample.Text = "";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(264, 24);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(80, 19);
			this.label1.TabIndex = 16;
			this.label1.Text = "文字目まで";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// regionEnd
			// 
			this.regionEnd.Location = new System.Drawing.Point(176, 24);
			this.regionEnd.Maximum = new System.Decimal(new int[] {
																	  255,
																	  0,
																	  0,
																	  0});
			this.regionEnd.Minimum = new System.Decimal(new int[] {
																	   1,
																	   0,
																	   0,
																	   0});
			this.regionEnd.Name = "regionEnd";
			this.regionEnd.Size = new System.Drawing.Size(80, 19);
			this.regionEnd.TabIndex = 15;
			this.regionEnd.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.regionEnd.Value = new System.Decimal(new int[] {
																	1,
																	0,
																	0,
																	0});
			this.regionEnd.ValueChanged += new System.EventHandler(this.regionEnd_ValueChanged);
			// 
			// regionStart
			// 
			this.regionStart.Location = new System.Drawing.Point(16, 24);
			this.regionStart.Maximum = new System.Decimal(new int[] {
																		255,
																		0,
																		0,
																		0});
			this.regionStart.Minimum = new System.Decimal(new int[] {
																		 1,
																		 0,
																		 0,
																		 0});
			this.regionStart.Name = "regionStart";
			this.regionStart.Size = new System.Drawing.Size(80, 19);
			this.regionStart.TabIndex = 14;
			this.regionStart.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.regionStart.Value = new System.Decimal(new int[] {
																	  1,
																	  0,
																	  0,
																	  0});
			this.regionStart.ValueChanged += new System.EventHandler(this.regionStart_ValueChanged);
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(104, 24);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(64, 19);
			this.label2.TabIndex = 13;
			this.label2.Text = "文字目から";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// ReplaceStringPage2
			// 
			this.Controls.Add(this.fromRegEx);
			this.Controls.Add(this.fromRegion);
			this.Controls.Add(this.fromString);
			this.Controls.Add(this.fromRegionGroup);
			this.Controls.Add(this.fromRegExGroup);
			this.Controls.Add(this.fromStringGroup);
			this.Name = "ReplaceStringPage2";
			this.NextStep = "Page3";
			this.PreviousStep = "Page1";
			this.Size = new System.Drawing.Size(464, 232);
			this.StepDescription = "置換する対象を決めてください。";
			this.StepTitle = "1.何を置換しますか？";
			this.ShowStep += new TSWizards.ShowStepEventHandler(this.ReplaceStringPage2_ShowStep);
			this.Controls.SetChildIndex(this.fromStringGroup, 0);
			this.Controls.SetChildIndex(this.fromRegExGroup, 0);
			this.Controls.SetChildIndex(this.fromRegionGroup, 0);
			this.Controls.SetChildIndex(this.Description, 0);
			this.Controls.SetChildIndex(this.fromString, 0);
			this.Controls.SetChildIndex(this.fromRegion, 0);
			this.Controls.SetChildIndex(this.fromRegEx, 0);
			this.fromStringGroup.ResumeLayout(false);
			this.fromRegExGroup.ResumeLayout(false);
			this.fromRegionGroup.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.regionEnd)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.regionStart)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Checks string first, then region; in every other case the regular-expression option is
		/// reported.
		/// </summary>
		public ReplaceStringTarget GetReplaceStringTarget()
		{
			if (fromString.Checked == true)
			{
				return ReplaceStringTarget.String;
			}
			else if (fromRegion.Checked == true)
			{
				return ReplaceStringTarget.Region;
			}
			else
			{
				return ReplaceStringTarget.RegEx;
			}
		}

		public string GetReplaceString()
		{
			return stringText.Text;
		}

		public string GetReplaceRegEx()
		{
			return regExText.Text;
		}

		/// <summary>
		/// The range bounds are 1-based character positions between 1 and 255, as set in the
		/// designer; the NumericUpDown decimal is converted to int.
		/// </summary>
		public int GetReplaceRegionStart()
		{
			return Convert.ToInt32( regionStart.Value);
		}

		public int GetReplaceRegionEnd()
		{
			return Convert.ToInt32(regionEnd.Value );
		}

		//
		//  privates
		//
		private MainForm getMainForm()
		{
			// Returns null when the wizard's owner is not a MainForm.
			if (Wizard.Owner is MainForm == false) return null;
			return (MainForm)Wizard.Owner;
		}

		private string[] getFiles()
		{
			MainForm mn = getMainForm();
			return mn.GetFiles();
		}

		#region 表示を切り替えるやつ

		/// <summary>
		/// All three group boxes share one location and size, so bringing one to the front is what
		/// hides the other two.
		/// </summary>
		private void selectOptionShowing()
		{
			if (fromString.Checked == true)
			{
				this.fromStringGroup.BringToFront();
			}
			else if (fromRegEx.Checked == true)
			{
				this.fromRegExGroup.BringToFront();
			}
			else
			{
				this.fromRegionGroup.BringToFront();
			}
		}


		#endregion

		private void drawReplaceRegionSample()
		{
			string[] fs = getFiles();
			// With an empty list, a message replaces the sample and no range is selected.
			if (fs.Length == 0)
			{
				regionSample.Text = "リストにファイルがありません。";
				return;
			}
			regionSample.Focus();
			regionSample.Text = Path.GetFileName(fs[0]);

			// This turns the inclusive 1-based range into a 0-based start and a length: start 2,
			// end 4 gives start 1 and length 3, which selects characters 2 to 4.
			int selectionStart = Convert.ToInt32(regionStart.Value) - 1;
			int selectionLength = Convert.ToInt32(regionEnd.Value) - selectionStart;
			regionSample.Select(selectionStart, selectionLength);
		}

		private void fromRegExGroup_Enter(object sender, System.EventArgs e)
		{
		
		}

		/// <summary>
		/// Shows the group for the current choice, then draws the sample.
		/// </summary>
		private void ReplaceStringPage2_ShowStep(object sender, TSWizards.ShowStepEventArgs e)
		{
			selectOptionShowing();
			drawReplaceRegionSample();
		}

		#region イベント

		#region ラジオボタンの値を変えた時に表示を切り替える奴

		/// <summary>
		/// CheckedChanged fires on the button that is unchecked as well as the one that is checked,
		/// so this runs on both; it only reads the current state, so the result is the same.
		/// </summary>
		private void fromRegion_CheckedChanged(object sender, System.EventArgs e)
		{
			selectOptionShowing();
		}

		private void fromString_CheckedChanged(object sender, System.EventArgs e)
		{
			selectOptionShowing();
		}

		private void fromRegEx_CheckedChanged(object sender, System.EventArgs e)
		{
			selectOptionShowing();
		}

		#endregion

		#region サンプルを選択する奴

		private void regionStart_ValueChanged(object sender, System.EventArgs e)
		{
			// If drawing throws while start exceeds end, start is stepped back by one; that change
			// raises ValueChanged again and redraws.
			try
			{
				drawReplaceRegionSample();
			}
			catch
			{
				//終了のコントロールが開始より小さいときは、開始のコントロールを減らす
				if (regionStart.Value > regionEnd.Value) regionStart.Value--;
			}
		}

		private void regionEnd_ValueChanged(object sender, System.EventArgs e)
		{
			try
			{
				drawReplaceRegionSample();
			}
			catch
			{
				// Same rule for the end bound: it is raised by one, which triggers another redraw.
				if (regionStart.Value > regionEnd.Value) regionEnd.Value++;
			}
		}

		#endregion


		#endregion

		private void fromRegionGroup_Enter(object sender, System.EventArgs e)
		{
		
		}
	}
}
