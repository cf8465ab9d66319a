/*
 * Constructing an OptionPage opens MediaInfoPlugin.html, found beside the assembly, as help and
 * shows any exception's message in a box.
 */
using System;
using System.Windows.Forms;

namespace CybeRix.Greplace.MediaInfoPlugin
{
	public class OptionPage
	{
		public OptionPage()
		{
			try {
				Help.ShowHelp(Form.ActiveForm, System.IO.Path.Combine(System.IO.Path.GetDirectoryName(this.GetType().Assembly.Location), "MediaInfoPlugin.html"));
			} catch(Exception e) {
				MessageBox.Show(e.Message);
			}
		}
	}
}
