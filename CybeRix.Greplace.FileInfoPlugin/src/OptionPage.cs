/*
 * Creating an instance opens the HTML help file stored beside the plugin assembly, and any error's
 * message is shown in a box.
 */
using System.Windows.Forms;
using System.IO;
using System;

namespace CybeRix.Greplace.FileInfoPlugin
{
    public class OptionPage
    {
        public OptionPage()
        {
            try
            {
                Help.ShowHelp(
                    Form.ActiveForm, 
                    Path.Combine(Path.GetDirectoryName(GetType().Assembly.Location), "FileInfoPlugin.html"));
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }
    }
}
