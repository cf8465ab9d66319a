  /*
   * Shows a modal prompt asking whether to overwrite one file, with Yes, No and Cancel buttons
   * that close the form with the matching DialogResult and a checkbox whose state the caller reads
   * afterwards. The caller must set FilePath before showing the form; on load the folder goes to
   * the path label and the full path to the information panel. Layout, text and sizes come from
   * the form's resource file, and three subclasses later replace the warning text, and for one the
   * window appearance, from their own resources.
   */
  using System;
  using System.IO;
  using System.ComponentModel;
  using System.Drawing;
  using System.Windows.Forms;

  namespace CybeRix.Greplace.ConfirmDialogs {
    public class ConfirmOverwriteDialog : Form {
      private System.Windows.Forms.Label    label_processing_label;
      private System.Windows.Forms.PathLabel pathLabel_processing;
      private System.Windows.Forms.Label    label_warning;
      private System.Windows.Forms.CheckBox checkBox_applyForAll;
      private System.Windows.Forms.Button button_yes;
      private System.Windows.Forms.Button button_no;
      private System.Windows.Forms.Button button_cancel;
      private System.Windows.Forms.ToolTip toolTip;
      private System.ComponentModel.IContainer components;
      private Greplace.ConfirmDialogs.FileInformationPanel fileInformationPanel;

      /// <summary>
      /// Each control property is read by key from this type's resource file, so layout and wording
      /// are changed there. Enter maps to the yes button, while Escape maps to the no button and so
      /// yields No rather than Cancel.
      /// </summary>
      private void InitializeComponent() {
        this.components = new System.ComponentModel.Container();
        System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ConfirmOverwriteDialog));
        this.label_processing_label = new System.Windows.Forms.Label();
        this.pathLabel_processing = new System.Windows.Forms.PathLabel();
        this.label_warning = new System.Windows.Forms.Label();
        this.checkBox_applyForAll = new System.Windows.Forms.CheckBox();
        this.button_yes = new System.Windows.Forms.Button();
        this.button_no = new System.Windows.Forms.Button();
        this.button_cancel = new System.Windows.Forms.Button();
        this.fileInformationPanel = new Greplace.ConfirmDialogs.FileInformationPanel();
        this.toolTip = new System.Windows.Forms.ToolTip(this.components);
        this.SuspendLayout();
        // 
        // label_processing_label
        // 
        this.label_processing_label.AccessibleDescription = ((string)(resources.GetObject("label_processing_label.AccessibleDescription")));
        this.label_processing_label.AccessibleName = ((string)(resources.GetObject("label_processing_label.AccessibleName")));
        this.label_processing_label.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label_processing_label.Anchor")));
        this.label_processing_label.AutoSize = ((bool)(resources.GetObject("label_processing_label.AutoSize")));
        this.label_processing_label.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label_processing_label.Dock")));
        this.label_processing_label.Enabled = ((bool)(resources.GetObject("label_processing_label.Enabled")));
        this.label_processing_label.Font = ((System.Drawing.Font)(resources.GetObject("label_processing_label.Font")));
        this.label_processing_label.Image = ((System.Drawing.Image)(resources.GetObject("label_processing_label.Image")));
        this.label_processing_label.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label_processing_label.ImageAlign")));
        this.label_processing_label.ImageIndex = ((int)(resources.GetObject("label_processing_label.ImageIndex")));
        this.label_processing_label.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label_processing_label.ImeMode")));
        this.label_processing_label.Location = ((System.Drawing.Point)(resources.GetObject("label_processing_label.Location")));
        this.label_processing_label.Name = "label_processing_label";
        this.label_processing_label.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label_processing_label.RightToLeft")));
        this.label_processing_label.Size = ((System.Drawing.Size)(resources.GetObject("label_processing_label.Size")));
        this.label_processing_label.TabIndex = ((int)(resources.GetObject("label_processing_label.TabIndex")));
        this.label_processing_label.Text = resources.GetString("label_processing_label.Text");
        this.label_processing_label.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label_processing_label.TextAlign")));
        this.toolTip.SetToolTip(this.label_processing_label, resources.GetString("label_processing_label.ToolTip"));
        this.label_processing_label.Visible = ((bool)(resources.GetObject("label_processing_label.Visible")));
        // 
        // pathLabel_processing
        // 
        this.pathLabel_processing.AccessibleDescription = ((string)(resources.GetObject("pathLabel_processing.AccessibleDescription")));
        this.pathLabel_processing.AccessibleName = ((string)(resources.GetObject("pathLabel_processing.AccessibleName")));
        this.pathLabel_processing.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pathLabel_processing.Anchor")));
        this.pathLabel_processing.AutoScroll = ((bool)(resources.GetObject("pathLabel_processing.AutoScroll")));
        this.pathLabel_processing.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("pathLabel_processing.AutoScrollMargin")));
        this.pathLabel_processing.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("pathLabel_processing.AutoScrollMinSize")));
        this.pathLabel_processing.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pathLabel_processing.BackgroundImage")));
        this.pathLabel_processing.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pathLabel_processing.Dock")));
        this.pathLabel_processing.Enabled = ((bool)(resources.GetObject("pathLabel_processing.Enabled")));
        this.pathLabel_processing.Font = ((System.Drawing.Font)(resources.GetObject("pathLabel_processing.Font")));
        this.pathLabel_processing.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pathLabel_processing.ImeMode")));
        this.pathLabel_processing.Location = ((System.Drawing.Point)(resources.GetObject("pathLabel_processing.Location")));
        this.pathLabel_processing.Name = "pathLabel_processing";
        this.pathLabel_processing.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pathLabel_processing.RightToLeft")));
        this.pathLabel_processing.Size = ((System.Drawing.Size)(resources.GetObject("pathLabel_processing.Size")));
        this.pathLabel_processing.TabIndex = ((int)(resources.GetObject("pathLabel_processing.TabIndex")));
        this.toolTip.SetToolTip(this.pathLabel_processing, resources.GetString("pathLabel_processing.ToolTip"));
        this.pathLabel_processing.Visible = ((bool)(resources.GetObject("pathLabel_processing.Visible")));
        // 
        // label_warning
        // 
        this.label_warning.AccessibleDescription = ((string)(resources.GetObject("label_warning.AccessibleDescription")));
        this.label_warning.AccessibleName = ((string)(resources.GetObject("label_warning.AccessibleName")));
        this.label_warning.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label_warning.Anchor")));
        this.label_warning.AutoSize = ((bool)(resources.GetObject("label_warning.AutoSize")));
        this.label_warning.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label_warning.Dock")));
        this.label_warning.Enabled = ((bool)(resources.GetObject("label_warning.Enabled")));
        this.label_warning.Font = ((System.Drawing.Font)(resources.GetObject("label_warning.Font")));
        this.label_warning.Image = ((System.Drawing.Image)(resources.GetObject("label_warning.Image")));
        this.label_warning.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label_warning.ImageAlign")));
        this.label_warning.ImageIndex = ((int)(resources.GetObject("label_warning.ImageIndex")));
        this.label_warning.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label_warning.ImeMode")));
        this.label_warning.Location = ((System.Drawing.Point)(resources.GetObject("label_warning.Location")));
        this.label_warning.Name = "label_warning";
        this.label_warning.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label_warning.RightToLeft")));
        this.label_warning.Size = ((System.Drawing.Size)(resources.GetObject("label_warning.Size")));
        this.label_warning.TabIndex = ((int)(resources.GetObject("label_warning.TabIndex")));
        this.label_warning.Text = resources.GetString("label_warning.Text");
        this.label_warning.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label_warning.TextAlign")));
        this.toolTip.SetToolTip(this.label_warning, resources.GetString("label_warning.ToolTip"));
        this.label_warning.Visible = ((bool)(resources.GetObject("label_warning.Visible")));
        // 
        // checkBox_applyForAll
        // 
        this.checkBox_applyForAll.AccessibleDescription = ((string)(resources.GetObject("checkBox_applyForAll.AccessibleDescription")));
        this.checkBox_applyForAll.AccessibleName = ((string)(resources.GetObject("checkBox_applyForAll.AccessibleName")));
        this.checkBox_applyForAll.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("checkBox_applyForAll.Anchor")));
        this.checkBox_applyForAll.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("checkBox_applyForAll.Appearance")));
        this.checkBox_applyForAll.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("checkBox_applyForAll.BackgroundImage")));
        this.checkBox_applyForAll.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("checkBox_applyForAll.CheckAlign")));
        this.checkBox_applyForAll.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("checkBox_applyForAll.Dock")));
        this.checkBox_applyForAll.Enabled = ((bool)(resources.GetObject("checkBox_applyForAll.Enabled")));
        this.checkBox_applyForAll.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("checkBox_applyForAll.FlatStyle")));
        this.checkBox_applyForAll.Font = ((System.Drawing.Font)(resources.GetObject("checkBox_applyForAll.Font")));
        this.checkBox_applyForAll.Image = ((System.Drawing.Image)(resources.GetObject("checkBox_applyForAll.Image")));
        this.checkBox_applyForAll.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("checkBox_applyForAll.ImageAlign")));
        this.checkBox_applyForAll.ImageIndex = ((int)(resources.GetObject("checkBox_applyForAll.ImageIndex")));
        this.checkBox_applyForAll.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("checkBox_applyForAll.ImeMode")));
        this.checkBox_applyForAll.Location = ((System.Drawing.Point)(resources.GetObject("checkBox_applyForAll.Location")));
        this.checkBox_applyForAll.Name = "checkBox_applyForAll";
        this.checkBox_applyForAll.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("checkBox_applyForAll.RightToLeft")));
        this.checkBox_applyForAll.Size = ((System.Drawing.Size)(resources.GetObject("checkBox_applyForAll.Size")));
        this.checkBox_applyForAll.TabIndex = ((int)(resources.GetObject("checkBox_applyForAll.TabIndex")));
        this.checkBox_applyForAll.Text = resources.GetString("checkBox_applyForAll.Text");
        this.checkBox_applyForAll.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("checkBox_applyForAll.TextAlign")));
        this.toolTip.SetToolTip(this.checkBox_applyForAll, resources.GetString("checkBox_applyForAll.ToolTip"));
        this.checkBox_applyForAll.Visible = ((bool)(resources.GetObject("checkBox_applyForAll.Visible")));
        // 
        // button_yes
        // 
        this.button_yes.AccessibleDescription = ((string)(resources.GetObject("button_yes.AccessibleDescription")));
        this.button_yes.AccessibleName = ((string)(resources.GetObject("button_yes.AccessibleName")));
        this.button_yes.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("button_yes.Anchor")));
        this.button_yes.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button_yes.BackgroundImage")));
        this.button_yes.DialogResult = System.Windows.Forms.DialogResult.Yes;
        this.button_yes.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("button_yes.Dock")));
        this.button_yes.Enabled = ((bool)(resources.GetObject("button_yes.Enabled")));
        this.button_yes.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("button_yes.FlatStyle")));
        this.button_yes.Font = ((System.Drawing.Font)(resources.GetObject("button_yes.Font")));
        this.button_yes.Image = ((System.Drawing.Image)(resources.GetObject("button_yes.Image")));
        this.button_yes.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("button_yes.ImageAlign")));
        this.button_yes.ImageIndex = ((int)(resources.GetObject("button_yes.ImageIndex")));
        this.button_yes.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("button_yes.ImeMode")));
        this.button_yes.Location = ((System.Drawing.Point)(resources.GetObject("button_yes.Location")));
        this.button_yes.Name = "button_yes";
        this.button_yes.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("button_yes.RightToLeft")));
        this.button_yes.Size = ((System.Drawing.Size)(resources.GetObject("button_yes.Size")));
        this.button_yes.TabIndex = ((int)(resources.GetObject("button_yes.TabIndex")));
        this.button_yes.Text = resources.GetString("button_yes.Text");
        this.button_yes.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("button_yes.TextAlign")));
        this.toolTip.SetToolTip(this.button_yes, resources.GetString("button_yes.ToolTip"));
        this.button_yes.Visible = ((bool)(resources.GetObject("button_yes.Visible")));
        // 
        // button_no
        // 
        this.button_no.AccessibleDescription = ((string)(resources.GetObject("button_no.AccessibleDescription")));
        this.button_no.AccessibleName = ((string)(resources.GetObject("button_no.AccessibleName")));
        this.button_no.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("button_no.Anchor")));
        this.button_no.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button_no.BackgroundImage")));
        this.button_no.DialogResult = System.Windows.Forms.DialogResult.No;
        this.button_no.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("button_no.Dock")));
        this.button_no.Enabled = ((bool)(resources.GetObject("button_no.Enabled")));
        this.button_no.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("button_no.FlatStyle")));
        this.button_no.Font = ((System.Drawing.Font)(resources.GetObject("button_no.Font")));
        this.button_no.Image = ((System.Drawing.Image)(resources.GetObject("button_no.Image")));
        this.button_no.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("button_no.ImageAlign")));
        this.button_no.ImageIndex = ((int)(resources.GetObject("button_no.ImageIndex")));
        this.button_no.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("button_no.ImeMode")));
        this.button_no.Location = ((System.Drawing.Point)(resources.GetObject("button_no.Location")));
        this.button_no.Name = "button_no";
        this.button_no.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("button_no.RightToLeft")));
        this.button_no.Size = ((System.Drawing.Size)(resources.GetObject("button_no.Size")));
        this.button_no.TabIndex = ((int)(resources.GetObject("button_no.TabIndex")));
        this.button_no.Text = resources.GetString("button_no.Text");
        this.button_no.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("button_no.TextAlign")));
        this.toolTip.SetToolTip(this.button_no, resources.GetString("button_no.ToolTip"));
        this.button_no.Visible = ((bool)(resources.GetObject("button_no.Visible")));
        // 
        // button_cancel
        // 
        this.button_cancel.AccessibleDescription = ((string)(resources.GetObject("button_cancel.AccessibleDescription")));
        this.button_cancel.AccessibleName = ((string)(resources.GetObject("button_cancel.AccessibleName")));
        this.button_cancel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("button_cancel.Anchor")));
        this.button_cancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button_cancel.BackgroundImage")));
        this.button_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.button_cancel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("button_cancel.Dock")));
        this.button_cancel.Enabled = ((bool)(resources.GetObject("button_cancel.Enabled")));
        this.button_cancel.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("button_cancel.FlatStyle")));
        this.button_cancel.Font = ((System.Drawing.Font)(resources.GetObject("button_cancel.Font")));
        this.button_cancel.Image = ((System.Drawing.Image)(resources.GetObject("button_cancel.Image")));
        this.button_cancel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("button_cancel.ImageAlign")));
        this.button_cancel.ImageIndex = ((int)(resources.GetObject("button_cancel.ImageIndex")));
        this.button_cancel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("button_cancel.ImeMode")));
        this.button_cancel.Location = ((System.Drawing.Point)(resources.GetObject("button_cancel.Location")));
        this.button_cancel.Name = "button_cancel";
        this.button_cancel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("button_cancel.RightToLeft")));
        this.button_cancel.Size = ((System.Drawing.Size)(resources.GetObject("button_cancel.Size")));
        this.button_cancel.TabIndex = ((int)(resources.GetObject("button_cancel.TabIndex")));
        this.button_cancel.Text = resources.GetString("button_cancel.Text");
        this.button_cancel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("button_cancel.TextAlign")));
        this.toolTip.SetToolTip(this.button_cancel, resources.GetString("button_cancel.ToolTip"));
        this.button_cancel.Visible = ((bool)(resources.GetObject("button_cancel.Visible")));
        // 
        // fileInformationPanel
        // 
        this.fileInformationPanel.AccessibleDescription = ((string)(resources.GetObject("fileInformationPanel.AccessibleDescription")));
        this.fileInformationPanel.AccessibleName = ((string)(resources.GetObject("fileInformationPanel.AccessibleName")));
        this.fileInformationPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("fileInformationPanel.Anchor")));
        this.fileInformationPanel.AutoScroll = ((bool)(resources.GetObject("fileInformationPanel.AutoScroll")));
        this.fileInformationPanel.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("fileInformationPanel.AutoScrollMargin")));
        this.fileInformationPanel.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("fileInformationPanel.AutoScrollMinSize")));
        this.fileInformationPanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("fileInformationPanel.BackgroundImage")));
        this.fileInformationPanel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("fileInformationPanel.Dock")));
        this.fileInformationPanel.Enabled = ((bool)(resources.GetObject("fileInformationPanel.Enabled")));
        this.fileInformationPanel.FilePath = null;
        this.fileInformationPanel.Font = ((System.Drawing.Font)(resources.GetObject("fileInformationPanel.Font")));
        this.fileInformationPanel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("fileInformationPanel.ImeMode")));
        this.fileInformationPanel.Location = ((System.Drawing.Point)(resources.GetObject("fileInformationPanel.Location")));
        this.fileInformationPanel.Name = "fileInformationPanel";
        this.fileInformationPanel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("fileInformationPanel.RightToLeft")));
        this.fileInformationPanel.Size = ((System.Drawing.Size)(resources.GetObject("fileInformationPanel.Size")));
        this.fileInformationPanel.TabIndex = ((int)(resources.GetObject("fileInformationPanel.TabIndex")));
        this.toolTip.SetToolTip(this.fileInformationPanel, resources.GetString("fileInformationPanel.ToolTip"));
        this.fileInformationPanel.Visible = ((bool)(resources.GetObject("fileInformationPanel.Visible")));
        // 
        // ConfirmOverwriteDialog
        // 
        this.AcceptButton = this.button_yes;
        this.AccessibleDescription = ((string)(resources.GetObject("$this.AccessibleDescription")));
        this.AccessibleName = ((string)(resources.GetObject("$this.AccessibleName")));
        this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
        this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
        this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
        this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
        this.BackColor = System.Drawing.Color.White;
        this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
        this.CancelButton = this.button_no;
        this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
        this.Controls.Add(this.button_cancel);
        this.Controls.Add(this.button_no);
        this.Controls.Add(this.button_yes);
        this.Controls.Add(this.checkBox_applyForAll);
        this.Controls.Add(this.label_warning);
        this.Controls.Add(this.pathLabel_processing);
        this.Controls.Add(this.label_processing_label);
        this.Controls.Add(this.fileInformationPanel);
        this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
        this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
        this.ForeColor = System.Drawing.Color.Black;
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
        this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
        this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
        this.MaximizeBox = false;
        this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
        this.MinimizeBox = false;
        this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
        this.Name = "ConfirmOverwriteDialog";
        this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
        this.ShowInTaskbar = false;
        this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
        this.Text = resources.GetString("$this.Text");
        this.toolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
        this.ResumeLayout(false);
      }

      public ConfirmOverwriteDialog() {
        InitializeComponent();
      }

    
      // Clean up any resources being used.
      protected override void Dispose( bool disposing ) {
        // The container owns the tooltip, so disposing it releases the tooltip together with the
        // form.
        if(disposing && components != null)
        {
          components.Dispose();
        }
        base.Dispose( disposing );
      }

    #region Initialize
    /// <summary>
    /// Controls are filled on load, not in the constructor, so FilePath can be set after
    /// construction but must be set before the dialog is shown. The designer skips this because no
    /// path is set there.
    /// </summary>
    protected override void OnLoad(EventArgs e) {
      base.OnLoad(e);
      if(!this.DesignMode) {
        InitializeControls();
      }
    }

    private void InitializeControls() {
      // The setter rejects null and empty, so an empty value here means FilePath was never
      // assigned.
      if(this.FilePath == string.Empty) {
        throw new Exception("FilePath must not be empty.");
      }

      // Only the folder goes in the path label; the file's details come from the panel.
      this.pathLabel_processing.Text = Path.GetDirectoryName(this.FilePath);
      this.fileInformationPanel.FilePath = this.FilePath;
    }
    #endregion
    #region Properties
    private string filePath = string.Empty;
    [Browsable(false)]
    public string FilePath {
      get  {
        return filePath;
      }
      // Both null and empty throw, so once assigned the field can never return to the empty value
      // that InitializeControls treats as unset.
      set {
        if(value == null) {
          throw new ArgumentNullException("value");
        }
        if(value == string.Empty) {
          throw new ArgumentException("value must not be empty.", "value");
        }
        
        filePath = value;
      }
    }
    
    /// <summary>
    /// Read this after ShowDialog returns; the checkbox keeps its state until the form is disposed.
    /// </summary>
    [Browsable(false)]
    public bool ApplyForAll {
      get {
        return this.checkBox_applyForAll.Checked;
      }
    }
    #endregion
    #region Localize
    /// <summary>
    /// Being localizable, the designer stores this text in per-culture resources, and the
    /// subclasses assign it through this property rather than touching the label.
    /// </summary>
    [Localizable(true), Browsable(true), Category("Appearance")]
    public string WarningMessage {
      get {
        return this.label_warning.Text;
      }
      set {
        this.label_warning.Text = value;
      }
    }
    #endregion
  }
  /// <summary>
  /// This runs after the base constructor, so its warning text replaces the base one.
  /// </summary>
  public class ConfirmOverwriteHiddenDialog : ConfirmOverwriteDialog {
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// The resource manager is bound to the subclass type, so it reads this class's own resource
    /// file, not the base one.
    /// </summary>
    void InitializeComponent() {
        System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ConfirmOverwriteHiddenDialog));
        this.Name = "ConfirmOverwriteHiddenDialog";
        this.WarningMessage = resources.GetString("$this.WarningMessage");
    }
    public ConfirmOverwriteHiddenDialog() {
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
  public class ConfirmOverwriteReadonlyDialog : ConfirmOverwriteDialog {
    private System.ComponentModel.IContainer components = null;
    /// <summary>
    /// Only the name and warning text change here, so the rest of the layout keeps the values from
    /// the base resources.
    /// </summary>
    void InitializeComponent() {
        System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ConfirmOverwriteReadonlyDialog));
        this.Name = "ConfirmOverwriteReadonlyDialog";

        this.WarningMessage = resources.GetString("$this.WarningMessage");
    }

    public ConfirmOverwriteReadonlyDialog() {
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
  /// <summary>
  /// Besides the warning, this variant also takes its title, size and placement from its own
  /// resources.
  /// </summary>
  public class ConfirmOverwriteUpdatedDialog : ConfirmOverwriteDialog {
    private System.ComponentModel.IContainer components = null;
    /// <summary>
    /// Anything not read here, such as the buttons, colours and border style, keeps what the base
    /// constructor already set.
    /// </summary>
    void InitializeComponent() {
        System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ConfirmOverwriteUpdatedDialog));
        this.AccessibleDescription = ((string)(resources.GetObject("$this.AccessibleDescription")));
        this.AccessibleName = ((string)(resources.GetObject("$this.AccessibleName")));
        this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
        this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
        this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
        this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
        this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
        this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
        this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
        this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
        this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
        this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
        this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
        this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
        this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
        this.Name = "ConfirmOverwriteUpdatedDialog";
        this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
        this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
        this.Text = resources.GetString("$this.Text");
        this.WarningMessage = resources.GetString("$this.WarningMessage");
    }

    public ConfirmOverwriteUpdatedDialog() {
      InitializeComponent();
    }

    #region Clean up any resources being used.
    protected override void Dispose( bool disposing ) {
      if( disposing ) {
        if(components != null) {
          components.Dispose();
        }
      }
      // The base Dispose still has to run, since it frees the base form's tooltip container.
      base.Dispose( disposing );
    }
    #endregion
  }
}
