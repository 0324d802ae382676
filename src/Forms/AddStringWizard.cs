/*
 * Dialog that hosts the seven pages of the string-insertion wizard. FirstStepName starts it at
 * "Page1", and the LoadSteps handler registers each page under the key that this name and the
 * pages' NextStep values refer to. The Resize, SizeChanged and Load handlers each put the window
 * back to its minimum size and reset the button geometry, which keeps the dialog at one fixed
 * size.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Jalberia.Softwares.GoodName.UI.Forms
{
	/// <summary>
	/// 文字列挿入ウィザード
	/// </summary>
	public class AddStringWizard : TSWizards.BaseWizard
	{
		private System.ComponentModel.Container components = null;

		public AddStringWizard()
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

		#region Windows フォーム デザイナで生成されたコード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(AddStringWizard));
			// 
			// wizardTop
			// 
			this.wizardTop.Name = "wizardTop";
			this.wizardTop.Size = new System.Drawing.Size(490, 30);
			// 
			// cancel
			// 
			this.cancel.Location = new System.Drawing.Point(16, 8);
			this.cancel.Name = "cancel";
			this.cancel.Size = new System.Drawing.Size(88, 24);
			// 
			// back
			// 
			this.back.Name = "back";
			this.back.Size = new System.Drawing.Size(88, 24);
			// 
			// next
			// 
			this.next.Name = "next";
			this.next.Size = new System.Drawing.Size(88, 24);
			// 
			// panelStep
			// 
			this.panelStep.BackColor = System.Drawing.SystemColors.Control;
			this.panelStep.DockPadding.All = 1;
			this.panelStep.Location = new System.Drawing.Point(0, 32);
			this.panelStep.Name = "panelStep";
			this.panelStep.Size = new System.Drawing.Size(490, 262);
			// 
			// AddStringWizard
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(490, 331);
			this.FirstStepName = "Page1";
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximumSize = new System.Drawing.Size(496, 384);
			this.MinimumSize = new System.Drawing.Size(496, 384);
			this.Name = "AddStringWizard";
			this.SideBarImage = ((System.Drawing.Image)(resources.GetObject("$this.SideBarImage")));
			this.Text = "文字列の挿入ウィザード";
			this.Resize += new System.EventHandler(this.AddStringWizard_Resize);
			this.SizeChanged += new System.EventHandler(this.AddStringWizard_SizeChanged);
			this.Load += new System.EventHandler(this.AddStringWizard_Load);
			this.LoadSteps += new System.EventHandler(this.AddStringWizard_LoadSteps);

		}
		#endregion

		/// <summary>
		/// ステートのロード
		/// </summary>
		private void AddStringWizard_LoadSteps(object sender, System.EventArgs e)
		{
			// These keys go together with FirstStepName "Page1" and with AddStringPage1's NextStep
			// "Page2", so renaming a key means renaming the matching string too.
			AddStep( "Page1", new AddStringPage1() );
			AddStep( "Page2", new AddStringPage2() );
			AddStep( "Page3", new AddStringPage3() );
			AddStep( "Page4", new AddStringPage4() );
			AddStep( "Page5", new AddStringPage5() );
			AddStep( "Page6", new AddStringPage6() );
			AddStep( "Page7", new AddStringPage7() );
		}

		// サイズ固定
		private void AddStringWizard_Resize(object sender, System.EventArgs e)
		{
			// MinimumSize and MaximumSize are both 496x384, so this pins the window there. Cancel
			// goes back to (16, 8) and all three buttons to 88x24, the same values the designer
			// code sets.
			this.Size = this.MinimumSize;
			this.cancel.Location = new Point( 16, 8 );
			this.cancel.Size = new Size( 88, 24 );
			this.back.Size = new Size( 88, 24 );
			this.next.Size = new Size( 88, 24 );
		}

		// サイズ固定
		private void AddStringWizard_SizeChanged(object sender, System.EventArgs e)
		{
			this.Size = this.MinimumSize;
			this.cancel.Location = new Point( 16, 8 );
			this.cancel.Size = new Size( 88, 24 );
			this.back.Size = new Size( 88, 24 );
			this.next.Size = new Size( 88, 24 );
		}

		// サイズ固定
		private void AddStringWizard_Load(object sender, System.EventArgs e)
		{
			this.Size = this.MinimumSize;
			this.cancel.Location = new Point( 16, 8 );
			this.cancel.Size = new Size( 88, 24 );
			this.back.Size = new Size( 88, 24 );
			this.next.Size = new Size( 88, 24 );
		}
	}
}
