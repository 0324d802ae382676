// Stand-in for the outside wizard library TSWizards, which no package registry serves.
// Written from this program's calls alone: only the members that its wizard pages use.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TSWizards
{
	public delegate void ShowStepEventHandler(object sender, ShowStepEventArgs e);

	public class ShowStepEventArgs : EventArgs
	{
	}

	/// <summary>
	/// A page of a wizard. An interior step shows under the wizard's header, which gives its
	/// StepTitle and StepDescription, so its own Description label stays hidden.
	/// </summary>
	public class BaseStep : UserControl
	{
		protected Label Description;

		public BaseStep()
		{
			Description = new Label();
			Description.Location = new Point(8, 8);
			Description.Visible = false;
			Controls.Add(Description);
		}

		/// <summary>The wizard showing this step, set when the wizard adds it.</summary>
		public BaseWizard Wizard { get; internal set; }

		public string NextStep { get; set; }

		public string PreviousStep { get; set; }

		public string StepTitle { get; set; }

		public string StepDescription { get; set; }

		/// <summary>On a finished step the next button reads "Finish" and closes the wizard.</summary>
		public bool IsFinished { get; set; }

		/// <summary>Raised each time the wizard shows this step.</summary>
		public event ShowStepEventHandler ShowStep;

		internal void RaiseShowStep()
		{
			if (ShowStep != null)
			{
				ShowStep(this, new ShowStepEventArgs());
			}
		}
	}

	/// <summary>
	/// A step shown beside the wizard's side bar image, with its Description label as the heading.
	/// </summary>
	public class BaseExteriorStep : BaseStep
	{
		public BaseExteriorStep()
		{
			Description.Visible = true;
		}
	}
}
