/*
 * Previews the insert-string rename on the first file in the main form's list, so the user can
 * check the settings before the rename runs. When the page is shown, the handler reads the insert
 * position from the "Page2" step and the insert kind, text and serial-number settings from
 * "Page3". It splits the first file name at the insert point and shows the old name and the new
 * one in two labels. The split and format helpers build names the same way AddStringPage5 does for
 * the actual rename.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using TSWizards;

namespace Jalberia.Softwares.GoodName.UI.Forms
{
	/// <summary>
	/// 文字列の挿入ウィザードの 4 ページ目。
	/// </summary>
	public class AddStringPage4 : TSWizards.BaseStep
	{

		private System.Windows.Forms.Label label1;
		/// <summary> 
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Label label6;
		/// <summary>
		/// Shows the unchanged name of the first file. UseMnemonic is off, so an ampersand in a
		/// file name appears as typed rather than as an access-key marker.
		/// </summary>
		private System.Windows.Forms.Label beforeOperation;
		private System.Windows.Forms.Label label2;
		/// <summary>
		/// Shows the previewed new name of that same file: the part before the insert point, then
		/// the inserted text, then the part after it.
		/// </summary>
		private System.Windows.Forms.Label afterOperation;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;

		public AddStringPage4()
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
			this.label1.Text = "連番を使用する際には、メイン画面のリストが順番通りに整列している必要が" +
				"あります。\n「Next」をクリックする前に、十分にご確認ください。";
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(16, 72);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(168, 16);
			this.label6.TabIndex = 16;
			this.label6.Text = "文字列挿入前のサンプル";
			this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// beforeOperation
			// 
			this.beforeOperation.BackColor = System.Drawing.SystemColors.Window;
			this.beforeOperation.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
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
			this.label2.Text = "文字列挿入後のサンプル";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// afterOperation
			// 
			this.afterOperation.BackColor = System.Drawing.SystemColors.Window;
			this.afterOperation.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.afterOperation.Location = new System.Drawing.Point(24, 160);
			this.afterOperation.Name = "afterOperation";
			this.afterOperation.Size = new System.Drawing.Size(408, 16);
			this.afterOperation.TabIndex = 17;
			this.afterOperation.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.afterOperation.UseMnemonic = false;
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
			this.label5.Text = "よろしければ「Next」をクリックしてください。";
			// 
			// AddStringPage4
			// 
			this.Controls.Add(label5);
			this.Controls.Add(label4);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.afterOperation);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.beforeOperation);
			this.Controls.Add(this.label1);
			this.Name = "AddStringPage4";
			this.NextStep = "Page5";
			this.PreviousStep = "Page3";
			this.Size = new System.Drawing.Size(464, 232);
			this.StepDescription = "設定項目を確認してください。";
			this.StepTitle = "3.確認";
			this.ShowStep += new TSWizards.ShowStepEventHandler(this.AddStringPage4_ShowStep);
			this.Controls.SetChildIndex(this.label1, 0);
			this.Controls.SetChildIndex(this.Description, 0);
			this.Controls.SetChildIndex(this.beforeOperation, 0);
			this.Controls.SetChildIndex(this.label6, 0);
			this.Controls.SetChildIndex(afterOperation, 0);
			this.Controls.SetChildIndex(label2, 0);
			this.Controls.SetChildIndex(label4, 0);
			this.Controls.SetChildIndex(label5, 0);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// MainForm を返します。MainForm が null の場合、
		/// このメソッドも null を返します。
		/// </summary>
		/// <returns>MainForm。</returns>
		private MainForm getMainForm()
		{
			if (!(this.Wizard.Owner is MainForm))
			{
				return null;
			}

			MainForm ret = (MainForm)this.Wizard.Owner;

			return ret;
		}

		/// <summary>
		/// AddStringPage2 を返します。AddStringPage2 が null の場合、
		/// このメソッドも null を返します。
		/// </summary>
		/// <returns>AddStringPage2。</returns>
		private AddStringPage2 getAddStringPage2()
		{
			// GetStep looks the step up by the key it was registered under. A step of another type
			// under "Page2" yields null here.
			if (!(this.Wizard.GetStep("Page2") is AddStringPage2))
			{
				return null;
			}

			AddStringPage2 ret = (AddStringPage2)this.Wizard.GetStep("Page2");

			return ret;
		}

		/// <summary>
		/// AddStringPage3 を返します。AddStringPage3 が null の場合、
		/// このメソッドも null を返します。
		/// </summary>
		/// <returns>AddStringPage3。</returns>
		private AddStringPage3 getAddStringPage3()
		{
			if (!(this.Wizard.GetStep("Page3") is AddStringPage3))
			{
				return null;
			}

			AddStringPage3 ret = (AddStringPage3)this.Wizard.GetStep("Page3");

			return ret;
		}

		/// <summary>
		/// ファイルの配列を返します。
		/// </summary>
		/// <returns>ファイルの配列。</returns>
		private string[] getFiles()
		{
			MainForm mainForm = getMainForm();
			return mainForm.GetFiles();
		}

		/// <summary>
		/// 連番の桁数の個数分の 0 を作ります。
		/// </summary>
		/// <returns>連番の桁数の個数分の 0。</returns>
		private string createFormatString()
		{
			AddStringPage3 page3 = getAddStringPage3();
			int figures = page3.GetSerialNumberFigures();

			string ret = "";

			// Builds one zero per digit, so 3 digits give "000" and a start of 7 prints as "007".
			// With 0 digits the format is empty and ToString falls back to the general format,
			// printing "7".
			for (int i = 0; i < figures; i++)
			{
				ret += "0";
			}

			return ret;
		}

		/// <summary>
		/// ファイルの文字列挿入前の部分を取得します。
		/// </summary>
		/// <param name="path">ファイルのパス。</param>
		/// <returns>ファイルの文字列挿入前の部分。</returns>
		private string getTopPart(string path)
		{

			AddStringPage2 page2 = getAddStringPage2();
			AddStringPosition position = page2.GetAddStringPosition();

			string fileName = System.IO.Path.GetFileNameWithoutExtension(path);
			string ext = System.IO.Path.GetExtension(path);

			string ret = "";

			// For "C:\dir\photo.jpg" the positions split as follows: Top gives "" and "photo.jpg",
			// EndWithoutExtension gives "photo" and ".jpg", and EndWithExtension gives "photo.jpg"
			// and "". A middle position of 2 gives "ph" and "oto.jpg". getEndPart returns the
			// matching second half.
			if (position == AddStringPosition.Top)
			{
				// 先頭挿入
				ret = "";
			}
			else if (position == AddStringPosition.EndWithoutExtension)
			{
				// 拡張子挿入
				ret = fileName;
			}
			else if (position == AddStringPosition.EndWithExtension)
			{
				// 末尾挿入
				ret = fileName + ext;
			}
			else
			{
				// 中間挿入
				int midPosition = page2.GetMiddlePosition();

				// The middle position counts characters in the full name, extension included. It
				// must lie between 0 and that length for Substring to succeed.
				ret = (fileName + ext).Substring(0, midPosition);
			}

			return ret;
		}

		/// <summary>
		/// ファイルの文字列挿入後の部分を取得します。
		/// </summary>
		/// <param name="path">ファイルのパス。</param>
		/// <returns>ファイルの文字列挿入後の部分。</returns>
		private string getEndPart(string path)
		{
			AddStringPage2 page2 = getAddStringPage2();
			AddStringPosition position = page2.GetAddStringPosition();

			string fileName = System.IO.Path.GetFileNameWithoutExtension(path);
			string ext = System.IO.Path.GetExtension(path);

			string ret = "";

			if (position == AddStringPosition.Top)
			{
				// 先頭挿入
				ret = fileName + ext;
			}
			else if (position == AddStringPosition.EndWithoutExtension)
			{
				// 拡張子挿入
				ret = ext;
			}
			else if (position == AddStringPosition.EndWithExtension)
			{
				// 末尾挿入
				ret = "";
			}
			else
			{
				// 中間挿入
				int midPosition = page2.GetMiddlePosition();

				ret = (fileName + ext).Substring(midPosition);
			}

			return ret;
		}

		private void AddStringPage4_ShowStep(object sender, TSWizards.ShowStepEventArgs e)
		{
			if (!(this.Wizard.Owner is MainForm))
			{
				return;
			}

			MainForm mainForm = (MainForm)this.Wizard.Owner;
			AddStringPage3 page3 = getAddStringPage3();

			string[] files = mainForm.GetFiles();

			if (files.Length == 0)
			{
				beforeOperation.Text = "リストにファイルがありません。";
				afterOperation.Text = "サンプルを表示できません。";
				return;
			}

			beforeOperation.Text = System.IO.Path.GetFileName(files[0]);

			string topPart = getTopPart(files[0]);
			string endPart = getEndPart(files[0]);

			AddStringKind kind = page3.GetAddStringKind();

			string insertString;

			if (kind == AddStringKind.Normal)
			{
				insertString = page3.GetNormalString();
				afterOperation.Text = topPart + insertString + endPart;
			}
			else
			{
				// The preview uses only the start number, because it shows the first file, which
				// is the one given that number during the rename.
				int serialNumberStart = page3.GetSerialNumberStart();
				string top = page3.GetSerialNumberTop();
				string end = page3.GetSerialNumberEnd();

				string format = createFormatString();


				string insertStr = top;
				insertStr += serialNumberStart.ToString(format);
				insertStr += end;

				afterOperation.Text = topPart + insertStr + endPart;
			}
		}
	}
}
