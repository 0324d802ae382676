/*
 * Hosts the replace-string wizard. It registers seven steps under the keys "Page1" to "Page7",
 * starts at "Page1", and holds the window at one fixed size. Step pages link to one another by
 * these key strings through their NextStep and PreviousStep values, so a key renamed here must be
 * renamed in those pages too.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using TSWizards;

namespace Jalberia.Softwares.GoodName.UI.Forms
{
	/// <summary>
	/// 文字列の置換ウィザード。
	/// </summary>
	public class ReplaceStringWizard : TSWizards.BaseWizard
	{
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.Container components = null;

		public ReplaceStringWizard()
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
			ResourceManager resources = new ResourceManager(typeof(ReplaceStringWizard));

            base.wizardTop.Name = "wizardTop";
            base.wizardTop.Size = new System.Drawing.Size(490, 24);
            base.cancel.Location = new System.Drawing.Point(16, 8);
            base.cancel.Name = "cancel";
            base.cancel.Size = new System.Drawing.Size(88, 24);
            base.back.Name = "back";
            base.back.Size = new System.Drawing.Size(88, 24);
            base.next.Name = "next";
            base.next.Size = new System.Drawing.Size(88, 24);
            base.panelStep.BackColor = System.Drawing.SystemColors.Control;
            base.panelStep.DockPadding.All = 6;
            base.panelStep.Location = new System.Drawing.Point(0, 26);
            base.panelStep.Name = "panelStep";
            base.panelStep.Size = new System.Drawing.Size(490, 268);
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(490, 331);
			this.FirstStepName = "Page1";
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximumSize = new System.Drawing.Size(496, 384);
			this.MinimumSize = new System.Drawing.Size(496, 384);
			this.Name = "ReplaceStringWizard";
			this.SideBarImage = ((System.Drawing.Image)(resources.GetObject("$this.SideBarImage")));
			this.Text = "文字列の置換ウィザード";
			this.Resize += new System.EventHandler(this.ReplaceStringWizard_Resize);
			this.SizeChanged += new System.EventHandler(this.ReplaceStringWizard_SizeChanged);
			this.Load += new System.EventHandler(this.ReplaceStringWizard_Load);
			this.LoadSteps += new System.EventHandler(this.ReplaceStringWizard_LoadSteps);

		}
		#endregion

        private void ReplaceStringWizard_LoadSteps(object sender, System.EventArgs e)
        {
            this.AddStep("Page1", new ReplaceStringPage1());
            this.AddStep("Page2", new ReplaceStringPage2());
            this.AddStep("Page3", new ReplaceStringPage3());
            this.AddStep("Page4", new ReplaceStringPage4());
            this.AddStep("Page5", new ReplaceStringPage5());
            this.AddStep("Page6", new ReplaceStringPage6());
            this.AddStep("Page7", new ReplaceStringPage7());
        }

		private void ReplaceStringWizard_SizeChanged(object sender, System.EventArgs e)
		{
			// Minimum and maximum size are both 496 by 384, so snapping back to the minimum undoes
			// any resize. The cancel, back and next buttons are then restored to their designer
			// sizes, and cancel to its designer position.
			this.Size = this.MinimumSize;
			this.cancel.Location = new System.Drawing.Point(16, 8);
			this.cancel.Size = new System.Drawing.Size(88, 24);
			this.back.Size = new System.Drawing.Size(88, 24);
			this.next.Size = new System.Drawing.Size(88, 24);
		}

		private void ReplaceStringWizard_Resize(object sender, System.EventArgs e)
		{
			this.Size = this.MinimumSize;
			this.cancel.Location = new System.Drawing.Point(16, 8);
			this.cancel.Size = new System.Drawing.Size(88, 24);
			this.back.Size = new System.Drawing.Size(88, 24);
			this.next.Size = new System.Drawing.Size(88, 24);
		}

		private void ReplaceStringWizard_Load(object sender, System.EventArgs e)
		{
			// Load runs the same reset as the resize and size-change handlers, so the window opens
			// at its fixed size with the buttons laid out as designed.
			this.Size = this.MinimumSize;
			this.cancel.Location = new System.Drawing.Point(16, 8);
			this.cancel.Size = new System.Drawing.Size(88, 24);
			this.back.Size = new System.Drawing.Size(88, 24);
			this.next.Size = new System.Drawing.Size(88, 24);
		}
	}
}
