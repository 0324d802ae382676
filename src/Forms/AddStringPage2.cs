/*
 * Wizard page where the user picks where a string goes in each file name: at the start, before the
 * extension, after the extension, or after a chosen number of characters. The wizard reads the
 * choice through GetAddStringPosition and GetMiddlePosition. When the page is shown, when the
 * middle option is checked or when the count changes, drawAddStringPosition takes the first file
 * from the owning MainForm. It splits that name with getTopPart and getEndPart and shows it with a
 * ★ at the insertion point.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TSWizards;
using Jalberia.Softwares.GoodName;

namespace Jalberia.Softwares.GoodName.UI.Forms
{
	/// <summary>
	/// 文字列を挿入する位置を選ぶウィザードページです。
	/// </summary>
	public class AddStringPage2 : TSWizards.BaseStep
	{
		#region メンバ
		/// <summary>
		/// The four radio buttons share this page as their container, so checking one unchecks the
		/// others; toTop starts checked, which makes Top the default.
		/// </summary>
		private System.Windows.Forms.RadioButton toTop;
		private System.Windows.Forms.RadioButton toEndWithoutExtension;
		private System.Windows.Forms.RadioButton toEndWithExtension;
		private System.Windows.Forms.RadioButton toMiddle;
		private System.Windows.Forms.GroupBox middlePositionGroup;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.NumericUpDown middlePositionValue;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox middlePositionSample;
		private System.Windows.Forms.Label label3;
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.Container components = null;
		#endregion
		#region コンストラクタ/デストラクタ
		public AddStringPage2()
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
			this.toTop = new System.Windows.Forms.RadioButton();
			this.toEndWithoutExtension = new System.Windows.Forms.RadioButton();
			this.toEndWithExtension = new System.Windows.Forms.RadioButton();
			this.toMiddle = new System.Windows.Forms.RadioButton();
			this.middlePositionGroup = new System.Windows.Forms.GroupBox();
			this.label3 = new System.Windows.Forms.Label();
			this.middlePositionSample = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.middlePositionValue = new System.Windows.Forms.NumericUpDown();
			this.label1 = new System.Windows.Forms.Label();
			this.middlePositionGroup.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.middlePositionValue)).BeginInit();
			this.SuspendLayout();
			// 
			// Description
			// 
			this.Description.Name = "Description";
			this.Description.Size = new System.Drawing.Size(448, 72);
			this.Description.Text = "文字列を挿入する位置を決めてください。";
			// 
			// toTop
			// 
			this.toTop.Checked = true;
			this.toTop.Location = new System.Drawing.Point(16, 16);
			this.toTop.Name = "toTop";
			this.toTop.Size = new System.Drawing.Size(184, 16);
			this.toTop.TabIndex = 3;
			this.toTop.TabStop = true;
			this.toTop.Text = "先頭に挿入";
			// 
			// toEndWithoutExtension
			// 
			this.toEndWithoutExtension.Location = new System.Drawing.Point(16, 40);
			this.toEndWithoutExtension.Name = "toEndWithoutExtension";
			this.toEndWithoutExtension.Size = new System.Drawing.Size(184, 16);
			this.toEndWithoutExtension.TabIndex = 4;
			this.toEndWithoutExtension.Text = "末尾(拡張子は含まない)に挿入";
			// 
			// toEndWithExtension
			// 
			this.toEndWithExtension.Location = new System.Drawing.Point(16, 64);
			this.toEndWithExtension.Name = "toEndWithExtension";
			this.toEndWithExtension.Size = new System.Drawing.Size(184, 16);
			this.toEndWithExtension.TabIndex = 5;
			this.toEndWithExtension.Text = "末尾(拡張子を含む)に挿入";
			// 
			// toMiddle
			// 
			this.toMiddle.Location = new System.Drawing.Point(16, 88);
			this.toMiddle.Name = "toMiddle";
			this.toMiddle.Size = new System.Drawing.Size(184, 16);
			this.toMiddle.TabIndex = 6;
			this.toMiddle.Text = "中間に挿入";
			this.toMiddle.CheckedChanged += new System.EventHandler(this.toMiddle_CheckedChanged);
			// 
			// middlePositionGroup
			// 
			this.middlePositionGroup.Controls.Add(this.label3);
			this.middlePositionGroup.Controls.Add(this.middlePositionSample);
			this.middlePositionGroup.Controls.Add(this.label2);
			this.middlePositionGroup.Controls.Add(this.middlePositionValue);
			this.middlePositionGroup.Controls.Add(this.label1);
			this.middlePositionGroup.Location = new System.Drawing.Point(16, 112);
			this.middlePositionGroup.Name = "middlePositionGroup";
			this.middlePositionGroup.Size = new System.Drawing.Size(440, 112);
			this.middlePositionGroup.TabIndex = 7;
			this.middlePositionGroup.TabStop = false;
			this.middlePositionGroup.Text = "テキストを追加する位置";
			this.middlePositionGroup.Enter += new System.EventHandler(this.middlePositionGroup_Enter);
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(8, 56);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(224, 19);
			this.label3.TabIndex = 4;
			this.label3.Text = "リストから抜き出したファイル名でのサンプル";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// middlePositionSample
			// 
			this.middlePositionSample.HideSelection = false;
			this.middlePositionSample.Location = new System.Drawing.Point(16, 80);
			this.middlePositionSample.Name = "middlePositionSample";
			this.middlePositionSample.Size = new System.Drawing.Size(408, 19);
			this.middlePositionSample.TabIndex = 3;
			this.middlePositionSample.Text = "";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(136, 24);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(72, 19);
			this.label2.TabIndex = 2;
			this.label2.Text = "文字目の次";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// middlePositionValue
			// 
			this.middlePositionValue.Location = new System.Drawing.Point(72, 24);
			this.middlePositionValue.Maximum = new System.Decimal(new int[] {
				255,
				0,
				0,
				0});
			this.middlePositionValue.Minimum = new System.Decimal(new int[] {
				1,
				0,
				0,
				0});
			this.middlePositionValue.Name = "middlePositionValue";
			this.middlePositionValue.Size = new System.Drawing.Size(48, 19);
			this.middlePositionValue.TabIndex = 1;
			this.middlePositionValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.middlePositionValue.Value = new System.Decimal(new int[] {
				1,
				0,
				0,
				0});
			this.middlePositionValue.ValueChanged += new System.EventHandler(this.middlePositionValue_ValueChanged);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 24);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(56, 19);
			this.label1.TabIndex = 0;
			this.label1.Text = "先頭から";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// AddStringPage2
			// 
			this.Controls.Add(this.middlePositionGroup);
			this.Controls.Add(this.toMiddle);
			this.Controls.Add(this.toEndWithExtension);
			this.Controls.Add(this.toEndWithoutExtension);
			this.Controls.Add(this.toTop);
			this.Name = "AddStringPage2";
			this.NextStep = "Page3";
			this.PreviousStep = "Page1";
			this.Size = new System.Drawing.Size(464, 232);
			this.StepDescription = "文字列を挿入する位置を決めてください。";
			this.StepTitle = "1.どこに挿入しますか？";
			this.ShowStep += new TSWizards.ShowStepEventHandler(this.AddStringPage2_ShowStep);
			this.Controls.SetChildIndex(this.Description, 0);
			this.Controls.SetChildIndex(this.toTop, 0);
			this.Controls.SetChildIndex(this.toEndWithoutExtension, 0);
			this.Controls.SetChildIndex(this.toEndWithExtension, 0);
			this.Controls.SetChildIndex(this.toMiddle, 0);
			this.Controls.SetChildIndex(this.middlePositionGroup, 0);
			this.middlePositionGroup.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.middlePositionValue)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		#region メソッド
		/// <summary>
		/// 選択されたAddStringPositionを返します。
		/// </summary>
		/// <returns>選択されたAddStringPosition</returns>
		public AddStringPosition GetAddStringPosition()
		{
			// Checked in the order Top, EndWithoutExtension, EndWithExtension; if none of these
			// three is checked, the result falls through to Middle.
			if(this.toTop.Checked) return AddStringPosition.Top;
			if(this.toEndWithoutExtension.Checked) return AddStringPosition.EndWithoutExtension;
			if(this.toEndWithExtension.Checked) return AddStringPosition.EndWithExtension;
			return AddStringPosition.Middle;
		}

		/// <summary>
		/// 文字列を挿入する位置を返す
		/// </summary>
		/// <returns>文字列を挿入する位置(n文字目の次)</returns>
		public int GetMiddlePosition()
		{
			int position = System.Convert.ToInt32(this.middlePositionValue.Value);
			return position;
		}

		#endregion

		#region プライベートメソッド
		/// <summary>
		/// MainFormのインスタンスを返します
		/// </summary>
		/// <returns>MainFormのインスタンス</returns>
		private MainForm getMainForm()
		{
			// Returns null when the wizard's owner is not a MainForm, and drawAddStringPosition
			// stops early in that case.
			if(!(this.Wizard.Owner is MainForm))
			{
				return null;
			}
			return (MainForm)this.Wizard.Owner;
		}

		/// <summary>
		/// チェックされているファイルの配列を返します。
		/// </summary>
		/// <returns>チェックファイルの配列</returns>
		private string[] getFiles()
		{
			MainForm parent = this.getMainForm();
			return parent.GetFiles();
		}

		/// <summary>
		/// 指定したファイルパスに対し、文字列挿入時の上部文字列を作る
		/// </summary>
		/// <param name="path">上部文字列を作るファイルのパス</param>
		/// <returns>文字列挿入時の上部文字列</returns>
		private string getTopPart(string path)
		{
			// The extension keeps its dot, and for Middle the count applies to the full name with
			// its extension: "photo.jpg" at position 3 gives "pho".
			string fileName = System.IO.Path.GetFileNameWithoutExtension(path);
			string extension = System.IO.Path.GetExtension(path);
			AddStringPosition position = this.GetAddStringPosition();
			string sampleText = "";
			if(position == AddStringPosition.Top)sampleText = "";
			else if(position == AddStringPosition.EndWithoutExtension)sampleText = fileName;
			else if(position == AddStringPosition.EndWithExtension)sampleText = fileName + extension;
			else
			{
				int sampleIndex = this.GetMiddlePosition();
				sampleText = (fileName + extension).Substring(0, sampleIndex);
			}
			return sampleText;
		}

		/// <summary>
		/// 指定したファイルパスに対し、文字列挿入時の下部文字列を作る
		/// </summary>
		/// <param name="path">下部文字列を作るファイルのパス</param>
		/// <returns>文字列挿入時の下部文字列</returns>
		private string getEndPart(string path)
		{
			string fileName = System.IO.Path.GetFileNameWithoutExtension(path);
			string extension = System.IO.Path.GetExtension(path);
			AddStringPosition position = this.GetAddStringPosition();
			string sampleText = "";
			// Mirrors getTopPart, so the top part plus the end part always rebuild the full name:
			// "photo.jpg" gives "to.jpg" at position 3, and ".jpg" for EndWithoutExtension.
			if(position == AddStringPosition.Top)sampleText = fileName + extension;
			else if(position == AddStringPosition.EndWithoutExtension)sampleText = extension;
			else if(position == AddStringPosition.EndWithExtension)sampleText = "";
			else
			{
				int sampleIndex = this.GetMiddlePosition();
				sampleText = (fileName + extension).Substring(sampleIndex);
			}
			return sampleText;
		}

		/// <summary>
		/// 想定している文字列挿入箇所を描画する
		/// </summary>
		private void drawAddStringPosition()
		{
			MainForm parent = this.getMainForm();
			if(parent == null)return;
			string[] path = parent.GetFiles();
			// With an empty list a message replaces the sample, so path[0] is never read.
			if(path.Length == 0)
			{
				this.middlePositionSample.Text = "リストにファイルがありません。";
				return;
			}
			// Only the first file in the list serves as the sample; "photo.jpg" at position 3
			// displays "pho★to.jpg".
			string filePath = path[0];
			string topPart = this.getTopPart(filePath);
			string endPart = this.getEndPart(filePath);
			
			this.middlePositionSample.Focus();
			this.middlePositionSample.Text = topPart + "★" + endPart;
			// Selects exactly the ★; because HideSelection is off, the highlight stays visible
			// after the box loses focus.
			this.middlePositionSample.Select(topPart.Length, 1);
		}

		#endregion

		#region イベントハンドラ
		private void toMiddle_CheckedChanged(object sender, System.EventArgs e)
		{
			this.middlePositionGroup.Visible = this.toMiddle.Checked;
			// The sample is redrawn only when the middle option becomes checked; unchecking only
			// hides the group.
			if(this.toMiddle.Checked)this.drawAddStringPosition();
		}

		private void AddStringPage2_ShowStep(object sender, TSWizards.ShowStepEventArgs e)
		{
			// The designer leaves the group visible, so it is hidden here unless Middle is
			// checked.
			this.middlePositionGroup.Visible = this.toMiddle.Checked;
			this.drawAddStringPosition();
		}

		private void middlePositionGroup_Enter(object sender, System.EventArgs e)
		{
		}

		private void middlePositionValue_ValueChanged(object sender, System.EventArgs e)
		{
			try
			{
				this.drawAddStringPosition();
			}
			catch
			{
				// If drawing throws, as Substring does for "photo.jpg" (9 characters) with the
				// count at 10, the count steps back by one; this raises ValueChanged again and
				// redraws at 9.
				this.middlePositionValue.Value--;
			}
		}
		#endregion
	}
}
