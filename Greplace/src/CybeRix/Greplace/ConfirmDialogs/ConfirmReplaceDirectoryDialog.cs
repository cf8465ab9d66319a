using System;
using System.Windows.Forms;

namespace CybeRix.Greplace.ConfirmDialogs
{
  /// <summary>
  /// Asks about a new name that clashes with an existing folder; its warning text replaces the base one.
  /// </summary>
  public class ConfirmReplaceDirectoryDialog : ConfirmReplaceDialog {
    private System.ComponentModel.IContainer components = null;

    void InitializeComponent() {
        System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ConfirmReplaceDirectoryDialog));
        this.Name = "ConfirmReplaceDirectoryDialog";
        this.WarningMessage = resources.GetString("$this.WarningMessage");
    }

    public ConfirmReplaceDirectoryDialog() {
      InitializeComponent();
    }

    #region Clean up any resources being used.
    protected override void Dispose( bool disposing ) {
      if( disposing ) {
        if(components != null) {
          components.Dispose();
        }
      }
      base.Dispose( disposing );
    }
    #endregion
  }
}
