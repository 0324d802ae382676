// Stand-in for the outside wizard library TSWizards, which no package registry serves.
// Written from this program's calls alone: only the members that its wizards and pages use.
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace TSWizards
{
	/// <summary>
	/// A dialog that shows one step at a time. Next goes to the current step's NextStep, Back to
	/// its PreviousStep; on a finished step Next closes the dialog with DialogResult.OK, and Cancel
	/// closes it with DialogResult.Cancel.
	/// </summary>
	public class BaseWizard : Form
	{
		protected Panel wizardTop;
		protected Panel panelStep;
		protected Button cancel;
		protected Button back;
		protected Button next;

		private Panel buttonBar;
		private Panel exteriorPanel;
		private PictureBox sideBar;
		private Label stepTitle;
		private Label stepDescription;
		private Hashtable steps = new Hashtable();
		private BaseStep current;

		/// <summary>Raised once when the form loads, before the first step shows.</summary>
		public event EventHandler LoadSteps;

		public BaseWizard()
		{
			ClientSize = new Size(490, 331);
			StartPosition = FormStartPosition.CenterParent;

			wizardTop = new Panel();
			wizardTop.Bounds = new Rectangle(0, 0, 490, 30);
			wizardTop.Dock = DockStyle.Top;
			wizardTop.BackColor = SystemColors.Window;
			stepDescription = new Label();
			stepDescription.Dock = DockStyle.Fill;
			stepDescription.TextAlign = ContentAlignment.MiddleLeft;
			stepTitle = new Label();
			stepTitle.Dock = DockStyle.Left;
			stepTitle.Font = new Font(Font, FontStyle.Bold);
			stepTitle.TextAlign = ContentAlignment.MiddleLeft;
			wizardTop.Controls.Add(stepDescription);
			wizardTop.Controls.Add(stepTitle);

			panelStep = new Panel();
			panelStep.Dock = DockStyle.Fill;

			exteriorPanel = new Panel();
			exteriorPanel.Dock = DockStyle.Fill;
			exteriorPanel.Visible = false;
			sideBar = new PictureBox();
			sideBar.Dock = DockStyle.Left;
			sideBar.SizeMode = PictureBoxSizeMode.StretchImage;
			exteriorPanel.Controls.Add(sideBar);

			cancel = new Button();
			cancel.Bounds = new Rectangle(16, 8, 88, 24);
			cancel.Text = "Cancel";
			cancel.Click += new EventHandler(cancel_Click);
			back = new Button();
			back.Bounds = new Rectangle(290, 8, 88, 24);
			back.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			back.Text = "< Back";
			back.Click += new EventHandler(back_Click);
			next = new Button();
			next.Bounds = new Rectangle(394, 8, 88, 24);
			next.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			next.Text = "Next >";
			next.Click += new EventHandler(next_Click);
			buttonBar = new Panel();
			buttonBar.Bounds = new Rectangle(0, 294, 490, 37);
			buttonBar.Dock = DockStyle.Bottom;
			buttonBar.Controls.Add(cancel);
			buttonBar.Controls.Add(back);
			buttonBar.Controls.Add(next);

			// Docking goes from the last control added to the first, so the two filling panels
			// take what the button bar and the header leave.
			Controls.Add(panelStep);
			Controls.Add(exteriorPanel);
			Controls.Add(wizardTop);
			Controls.Add(buttonBar);
		}

		/// <summary>The name of the step shown first.</summary>
		public string FirstStepName { get; set; }

		/// <summary>The image shown beside exterior steps.</summary>
		public Image SideBarImage
		{
			get { return sideBar.Image; }
			set { sideBar.Image = value; }
		}

		public bool NextEnabled
		{
			get { return next.Enabled; }
			set { next.Enabled = value; }
		}

		public bool BackEnabled
		{
			get { return back.Enabled; }
			set { back.Enabled = value; }
		}

		public void AddStep(string name, BaseStep step)
		{
			step.Wizard = this;
			steps[name] = step;
		}

		public BaseStep GetStep(string name)
		{
			return (BaseStep)steps[name];
		}

		/// <summary>
		/// Goes to the current step's NextStep, or closes the wizard with DialogResult.OK when the
		/// current step is finished.
		/// </summary>
		public void MoveNext()
		{
			if (current.IsFinished)
			{
				DialogResult = DialogResult.OK;
				Close();
				return;
			}
			showStep(current.NextStep);
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			if (LoadSteps != null)
			{
				LoadSteps(this, EventArgs.Empty);
			}
			showStep(FirstStepName);
		}

		/// <summary>
		/// Puts the step in place and sets the buttons for it before raising its ShowStep, so that a
		/// handler that moves on leaves the wizard on the step it moved to.
		/// </summary>
		private void showStep(string name)
		{
			BaseStep step = GetStep(name);
			if (current != null)
			{
				current.Parent = null;
			}
			current = step;

			bool exterior = step is BaseExteriorStep;
			wizardTop.Visible = !exterior;
			panelStep.Visible = !exterior;
			exteriorPanel.Visible = exterior;
			// The side bar takes the room that an exterior step leaves.
			sideBar.Width = Math.Max(0, exteriorPanel.Width - step.Width);
			step.Dock = DockStyle.Fill;
			(exterior ? exteriorPanel : panelStep).Controls.Add(step);
			step.BringToFront();

			stepTitle.Text = step.StepTitle;
			stepTitle.Width = stepTitle.PreferredWidth;
			stepDescription.Text = step.StepDescription;
			// A finished step comes after the work is done, so there is no going back from it.
			back.Enabled = !step.IsFinished && !string.IsNullOrEmpty(step.PreviousStep);
			next.Enabled = true;
			next.Text = step.IsFinished ? "Finish" : "Next >";

			step.RaiseShowStep();
		}

		private void next_Click(object sender, EventArgs e)
		{
			MoveNext();
		}

		private void back_Click(object sender, EventArgs e)
		{
			showStep(current.PreviousStep);
		}

		private void cancel_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			Close();
		}
	}
}
