/*
 * Starts the Windows Forms application and gives the shared GreplaceOption the application object,
 * which supplies the confirmation dialogs used during replacement. Main loads the configuration
 * and copies it into settings, then parses the command line. The associate and uninstall switches
 * do their registry work and end the run by throwing CanceledException. Otherwise the main form is
 * run in a loop that rebuilds it while Restart is set, and the configuration is saved once the
 * loop ends. The static mainForm and Restart fields are the state shared between Main, the form
 * and the dialog callbacks.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Globalization;
using System.Threading;

using Microsoft.Win32;

namespace CybeRix.Greplace {
  public class GreplaceApplication : Application {
    /// <summary>
    /// Holds the form only while Application.Run is executing and is cleared afterwards; the
    /// confirm methods rely on it being set while work is in progress.
    /// </summary>
    private static GreplaceMainForm mainForm;
    [STAThreadAttribute]
    private static void Main(string[] args) {
      GreplaceApplication application = new GreplaceApplication();
      GreplaceOption.Application = application;
      // Configuration is loaded and copied into settings before the command line is parsed, so
      // parsing runs on top of those values.
      LoadConfiguration();
      ConfigurationToSettings();
      try {
        application.ParseCommandLine();
      } catch(CanceledException) {
        // A switch that finished its job ends the program here, before any window is shown and
        // without saving the configuration.
        return;
      }
      System.Windows.Forms.Application.EnableVisualStyles();
      while(true) {
        try {
          // An unknown culture name throws; the error is ignored and the current culture is kept.
          Thread.CurrentThread.CurrentUICulture = Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture(Configuration.Culture);
        } catch(Exception) {
        }
        // Each pass builds a new form after the culture is set, so a restart shows the UI in a
        // newly configured language.
        using(GreplaceMainForm mainForm = new GreplaceMainForm()) {
          GreplaceApplication.mainForm = mainForm;
          System.Windows.Forms.Application.Run(mainForm);
          GreplaceApplication.mainForm = null;
        }
        if(!Restart) break;
        // Cleared so that closing the rebuilt form ends the loop unless Restart is set again.
        Restart = false;
      }
      SaveConfiguration();
    }
    protected override void ProcessCommandLine(string name, string value) {
      switch(name.ToLower()) {
        case "associate":
          try {
            // Matching is by case-insensitive substring, so a value such as "GRS,Folder" registers
            // both the file type and the folder verb.
            if(value.ToLower().IndexOf("grs") >= 0) {
              RegistryKey key = Registry.ClassesRoot.CreateSubKey(".grs");
              key.SetValue(null, "grsfile");
              key.SetValue("Content Type", "text/xml");
              RegistryKey grsFileType = Registry.ClassesRoot.CreateSubKey("grsfile");
              grsFileType.SetValue(null, TextResource.Load("grsFileType"));
              key = grsFileType.CreateSubKey("DefaultIcon");
              key.SetValue(null, Path.Combine(System.Windows.Forms.Application.StartupPath, "Grs.ico"));
              key = grsFileType.CreateSubKey("shell");
              key.SetValue(null, "open");
              key = key.CreateSubKey("open").CreateSubKey("command");
              // The shell replaces %1 with the opened file, which arrives as the program's
              // argument.
              key.SetValue(null, "\"" + System.Windows.Forms.Application.ExecutablePath + "\" \"%1\"");
            }
            if(value.ToLower().IndexOf("folder") >= 0) {
              // Any entry under the folder key is removed before the verb is registered under
              // directory, so the command is not listed twice.
              try { Registry.ClassesRoot.DeleteSubKeyTree(@"folder\shell\greplace"); } catch {}
              RegistryKey key = Registry.ClassesRoot.CreateSubKey("directory").CreateSubKey("shell").CreateSubKey("greplace");
              key.SetValue(null, TextResource.Load("openWithGreplace"));
              key = key.CreateSubKey("command");
              key.SetValue(null, "\"" + System.Windows.Forms.Application.ExecutablePath + "\" /root-directory:\"%1\"");
            }
          } catch {}
          throw new CanceledException();
        case "uninstall":
          try {
            Registry.ClassesRoot.DeleteSubKeyTree(@".grs");
            Registry.ClassesRoot.DeleteSubKeyTree("grsfile");
          } catch {}
          try {
            Registry.ClassesRoot.DeleteSubKeyTree(@"folder\shell\greplace");
          } catch {}
          try {
            Registry.ClassesRoot.DeleteSubKeyTree(@"directory\shell\greplace");
          } catch {}
          if(MessageBox.Show("Greplace をアンインストールしています、設定ファイルも含めて完全に削除しますか？\nアップグレードのために古いパッケージをアンインストールするときは いいえ を選択してください。", "Greplace", MessageBoxButtons.YesNo) == DialogResult.Yes) {
            try {
              Registry.CurrentUser.DeleteSubKeyTree(@"Software\CybeRix\Greplace");
            } catch {}
            try {
              // The shared parent key is deleted only when no other subkeys remain under it; any
              // failure here is skipped.
              if(Registry.CurrentUser.OpenSubKey(@"Software\CybeRix").SubKeyCount == 0) {
                Registry.CurrentUser.DeleteSubKey(@"Software\CybeRix");
              }
            } catch {}
            // Every loaded user hive is cleaned as well, since the uninstaller may run as another
            // account; hives without access are skipped. Each is opened for writing, which deleting
            // a subkey needs.
            foreach(string subKey in Registry.Users.GetSubKeyNames()) {
              try {
                Registry.Users.OpenSubKey(subKey, true).DeleteSubKeyTree(@"Software\CybeRix\Greplace");
              } catch {}
              try {
                if(Registry.Users.OpenSubKey(subKey).OpenSubKey(@"Software\CybeRix").SubKeyCount == 0) {
                  Registry.Users.OpenSubKey(subKey, true).DeleteSubKey(@"Software\CybeRix");
                }
              } catch {}
            }
          }
          // Uninstall always ends the run, whichever button was chosen.
          throw new CanceledException();
        default:
          try {
            // Other switches go to the base parser; an error is reported in a message box and
            // parsing carries on.
            base.ProcessCommandLine(name, value);
          } catch(Exception e) {
            MessageBox.Show(e.Message);
          }
          break;
      }
    }
    public static GreplaceMainForm MainForm {
      get {
        return mainForm;
      }
    }
    /// <summary>
    /// Maps the dialog buttons to Cancel as abort, No as skip, Retry as add a number (keep both),
    /// and anything else (Yes) as replace. Requires the main form and its progress dialog to exist.
    /// </summary>
    public override ReplaceBehavior ConfirmReplace(ReplaceType type, string currentFile, string newFile, out bool forAll) {
      using(Greplace.ConfirmDialogs.ConfirmReplaceDialog dialog = type == ReplaceType.File ? (Greplace.ConfirmDialogs.ConfirmReplaceDialog)new Greplace.ConfirmDialogs.ConfirmReplaceFileDialog() : new Greplace.ConfirmDialogs.ConfirmReplaceDirectoryDialog()) {
        dialog.CurrentPath = currentFile;
        dialog.NewPath = newFile;
        // This runs on the progress dialog's work thread; the dialog is shown on the window's.
        switch((DialogResult)MainForm.Invoke(new Func<IWin32Window, DialogResult>(dialog.ShowDialog), MainForm.ProgressDialog)) {
          case DialogResult.Cancel:
            // The shared flag is set before throwing, so the rest of the job can also see that the
            // user cancelled.
            GreplaceOption.Canceled = true;
            throw new CanceledException();
          case DialogResult.No:
            forAll = dialog.ApplyForAll;
            return ReplaceBehavior.No;
          case DialogResult.Retry:
            forAll = dialog.ApplyForAll;
            return ReplaceBehavior.AddNumber;
          default:
            forAll = dialog.ApplyForAll;
            return ReplaceBehavior.Yes;
        }
      }
    }
    public override OverwriteBehavior ConfirmOverwrite(OverwriteType type, string filePath, out bool forAll) {
      // Read-only and hidden files each get their own dialog; every other type uses the
      // updated-file dialog.
      using(Greplace.ConfirmDialogs.ConfirmOverwriteDialog dialog = type == OverwriteType.Readonly ? (Greplace.ConfirmDialogs.ConfirmOverwriteDialog)new Greplace.ConfirmDialogs.ConfirmOverwriteReadonlyDialog() : type == OverwriteType.Hidden ? (Greplace.ConfirmDialogs.ConfirmOverwriteDialog)new Greplace.ConfirmDialogs.ConfirmOverwriteHiddenDialog() : new Greplace.ConfirmDialogs.ConfirmOverwriteUpdatedDialog()) {
        dialog.FilePath = filePath;
        // The dialog is shown on the window's thread and owned by the progress dialog, as in
        // ConfirmReplace.
        switch((DialogResult)MainForm.Invoke(new Func<IWin32Window, DialogResult>(dialog.ShowDialog), MainForm.ProgressDialog)) {
          case DialogResult.Cancel:
            GreplaceOption.Canceled = true;
            throw new CanceledException();
          case DialogResult.No:
            forAll = dialog.ApplyForAll;
            // In this dialog No means check out and overwrite; any other non-cancel result skips.
            return OverwriteBehavior.Yes;
          default:
            forAll = dialog.ApplyForAll;
            return OverwriteBehavior.No;
        }
      }
    }
    /// <summary>
    /// When set to true before the main form closes, Main builds and runs a new form instead of
    /// exiting.
    /// </summary>
    public static bool Restart = false;
  }
}
