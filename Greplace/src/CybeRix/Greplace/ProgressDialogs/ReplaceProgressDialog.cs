using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace CybeRix.Greplace.ProgressDialogs
{
	/// <summary>
	/// Writes the checked replacements of the last grep.
	/// </summary>
	public class ReplaceProgressDialog : ProgressDialog
	{
		public ReplaceProgressDialog()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Only this dialog's own texts (title, operation, status) come from its resources.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(ReplaceProgressDialog));
			resources.ApplyResources(this, "$this");
			this.Name = "ReplaceProgressDialog";
		}

		/// <summary>
		/// Replaces in the tree of the last grep. The results are evaluated again even after a
		/// cancel, so rows already replaced no longer count as replaceable.
		/// </summary>
		protected override void WorkProcedure()
		{
			try {
				// Counting sets the bar, so it runs on the window's thread.
				GreplaceApplication.MainForm.Invoke(new MethodInvoker(CountFiles));
				GreplaceOption.GrepRoot.Replace();
			} finally {
				// The results feed the main window's list, so they are evaluated on its thread.
				GreplaceApplication.MainForm.Invoke(new MethodInvoker(GreplaceOption.GrepRoot.UpdateResult));
			}
		}
	}
}
