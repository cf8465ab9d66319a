using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace CybeRix.Greplace.ProgressDialogs
{
	/// <summary>
	/// Lists the files under the root and searches them.
	/// </summary>
	public class GrepProgressDialog : ProgressDialog
	{
		public GrepProgressDialog()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Only this dialog's own texts (title, operation, status) come from its resources.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(GrepProgressDialog));
			resources.ApplyResources(this, "$this");
			this.Name = "GrepProgressDialog";
		}

		/// <summary>
		/// Builds the file tree, counts it for the bar, then greps. The results are evaluated even
		/// after a cancel, so what was found so far can still be listed.
		/// </summary>
		protected override void WorkProcedure()
		{
			try {
				GreplaceOption.GrepRoot.SearchFile();
				// Counting sets the bar, so it runs on the window's thread.
				GreplaceApplication.MainForm.Invoke(new MethodInvoker(CountFiles));
				GreplaceOption.GrepRoot.Grep();
			} finally {
				GreplaceOption.GrepRoot.UpdateResult();
			}
		}
	}
}
