/*
 * Shows progress for a background job over the tree under GreplaceOption.RootDirectory. OnLoad
 * starts a thread that runs the overridable WorkProcedure, which may call CountFiles to size the
 * progress bar from GreplaceOption.GrepRoot. Each ProcessingPathChanged event adds one to a
 * pending count and, at most every 100 ms, shows the current path. A one-second timer adds the
 * pending count to the bar and recomputes the speed and the estimated time left. Closing and
 * cancelling share GreplaceOption.Canceled: the first close request only sets it, and the work
 * thread closes the dialog when it ends.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using CybeRix.Greplace.GreppedDatas;

namespace CybeRix.Greplace.ProgressDialogs
{
	/// <summary>
	/// 処理の進行状況のダイアログ
	/// </summary>
	public class ProgressDialog : System.Windows.Forms.Form
	{
		/// <summary>
		/// Start of the speed measurement. It is set at construction and reset by CountFiles after
		/// counting, so time spent counting does not lower the speed.
		/// </summary>
		private DateTime startTime = DateTime.Now;
		/// <summary>
		/// Files reported by ProcessingPathChanged since the last timer tick. timer_Tick adds this
		/// to ProcessedFileCount and clears it.
		/// </summary>
		private int deltaFileCount = 0;
		
		private System.Windows.Forms.Timer timer;

		private ProgressBar progressBar;
		private Label label_estimatedTimeLeft_label;
		private Label label_estimatedTimeLeft;
		private PathLabel label_root;
		private Label label_speed;
		private System.Windows.Forms.Button button_cancel;
		private Label label_currentState_label;
		private System.Windows.Forms.PictureBox pictureBox_icon;
		private Label label_speed_label;
		private System.Windows.Forms.Label label_root_label;
		private System.Windows.Forms.Label label_currentState;
		private System.Windows.Forms.Label label_processing_label;
		private PathLabel label_processing;
		private System.Windows.Forms.ToolTip toolTip;
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// 処理を行うスレッド
		/// </summary>
		private System.Threading.Thread workThread = null;

		/// <summary>
		/// Texts loaded from TextResource in the constructor and read by the Speed setter on every
		/// tick.
		/// </summary>
		private string speedTime_Unknown;
		private string speedFormat;
		private string timeFormat;

		/// <summary>
		/// デザイナのメソッド
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CybeRix.Greplace.ProgressDialogs.ProgressDialog));
			this.progressBar = new System.Windows.Forms.ProgressBar();
			this.label_estimatedTimeLeft_label = new System.Windows.Forms.Label();
			this.label_estimatedTimeLeft = new System.Windows.Forms.Label();
			this.label_root = new System.Windows.Forms.PathLabel();
			this.label_speed = new System.Windows.Forms.Label();
			this.button_cancel = new System.Windows.Forms.Button();
			this.label_currentState_label = new System.Windows.Forms.Label();
			this.pictureBox_icon = new System.Windows.Forms.PictureBox();
			this.label_speed_label = new System.Windows.Forms.Label();
			this.label_root_label = new System.Windows.Forms.Label();
			this.label_processing_label = new System.Windows.Forms.Label();
			this.label_currentState = new System.Windows.Forms.Label();
			this.label_processing = new System.Windows.Forms.PathLabel();
			this.timer = new System.Windows.Forms.Timer(this.components);
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.SuspendLayout();
			// 
			// progressBar
			// 
			resources.ApplyResources(this.progressBar, "progressBar");
			this.progressBar.Maximum = 0;
			this.progressBar.Name = "progressBar";
			this.toolTip.SetToolTip(this.progressBar, resources.GetString("progressBar.ToolTip"));
			// 
			// label_estimatedTimeLeft_label
			// 
			resources.ApplyResources(this.label_estimatedTimeLeft_label, "label_estimatedTimeLeft_label");
			this.label_estimatedTimeLeft_label.Name = "label_estimatedTimeLeft_label";
			this.toolTip.SetToolTip(this.label_estimatedTimeLeft_label, resources.GetString("label_estimatedTimeLeft_label.ToolTip"));
			// 
			// label_estimatedTimeLeft
			// 
			resources.ApplyResources(this.label_estimatedTimeLeft, "label_estimatedTimeLeft");
			this.label_estimatedTimeLeft.Name = "label_estimatedTimeLeft";
			this.toolTip.SetToolTip(this.label_estimatedTimeLeft, resources.GetString("label_estimatedTimeLeft.ToolTip"));
			// 
			// label_root
			// 
			resources.ApplyResources(this.label_root, "label_root");
			this.label_root.Name = "label_root";
			this.toolTip.SetToolTip(this.label_root, resources.GetString("label_root.ToolTip"));
			// 
			// label_speed
			// 
			resources.ApplyResources(this.label_speed, "label_speed");
			this.label_speed.Name = "label_speed";
			this.toolTip.SetToolTip(this.label_speed, resources.GetString("label_speed.ToolTip"));
			// 
			// button_cancel
			// 
			resources.ApplyResources(this.button_cancel, "button_cancel");
			this.button_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.button_cancel.Name = "button_cancel";
			this.toolTip.SetToolTip(this.button_cancel, resources.GetString("button_cancel.ToolTip"));
			// 
			// label_currentState_label
			// 
			resources.ApplyResources(this.label_currentState_label, "label_currentState_label");
			this.label_currentState_label.Name = "label_currentState_label";
			this.toolTip.SetToolTip(this.label_currentState_label, resources.GetString("label_currentState_label.ToolTip"));
			// 
			// pictureBox_icon
			// 
			resources.ApplyResources(this.pictureBox_icon, "pictureBox_icon");
			this.pictureBox_icon.Name = "pictureBox_icon";
			this.pictureBox_icon.TabStop = false;
			this.toolTip.SetToolTip(this.pictureBox_icon, resources.GetString("pictureBox_icon.ToolTip"));
			// 
			// label_speed_label
			// 
			resources.ApplyResources(this.label_speed_label, "label_speed_label");
			this.label_speed_label.Name = "label_speed_label";
			this.toolTip.SetToolTip(this.label_speed_label, resources.GetString("label_speed_label.ToolTip"));
			// 
			// label_root_label
			// 
			resources.ApplyResources(this.label_root_label, "label_root_label");
			this.label_root_label.Name = "label_root_label";
			this.toolTip.SetToolTip(this.label_root_label, resources.GetString("label_root_label.ToolTip"));
			// 
			// label_processing_label
			// 
			resources.ApplyResources(this.label_processing_label, "label_processing_label");
			this.label_processing_label.Name = "label_processing_label";
			this.toolTip.SetToolTip(this.label_processing_label, resources.GetString("label_processing_label.ToolTip"));
			// 
			// label_currentState
			// 
			resources.ApplyResources(this.label_currentState, "label_currentState");
			this.label_currentState.Name = "label_currentState";
			this.toolTip.SetToolTip(this.label_currentState, resources.GetString("label_currentState.ToolTip"));
			// 
			// label_processing
			// 
			resources.ApplyResources(this.label_processing, "label_processing");
			this.label_processing.Name = "label_processing";
			this.toolTip.SetToolTip(this.label_processing, resources.GetString("label_processing.ToolTip"));
			// 
			// timer
			// 
			this.timer.Enabled = true;
			this.timer.Interval = 1000;
			this.timer.Tick += new System.EventHandler(this.timer_Tick);
			// 
			// ProgressDialog
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleBaseSize = ((System.Drawing.Size) (resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool) (resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size) (resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size) (resources.GetObject("$this.AutoScrollMinSize")));
			this.BackColor = System.Drawing.Color.White;
			this.BackgroundImage = ((System.Drawing.Image) (resources.GetObject("$this.BackgroundImage")));
			this.CancelButton = this.button_cancel;
			this.Controls.Add(this.label_processing);
			this.Controls.Add(this.pictureBox_icon);
			this.Controls.Add(this.label_currentState);
			this.Controls.Add(this.label_currentState_label);
			this.Controls.Add(this.button_cancel);
			this.Controls.Add(this.label_speed);
			this.Controls.Add(this.label_root);
			this.Controls.Add(this.label_estimatedTimeLeft);
			this.Controls.Add(this.label_speed_label);
			this.Controls.Add(this.label_root_label);
			this.Controls.Add(this.label_estimatedTimeLeft_label);
			this.Controls.Add(this.progressBar);
			this.Controls.Add(this.label_processing_label);
			this.Enabled = ((bool) (resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font) (resources.GetObject("$this.Font")));
			this.ForeColor = System.Drawing.Color.Black;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon) (resources.GetObject("$this.Icon")));
			this.Location = ((System.Drawing.Point) (resources.GetObject("$this.Location")));
			this.MaximizeBox = false;
			this.MaximumSize = ((System.Drawing.Size) (resources.GetObject("$this.MaximumSize")));
			this.MinimizeBox = false;
			this.MinimumSize = ((System.Drawing.Size) (resources.GetObject("$this.MinimumSize")));
			this.Name = "ProgressDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = ((System.Windows.Forms.FormStartPosition) (resources.GetObject("$this.StartPosition")));
			this.toolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
			this.ResumeLayout(false);

		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public ProgressDialog()
		{
			InitializeComponent();
			this.SpeedTime_Unknown = TextResource.Load("SpeedTime_Unknown");
			this.SpeedFormat = TextResource.Load("Speed_Format");
			this.TimeFormat = TextResource.Load("Time_Format");
		}

		/// <summary>
		/// 使用中のリソースを解放する
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing)
				if(components != null)
					components.Dispose();
			base.Dispose(disposing);
		}

		/// <summary>
		/// 処理を行うスレッド
		/// </summary>
		protected System.Threading.Thread WorkThread {
			get {
				return this.workThread;
			}
		}

		/// <summary>
		/// 前回の processingPathChanged の時刻
		/// </summary>
		private DateTime previousPathChangedTime = DateTime.Now;

		/// <summary>
		/// ロードされた
		/// </summary>
		protected override void OnLoad(System.EventArgs e)
		{
			base.OnLoad(e);

			// Subscribed before the work thread starts, so no path change raised by the work is
			// missed. OnClosing unsubscribes.
			GreplaceOption.ProcessingPathChanged += new EventHandler(this.GreplaceOption_ProcessingPathChanged);

			// With no root directory no work thread is started, and nothing closes the dialog by
			// itself.
			if(GreplaceOption.RootDirectory!=null) {
				this.label_root.Text = GreplaceOption.RootDirectory;

				this.workThread = new Thread(new ThreadStart(this.RunWork));
				this.WorkThread.Start();
			}
		}

		/// <summary>
		/// 閉じた
		/// </summary>
		protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
		{
			base.OnClosing(e);
			// The first close request, from the Cancel button or the window, only sets Canceled
			// and keeps the dialog open so the work thread can see it and end. RunWork's own Close
			// then finds Canceled already true and goes through.
			if(!GreplaceOption.Canceled) {
				GreplaceOption.Canceled = true;
				e.Cancel = true;
			}

			GreplaceOption.ProcessingPathChanged -= new EventHandler(this.GreplaceOption_ProcessingPathChanged);
		}

		/// <summary>
		/// 作業を遂行するスレッド procedure
		/// </summary>
		protected virtual void WorkProcedure()
		{
		}

		/// <summary>
		/// Runs WorkProcedure on the work thread from a reset Canceled (a cancel ends it quietly),
		/// then closes the dialog on its own thread, first showing the error that ended the work,
		/// if any (on this thread it would end the whole program). Canceled is set before Close, so
		/// OnClosing lets this close through instead of taking it as a first close request. A
		/// dialog that a second Cancel has already closed is left alone.
		/// </summary>
		private void RunWork()
		{
			Exception error = null;
			try {
				GreplaceOption.Canceled = false;
				this.WorkProcedure();
			} catch(CanceledException) {
			} catch(Exception ex) {
				error = ex;
			}
			try {
				this.BeginInvoke(new MethodInvoker(delegate {
					if(error!=null)
						MessageBox.Show(this, error.Message);
					GreplaceOption.Canceled = true;
					this.Close();
				}));
			} catch(InvalidOperationException) {
			}
		}

		/// <summary>
		/// ディレクトリ以下のファイル数を数え、startTime、ProcessedFileCount、MaxFileCount を設定する
		/// </summary>
		protected void CountFiles()
		{
			// Resets the counters before the tree walk. MaxFileCount then grows by one for each
			// GreppedPath that CountFilesImpl is given.
			this.deltaFileCount = 0;
			this.ProcessedFileCount = 0;
			this.MaxFileCount = 0;

			GreplaceOption.GrepRoot.Foreach(new ScanGreppedData(CountFilesImpl));

			// Reset after the walk, so the time spent counting is not part of the elapsed time
			// used by timer_Tick.
			startTime = DateTime.Now;
		}

		private void CountFilesImpl(GreppedData data)
		{
			if(data is GreppedPath) {
				this.MaxFileCount ++;
			}
		}

		/// <summary>
		/// 1秒ごとに発生させるイベント
		/// </summary>
		private void timer_Tick(object sender, System.EventArgs e)
		{
			this.ProcessedFileCount += this.deltaFileCount;
			this.deltaFileCount = 0;

			// Below 10 processed files, Speed is set to 0, which shows the unknown text in both
			// labels. Otherwise speed is files per elapsed second: 50 files 10 s after startTime
			// gives 5.
			if(this.ProcessedFileCount<10)
				this.Speed = 0;
			else
				this.Speed = this.ProcessedFileCount / (DateTime.Now-this.startTime).TotalSeconds;
		}

		/// <summary>
		/// GreplaceOption.ProcessingPath が変化したとき
		/// </summary>
		private void GreplaceOption_ProcessingPathChanged(object sender, EventArgs e)
		{
			// Limits label updates to about ten per second, but every event still counts one file
			// below.
			if((DateTime.Now-this.previousPathChangedTime).TotalMilliseconds>100) {
				// This runs on the work thread, so the label is set on the dialog's own thread.
				string path = GreplaceOption.ProcessingPath.RelativePathBeforeReplace;
				this.BeginInvoke(new MethodInvoker(delegate { this.label_processing.Text = path; }));

				this.previousPathChangedTime = DateTime.Now;
			}
			this.deltaFileCount ++;
		}

		/// <summary>
		/// 最大のファイル数
		/// </summary>
		protected int MaxFileCount {
			// Minimum is pinned to 0, so Value is a plain count out of Maximum.
			set {
				this.progressBar.Minimum = 0;
				this.progressBar.Maximum = value;
			}
			get {
				return this.progressBar.Maximum;
			}
		}
		
		/// <summary>
		/// ファイル処理状態値
		/// 処理が終わったファイル数
		/// </summary>
		protected int ProcessedFileCount {
			set {
				// ProgressBar throws when Value falls outside Minimum..Maximum. The exception is
				// swallowed, so such a count leaves the bar at its previous value.
				try {
					this.progressBar.Value = value;
				} catch {
				}
			}
			get {
				return this.progressBar.Value;
			}
		}

		/// <summary>
		/// 速さや残り時間がわからないときに表示する文字列
		/// </summary>
		[Category("Appearance"), Browsable(true), Localizable(true)]
		protected string SpeedTime_Unknown {
			get {
				return this.speedTime_Unknown;
			}
			set {
				this.speedTime_Unknown = value;
			}
		}

		/// <summary>
		/// 速さの書式
		/// 0: 速さ double
		/// </summary>
		[Category("Appearance"), Browsable(true), Localizable(true)]
		protected string SpeedFormat {
			get {
				return this.speedFormat;
			}
			set {
				this.speedFormat = value;
			}
		}
		/// <summary>
		/// 推定残り時間の書式
		/// 0: 推定残り時間 string
		/// 1: 処理済ファイル数 int
		/// 2: 全ファイル数 int
		/// </summary>
		[Category("Appearance"), Browsable(true), Localizable(true)]
		protected string TimeFormat {
			get {
				return this.timeFormat;
			}
			set {
				this.timeFormat = value;
			}
		}

		protected double Speed {
			set {
				// A speed of zero or less shows SpeedTime_Unknown in both labels.
				if(value<=0) {
					this.label_speed.Text = this.SpeedTime_Unknown;
					this.label_estimatedTimeLeft.Text = this.SpeedTime_Unknown;
				} else {
					this.label_speed.Text = string.Format(this.SpeedFormat, value);
					// Time left is files remaining divided by files per second, rounded to whole
					// seconds. With MaxFileCount 200, 50 processed and a speed of 5, it is
					// (200-50)/5 = 30, passed as argument 0 with 50 and 200.
					this.label_estimatedTimeLeft.Text = string.Format(this.TimeFormat, value==0 ? this.SpeedTime_Unknown : ((this.MaxFileCount-this.ProcessedFileCount)/value).ToString("0"), this.ProcessedFileCount, this.MaxFileCount);
				}
			}
		}

		/// <summary>
		/// 処理
		/// </summary>
		[Category("Appearance")]
		[Browsable(true)]
		[Localizable(true)]
		public string Operation {
			get {
				return this.label_processing_label.Text;
			}
			// This is the caption beside the current-path label, not the path itself, which
			// GreplaceOption_ProcessingPathChanged sets.
			set {
				this.label_processing_label.Text = value;
			}
		}

		/// <summary>
		/// 現在の状態
		/// </summary>
		[Category("Appearance")]
		[Browsable(true)]
		[Localizable(true)]
		public string Status {
			get {
				return this.label_currentState.Text;
			}
			set {
				this.label_currentState.Text = value;
			}
		}

		/// <summary>
		/// アニメーションアイコン
		/// </summary>
		[Category("Appearance")]
		[Browsable(true)]
		public Image AnimationIcon {
			get {
				return this.pictureBox_icon.Image;
			}
			set {
				this.pictureBox_icon.Image = value;
			}
		}
	}
}
