using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using CybeRix.Greplace.GreppedDatas;

namespace CybeRix.Greplace.ProgressDialogs
{
	/// <summary>
	/// Fills the main window's result list with the replaceable folders, files and matches of the
	/// last grep.
	/// </summary>
	public class RegisterResultProgressDialog : ProgressDialog
	{
		/// <summary>
		/// Rows waiting to be added; they go in a batch at a time, since each addition lays the
		/// whole list out again.
		/// </summary>
		private ArrayList pending = new ArrayList();
		private const int BatchSize = 1000;

		public RegisterResultProgressDialog()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Only this dialog's own texts (title, operation, status) come from its resources.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(RegisterResultProgressDialog));
			resources.ApplyResources(this, "$this");
			this.Name = "RegisterResultProgressDialog";
		}

		/// <summary>
		/// Walks the tree in list order (each path, its name matches, then its contents). The
		/// rows go in on the window's thread, and a cancel still adds those already walked.
		/// </summary>
		protected override void WorkProcedure()
		{
			try {
				// Counting sets the bar, so it runs on the window's thread.
				GreplaceApplication.MainForm.Invoke(new MethodInvoker(CountFiles));
				GreplaceOption.GrepRoot.Foreach(new ScanGreppedData(this.Register));
			} finally {
				AddPending();
			}
		}

		private void Register(GreppedData data)
		{
			if(data is GreppedPath) {
				if(pending.Count >= BatchSize)
					AddPending();
				GreplaceOption.ProcessingPath = (GreppedPath)data;
				GreplaceOption.CheckCancel();
			}
			// Plain pieces between matches and paths without matches are not listed.
			if(data.CanReplace)
				pending.Add(data);
		}

		private void AddPending()
		{
			if(pending.Count == 0)
				return;
			GreppedData[] datas = (GreppedData[])pending.ToArray(typeof(GreppedData));
			pending.Clear();
			GrepResultListView list = GreplaceApplication.MainForm.GrepResultList;
			list.Invoke(new MethodInvoker(delegate { list.AddRange(datas); }));
		}
	}
}
