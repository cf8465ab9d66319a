using System;
using System.Windows.Forms;

namespace CybeRix.Greplace.ConfirmDialogs
{
  /// <summary>
  /// Asks about a new name that clashes with an existing file; its warning text replaces the base one.
  /// </summary>
  public class ConfirmReplaceFileDialog : ConfirmReplaceDialog {
    private System.ComponentModel.IContainer components = null;

    void InitializeComponent() {
        System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ConfirmReplaceFileDialog));
        this.Name = "ConfirmReplaceFileDialog";
        this.WarningMessage = resources.GetString("$this.WarningMessage");
    }

    public ConfirmReplaceFileDialog() {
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
