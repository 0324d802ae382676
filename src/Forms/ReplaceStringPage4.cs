/*
 * Computes each file's new full path from the choices on the two earlier steps and shows a
 * before-and-after sample for the first file. The earlier steps are found by step name through the
 * wizard, and the file list comes from the owning main form. The new text is either fixed or a
 * zero-padded serial number offset by the file's position in the list. It replaces a plain
 * substring, a regular expression match, or a 1-based character range of the file name, and the
 * directory is kept unchanged.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using TSWizards;
using System.IO;
using System.Text.RegularExpressions;

namespace Jalberia.Softwares.GoodName.UI.Forms
{
	/// <summary>
	/// 文字列置換を行うページ
	/// </summary>
	public class ReplaceStringPage4 : TSWizards.BaseStep
	{
		#region メンバ
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label beforeOperation;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label afterOperation;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.ComponentModel.Container components = null;
		#endregion

		#region 構築と破棄
		/// <summary>
		/// 新しいインスタンスを初期化
		/// </summary>
		public ReplaceStringPage4()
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
			this.label1 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.beforeOperation = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.afterOperation = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// Description
			// 
			this.Description.Name = "Description";
			this.Description.Size = new System.Drawing.Size(448, 72);
			this.Description.Text = "設定項目を確認してください。";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(16, 16);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(432, 40);
			this.label1.TabIndex = 1;
			this.label1.Text = "連番を使用する際には、メイン画面のリストが順番通りに整列している必要があります。\n「次へ」をクリックする前に、十分にご確認ください。";
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(16, 72);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(168, 16);
			this.label6.TabIndex = 16;
			this.label6.Text = "文字列置換前のサンプル";
			this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// beforeOperation
			// 
			this.beforeOperation.BackColor = System.Drawing.SystemColors.Window;
			this.beforeOperation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.beforeOperation.Location = new System.Drawing.Point(24, 88);
			this.beforeOperation.Name = "beforeOperation";
			this.beforeOperation.Size = new System.Drawing.Size(408, 16);
			this.beforeOperation.TabIndex = 15;
			this.beforeOperation.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.beforeOperation.UseMnemonic = false;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(16, 144);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(168, 16);
			this.label2.TabIndex = 18;
			this.label2.Text = "文字列置換後のサンプル";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// afterOperation
			// 
			this.afterOperation.BackColor = System.Drawing.SystemColors.Window;
			this.afterOperation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.afterOperation.Location = new System.Drawing.Point(24, 160);
			this.afterOperation.Name = "afterOperation";
			this.afterOperation.Size = new System.Drawing.Size(408, 16);
			this.afterOperation.TabIndex = 17;
			this.afterOperation.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.afterOperation.UseMnemonic = false;
			this.afterOperation.Click += new System.EventHandler(this.afterOperation_Click);
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(16, 112);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(48, 24);
			this.label4.TabIndex = 19;
			this.label4.Text = "↓";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(16, 200);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(432, 16);
			this.label5.TabIndex = 20;
			this.label5.Text = "よろしければ「次へ」をクリックしてください。";
			// 
			// ReplaceStringPage4
			// 
			this.Controls.Add(this.label5);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.afterOperation);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.beforeOperation);
			this.Controls.Add(this.label1);
			this.Name = "ReplaceStringPage4";
			this.NextStep = "Page5";
			this.PreviousStep = "Page3";
			this.Size = new System.Drawing.Size(464, 232);
			this.StepDescription = "設定項目を確認してください。";
			this.StepTitle = "3.確認";
			this.ShowStep += new TSWizards.ShowStepEventHandler(this.ReplaceStringPage4_ShowStep);
			this.Controls.SetChildIndex(this.label1, 0);
			this.Controls.SetChildIndex(this.Description, 0);
			this.Controls.SetChildIndex(this.beforeOperation, 0);
			this.Controls.SetChildIndex(this.label6, 0);
			this.Controls.SetChildIndex(this.afterOperation, 0);
			this.Controls.SetChildIndex(this.label2, 0);
			this.Controls.SetChildIndex(this.label4, 0);
			this.Controls.SetChildIndex(this.label5, 0);
			this.ResumeLayout(false);

		}
		#endregion

		#endregion

		#region メソッド
		/// <summary>
		/// メインフォームを返す
		/// </summary>
		private MainForm getMainForm()
		{
			// The 'is' test is also false when the wizard has no owner, so null is returned
			// instead of the cast throwing.
			if(!(this.Wizard.Owner is MainForm))
				return null;
			return (MainForm)this.Wizard.Owner;
		}
		/// <summary>
		/// ページ2を返す
		/// </summary>
		private ReplaceStringPage2 getPage2()
		{
			// The step name must match the name the wizard pages use in PreviousStep; if the step
			// is renamed, this returns null.
			if(!(this.Wizard.GetStep("Page2") is ReplaceStringPage2))
				return null;
			return (ReplaceStringPage2)this.Wizard.GetStep("Page2");
		}
		/// <summary>
		/// ページ3を返す
		/// </summary>
		private ReplaceStringPage3 getPage3()
		{
			if(!(this.Wizard.GetStep("Page3") is ReplaceStringPage3))
				return null;
			return (ReplaceStringPage3)this.Wizard.GetStep("Page3");
		}
		/// <summary>
		/// メインフォームから、ファイル一覧を取得する
		/// </summary>
		private string[] getFiles()
		{
			MainForm form = getMainForm();
			return form.GetFiles();
		}
		/// <summary>
		/// 連番の書式文字列を作成
		/// </summary>
		private string createFormatString()
		{
			ReplaceStringPage3 page3 = getPage3();

			int figure = page3.GetSerialNumberFigures();
			string format = "";
			//書式を生成
			for (int i = 0; i < figure; i++)
			{
				format += "0";
			}

			return format;
		}
		/// <summary>
		/// 新しいファイルのパスを作成
		/// </summary>
		internal string createNewPath(string path, int index)
		{
			// The file name keeps its extension, so every replacement mode can change the
			// extension too.
			string fromPath = Path.GetFileName(path);							//ファイル名のみを取得
			// GetDirectoryName returns null for a root path, and then the whole path is used as
			// the directory part.
			string fromDir = Path.GetDirectoryName(path) ?? path;					//ディレクトリ名のみを取得
			//最後が\マークで終わっていなかったら
			if(!fromDir.EndsWith("\\"))
				//\マークをつける
				fromDir += "\\";

			ReplaceStringPage2 page2 = getPage2();
			ReplaceStringPage3 page3 = getPage3();

			string to;
			//連番を行う場合
			if(page3.GetReplaceStringKind() == ReplaceStringKind.SerialNumber)
			{
				string format = createFormatString();					//桁数を取得
				string top = page3.GetSerialNumberTop();				//先頭文字列を取得
				string end = page3.GetSerialNumberEnd();				//末尾文字列を取得
				int start = page3.GetSerialNumberStart();				//開始数を取得
				to = top;
				// index is the file's position in the list, so with start 1 and 2 digits the third
				// file (index 2) gets "03".
				to += (start + index).ToString(format);					//新規文字列を生成
				to += end;
			}
			//通常文字列を設定する場合
			else
			{
				to = page3.GetNormalString();
			}

			ReplaceStringTarget replaceKind = page2.GetReplaceStringTarget();
			//文字列置換を行う場合
			if(replaceKind == ReplaceStringTarget.String)
			{
				string from = page2.GetReplaceString();
				// String.Replace swaps every occurrence of the search text, not only the first
				// one.
				return fromDir + this.replaceString(fromPath, from, to);
			}
			//正規表現置換を行う場合
			if(replaceKind == ReplaceStringTarget.RegEx)
			{
				string from = page2.GetReplaceRegEx();
				// The new text is used as a regex replacement pattern, so a $ in it is read as a
				// group reference.
				return fromDir + this.replaceRegEx(fromPath, from, to);
			}
			//範囲置換が設定されている場合
			int regionStart = page2.GetReplaceRegionStart();
			// The end is capped at the name length and the start at one past it. A range wholly
			// beyond the name, such as 10 to 12 on "abc", keeps the whole name and appends the new
			// text.
			int regionEnd = page2.GetReplaceRegionEnd();

			//終了数がファイル名の長さを超えている場合
			if(regionEnd > fromPath.Length)
				regionEnd = fromPath.Length;
			//開始数がファイル名の長さを超えている場合は、末尾に付け足す
			if(regionStart > fromPath.Length + 1)
				regionStart = fromPath.Length + 1;
			return fromDir + this.replaceRegion(fromPath, regionStart, regionEnd, to);
		}
		/// <summary>
		/// 文字列置換を行う
		/// </summary>
		private string replaceString(string fileName, string target, string targetAfter)
		{
			return fileName.Replace(target, targetAfter);
		}
		/// <summary>
		/// 正規表現置換を行う
		/// </summary>
		private string replaceRegEx(string fileName, string target, string targetAfter)
		{
			Regex regEx = new Regex(target);
			return regEx.Replace(fileName, targetAfter);
		}
		/// <summary>
		/// 範囲置換を行う
		/// </summary>
		private string replaceRegion(string fileName, int start, int end, string targetAfter)
		{
			//ファイル名を二分割する
			string topPart = fileName.Substring(0, start - 1);
			// start is 1-based and end is the last character replaced, so "abcdef" with 2, 4 and
			// "X" gives "a" + "X" + "ef" = "aXef".
			string endPart = fileName.Substring(end);
			return topPart + targetAfter + endPart;
		}
		#endregion

		#region イベントハンドラ
		/// <summary>
		/// 操作後のサンプルをクリックした場合
		/// </summary>
		private void afterOperation_Click(object sender, System.EventArgs e)
		{
	
		}
		/// <summary>
		/// ステップに入った時に実行される
		/// </summary>
		private void ReplaceStringPage4_ShowStep(object sender, TSWizards.ShowStepEventArgs e)
		{
			string[] names = this.getFiles();

			//ファイル数が０だったら
			if(names.Length == 0)
			{
				this.beforeOperation.Text = "リストにファイルがありません。";
				this.afterOperation.Text = "サンプルを表示できません。";
			}
			else
			{
				this.beforeOperation.Text = Path.GetFileName(names[0]);
				// The first file is previewed with index 0, so a serial name shows the start value
				// itself.
				this.afterOperation.Text = Path.GetFileName(this.createNewPath(names[0], 0));
			}
		}
		#endregion
	}
}
