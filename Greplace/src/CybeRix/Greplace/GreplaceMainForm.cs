/*
 * Hosts the main window of a grep-and-replace tool: a directory tree and option panel on the left,
 * search settings and a result list on the right, plus a menu and a status bar. Before a grep or
 * replace, form values go into Application.GrepSettings through FormToSettings and then into
 * GreplaceOption through Application.SettingsToOption. A progress dialog then works on
 * GreplaceOption.GrepRoot and the list. The constructor reads the configuration into the form, and
 * closing the form writes it back. A one-shot, one-second timer throttles preview refreshes and
 * status-bar counts, using two pending flags and the progressDialog field, which is non-null while
 * a dialog owns the results.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using CybeRix.Greplace.V351;

namespace CybeRix.Greplace
{
	public class GreplaceMainForm : Form
	{
		/// <summary>
		/// Backup folder next to the executable. The open and clear menu items use it, while a
		/// replace creates GreplaceOption.BackupDirectory instead.
		/// </summary>
		static readonly string BackupDirectory = Path.Combine( System.Windows.Forms.Application.StartupPath, "Backup" );

		Panel panel_left;
		MainFormPanels.DirectoryTreePanel directoryTreePanel;
		Panel panel_directoryTree_options_splitter;
		Panel panel_directoryTree_options_splitter_inner;
		MainFormPanels.OptionPanel optionPanel;
		Splitter splitter_left_right;
		Panel panel_right;
		MainFormPanels.SettingPanel settingPanel;
		Panel panel_settings_grepResult_splitter;
		Panel panel_settings_grepResult_splitter_inner;
		MainFormPanels.GrepResultListPanel grepResultListPanel;
		MainMenu mainMenu;
		MenuItem mainMenu_file;
		MenuItem mainMenu_help;
		MenuItem mainMenu_file_newGrep;
		MenuItem mainMenu_file_openSettings;
		MenuItem mainMenu_file_saveSettings;
		MenuItem mainMenu_file_saveSettings_saveResult_splitter;
		MenuItem mainMenu_file_saveResult;
		MenuItem mainMenu_file_saveResult_openBackupFolder_splitter;
		MenuItem mainMenu_file_openBackupFolder;
		MenuItem mainMenu_file_clearBackupFiles;
		MenuItem mainMenu_file_exit;
		MenuItem mainMenu_help_topic;
		MenuItem mainMenu_help_regexReference;
		MenuItem mainMenu_help_regexReference_about_splitter;
		MenuItem mainMenu_help_about;
		MenuItem mainMenu_culture;
		MenuItem mainMenu_culture_english;
		MenuItem mainMenu_culture_japanese;
		MenuItem mainMenu_view;
		MenuItem mainMenu_view_grepSettings;
		MenuItem mainMenu_view_resultList;
		MenuItem mainMenu_view_grepSettings_grepTextLineCount;
		MenuItem mainMenu_view_grepSettings_grepTextLineCount_1;
		MenuItem mainMenu_view_grepSettings_replaceTextLineCount;
		MenuItem mainMenu_view_grepSettings_grepTextLineCount_2;
		MenuItem mainMenu_view_grepSettings_grepTextLineCount_3;
		MenuItem mainMenu_view_grepSettings_grepTextLineCount_4;
		MenuItem mainMenu_view_grepSettings_grepTextLineCount_5;
		MenuItem mainMenu_view_grepSettings_replaceTextLineCount_1;
		MenuItem mainMenu_view_grepSettings_replaceTextLineCount_2;
		MenuItem mainMenu_view_grepSettings_replaceTextLineCount_3;
		MenuItem mainMenu_view_grepSettings_replaceTextLineCount_4;
		MenuItem mainMenu_view_grepSettings_replaceTextLineCount_5;
		MenuItem mainMenu_view_resultList_showBehindText;
		MenuItem mainMenu_view_resultList_showAheadText;
		StatusBar statusBar;
		ContextMenuHandler contextMenuHandler;
		/// <summary>
		/// Fires once per start because AutoReset is false, and raises Elapsed on the form's thread
		/// through SynchronizingObject. While Enabled is true, a one-second wait is pending; once
		/// it fires, Enabled is false again.
		/// </summary>
		System.Timers.Timer timer_updateUI;
		MenuItem mainMenu_file_clearBackupFiles_clearHistory_splitter;
		MenuItem mainMenu_file_clearHistory_exit_splitter;
		MenuItem mainMenu_file_clearHistory;
		IContainer components;
		/// <summary>
		/// Holds the running progress dialog and is cleared after it closes. UpdateGrepResult
		/// returns early while it is set.
		/// </summary>
		ProgressDialogs.ProgressDialog progressDialog;

		/// <summary>
		/// Pending-work flags for timer_updateUI_Elapsed. A change that arrives during a wait sets
		/// one, and the timer clears it after running the update.
		/// </summary>
		bool updateGrepResult = false;
		bool updateStatusText = false;

		/// <summary>
		/// The result-list events are hooked after InitializeComponent because GrepResultList
		/// reaches through grepResultListPanel, which exists only after that call. Deserialization
		/// comes before ValidateSettings, so validation checks the saved values.
		/// </summary>
		public GreplaceMainForm()
		{
			this.InitializeComponent();

			this.GrepResultList.SelectedIndexChanged += new EventHandler( GrepResultList_SelectedIndexChanged );
			this.GrepResultList.ItemCheck += new ItemCheckEventHandler( GrepResultList_ItemCheck );

			if( !this.DesignMode )
			{
				this.DeserializeConfigData();

				this.Settings.ValidateSettings();

				// The working directory is set to the start-up folder so that relative paths such
				// as the help file resolve next to the executable.
				Environment.CurrentDirectory = System.Windows.Forms.Application.StartupPath;
			}
		}

		/// <summary>
		/// Builds every control from the localized resources. The docking layout is applied from
		/// the last added control back to the first, so the status bar is placed first, then the
		/// left panel and the splitter, and panel_right last. settingPanel is linked to optionPanel
		/// through its Options property.
		/// </summary>
		void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager( typeof( GreplaceMainForm ) );
			this.statusBar = new StatusBar();
			this.mainMenu = new MainMenu();
			this.mainMenu_file = new MenuItem();
			this.mainMenu_file_newGrep = new MenuItem();
			this.mainMenu_file_openSettings = new MenuItem();
			this.mainMenu_file_saveSettings = new MenuItem();
			this.mainMenu_file_saveSettings_saveResult_splitter = new MenuItem();
			this.mainMenu_file_saveResult = new MenuItem();
			this.mainMenu_file_saveResult_openBackupFolder_splitter = new MenuItem();
			this.mainMenu_file_openBackupFolder = new MenuItem();
			this.mainMenu_file_clearBackupFiles = new MenuItem();
			this.mainMenu_file_clearBackupFiles_clearHistory_splitter = new MenuItem();
			this.mainMenu_file_clearHistory = new MenuItem();
			this.mainMenu_file_clearHistory_exit_splitter = new MenuItem();
			this.mainMenu_file_exit = new MenuItem();
			this.mainMenu_view = new MenuItem();
			this.mainMenu_view_grepSettings = new MenuItem();
			this.mainMenu_view_grepSettings_grepTextLineCount = new MenuItem();
			this.mainMenu_view_grepSettings_grepTextLineCount_1 = new MenuItem();
			this.mainMenu_view_grepSettings_grepTextLineCount_2 = new MenuItem();
			this.mainMenu_view_grepSettings_grepTextLineCount_3 = new MenuItem();
			this.mainMenu_view_grepSettings_grepTextLineCount_4 = new MenuItem();
			this.mainMenu_view_grepSettings_grepTextLineCount_5 = new MenuItem();
			this.mainMenu_view_grepSettings_replaceTextLineCount = new MenuItem();
			this.mainMenu_view_grepSettings_replaceTextLineCount_1 = new MenuItem();
			this.mainMenu_view_grepSettings_replaceTextLineCount_2 = new MenuItem();
			this.mainMenu_view_grepSettings_replaceTextLineCount_3 = new MenuItem();
			this.mainMenu_view_grepSettings_replaceTextLineCount_4 = new MenuItem();
			this.mainMenu_view_grepSettings_replaceTextLineCount_5 = new MenuItem();
			this.mainMenu_view_resultList = new MenuItem();
			this.mainMenu_view_resultList_showBehindText = new MenuItem();
			this.mainMenu_view_resultList_showAheadText = new MenuItem();
			this.mainMenu_culture = new MenuItem();
			this.mainMenu_culture_english = new MenuItem();
			this.mainMenu_culture_japanese = new MenuItem();
			this.mainMenu_help = new MenuItem();
			this.mainMenu_help_topic = new MenuItem();
			this.mainMenu_help_regexReference = new MenuItem();
			this.mainMenu_help_regexReference_about_splitter = new MenuItem();
			this.mainMenu_help_about = new MenuItem();
			this.panel_left = new Panel();
			this.directoryTreePanel = new MainFormPanels.DirectoryTreePanel();
			this.panel_directoryTree_options_splitter = new Panel();
			this.panel_directoryTree_options_splitter_inner = new Panel();
			this.optionPanel = new MainFormPanels.OptionPanel();
			this.splitter_left_right = new Splitter();
			this.panel_right = new Panel();
			this.contextMenuHandler = new ContextMenuHandler();
			this.grepResultListPanel = new MainFormPanels.GrepResultListPanel();
			this.panel_settings_grepResult_splitter = new Panel();
			this.panel_settings_grepResult_splitter_inner = new Panel();
			this.settingPanel = new MainFormPanels.SettingPanel();
			this.timer_updateUI = new System.Timers.Timer();
			this.panel_left.SuspendLayout();
			this.panel_directoryTree_options_splitter.SuspendLayout();
			this.panel_right.SuspendLayout();
			this.panel_settings_grepResult_splitter.SuspendLayout();
			this.timer_updateUI.BeginInit();
			this.SuspendLayout();
			//
			// statusBar
			//
			this.statusBar.AccessibleDescription = resources.GetString( "statusBar.AccessibleDescription" );
			this.statusBar.AccessibleName = resources.GetString( "statusBar.AccessibleName" );
			this.statusBar.Anchor = ( AnchorStyles )resources.GetObject( "statusBar.Anchor" );
			this.statusBar.BackgroundImage = ( Image )resources.GetObject( "statusBar.BackgroundImage" );
			this.statusBar.Dock = ( DockStyle )resources.GetObject( "statusBar.Dock" );
			this.statusBar.Enabled = ( bool )resources.GetObject( "statusBar.Enabled" );
			this.statusBar.Font = ( Font )resources.GetObject( "statusBar.Font" );
			this.statusBar.ImeMode = ( ImeMode )resources.GetObject( "statusBar.ImeMode" );
			this.statusBar.Location = ( Point )resources.GetObject( "statusBar.Location" );
			this.statusBar.Name = "statusBar";
			this.statusBar.RightToLeft = ( RightToLeft )resources.GetObject( "statusBar.RightToLeft" );
			this.statusBar.Size = ( Size )resources.GetObject( "statusBar.Size" );
			this.statusBar.TabIndex = ( int )resources.GetObject( "statusBar.TabIndex" );
			this.statusBar.Text = resources.GetString( "statusBar.Text" );
			this.statusBar.Visible = ( bool )resources.GetObject( "statusBar.Visible" );
			//
			// mainMenu
			//
			this.mainMenu.MenuItems.AddRange( new MenuItem[] {
				this.mainMenu_file,
				this.mainMenu_view,
				this.mainMenu_culture,
				this.mainMenu_help } );
			this.mainMenu.RightToLeft = ( RightToLeft )resources.GetObject( "mainMenu.RightToLeft" );
			//
			// mainMenu_file
			//
			this.mainMenu_file.Enabled = ( bool )resources.GetObject( "mainMenu_file.Enabled" );
			this.mainMenu_file.Index = 0;
			this.mainMenu_file.MenuItems.AddRange( new MenuItem[] {
				this.mainMenu_file_newGrep,
				this.mainMenu_file_openSettings,
				this.mainMenu_file_saveSettings,
				this.mainMenu_file_saveSettings_saveResult_splitter,
				this.mainMenu_file_saveResult,
				this.mainMenu_file_saveResult_openBackupFolder_splitter,
				this.mainMenu_file_openBackupFolder,
				this.mainMenu_file_clearBackupFiles,
				this.mainMenu_file_clearBackupFiles_clearHistory_splitter,
				this.mainMenu_file_clearHistory,
				this.mainMenu_file_clearHistory_exit_splitter,
				this.mainMenu_file_exit } );
			this.mainMenu_file.Shortcut = ( Shortcut )resources.GetObject( "mainMenu_file.Shortcut" );
			this.mainMenu_file.ShowShortcut = ( bool )resources.GetObject( "mainMenu_file.ShowShortcut" );
			this.mainMenu_file.Text = resources.GetString( "mainMenu_file.Text" );
			this.mainMenu_file.Visible = ( bool )resources.GetObject( "mainMenu_file.Visible" );
			this.mainMenu_file.Popup += new EventHandler( this.mainMenu_file_Popup );
			//
			// mainMenu_file_newGrep
			//
			this.mainMenu_file_newGrep.Enabled = ( bool )resources.GetObject( "mainMenu_file_newGrep.Enabled" );
			this.mainMenu_file_newGrep.Index = 0;
			this.mainMenu_file_newGrep.Shortcut = ( Shortcut )resources.GetObject( "mainMenu_file_newGrep.Shortcut" );
			this.mainMenu_file_newGrep.ShowShortcut = ( bool )resources.GetObject( "mainMenu_file_newGrep.ShowShortcut" );
			this.mainMenu_file_newGrep.Text = resources.GetString( "mainMenu_file_newGrep.Text" );
			this.mainMenu_file_newGrep.Visible = ( bool )resources.GetObject( "mainMenu_file_newGrep.Visible" );
			this.mainMenu_file_newGrep.Click += new EventHandler( this.mainMenu_file_newGrep_Click );
			//
			// mainMenu_file_openSettings
			//
			this.mainMenu_file_openSettings.Enabled = ( bool )resources.GetObject( "mainMenu_file_openSettings.Enabled" );
			this.mainMenu_file_openSettings.Index = 1;
			this.mainMenu_file_openSettings.Shortcut = ( Shortcut )resources.GetObject( "mainMenu_file_openSettings.Shortcut" );
			this.mainMenu_file_openSettings.ShowShortcut = ( bool )resources.GetObject( "mainMenu_file_openSettings.ShowShortcut" );
			this.mainMenu_file_openSettings.Text = resources.GetString( "mainMenu_file_openSettings.Text" );
			this.mainMenu_file_openSettings.Visible = ( bool )resources.GetObject( "mainMenu_file_openSettings.Visible" );
			this.mainMenu_file_openSettings.Click += new EventHandler( this.mainMenu_file_openSettings_Click );
			//
			// mainMenu_file_saveSettings
			//
			this.mainMenu_file_saveSettings.Enabled = ( bool )resources.GetObject( "mainMenu_file_saveSettings.Enabled" );
			this.mainMenu_file_saveSettings.Index = 2;
			this.mainMenu_file_saveSettings.Shortcut = ( Shortcut )resources.GetObject( "mainMenu_file_saveSettings.Shortcut" );
			this.mainMenu_file_saveSettings.ShowShortcut = ( bool )resources.GetObject( "mainMenu_file_saveSettings.ShowShortcut" );
			this.mainMenu_file_saveSettings.Text = resources.GetString( "mainMenu_file_saveSettings.Text" );
			this.mainMenu_file_saveSettings.Visible = ( bool )resources.GetObject( "mainMenu_file_saveSettings.Visible" );
			this.mainMenu_file_saveSettings.Click += new EventHandler( this.mainMenu_file_saveSettings_Click );
			//
			// mainMenu_file_saveSettings_saveResult_splitter
			//
			this.mainMenu_file_saveSettings_saveResult_splitter.Enabled = ( bool )resources.GetObject( "mainMenu_file_saveSettings_saveResult_splitter.Enabled" );
			this.mainMenu_file_saveSettings_saveResult_splitter.Index = 3;
			this.mainMenu_file_saveSettings_saveResult_splitter.Shortcut = ( Shortcut )resources.GetObject( "mainMenu_file_saveSettings_saveResult_splitter.Shortcut" );
			this.mainMenu_file_saveSettings_saveResult_splitter.ShowShortcut = ( bool )resources.GetObject( "mainMenu_file_saveSettings_saveResult_splitter.ShowShortcut" );
			this.mainMenu_file_saveSettings_saveResult_splitter.Text = resources.GetString( "mainMenu_file_saveSettings_saveResult_splitter.Text" );
			this.mainMenu_file_saveSettings_saveResult_splitter.Visible = ( bool )resources.GetObject( "mainMenu_file_saveSettings_saveResult_splitter.Visible" );
			//
			// mainMenu_file_saveResult
			//
			this.mainMenu_file_saveResult.Enabled = ( bool )resources.GetObject( "mainMenu_file_saveResult.Enabled" );
			this.mainMenu_file_saveResult.Index = 4;
			this.mainMenu_file_saveResult.Shortcut = ( Shortcut )resources.GetObject( "mainMenu_file_saveResult.Shortcut" );
			this.mainMenu_file_saveResult.ShowShortcut = ( bool )resources.GetObject( "mainMenu_file_saveResult.ShowShortcut" );
			this.mainMenu_file_saveResult.Text = resources.GetString( "mainMenu_file_saveResult.Text" );
			this.mainMenu_file_saveResult.Visible = ( bool )resources.GetObject( "mainMenu_file_saveResult.Visible" );
			//
			// mainMenu_file_saveResult_openBackupFolder_splitter
			//
			this.mainMenu_file_saveResult_openBackupFolder_splitter.Enabled = ( bool )resources.GetObject( "mainMenu_file_saveResult_openBackupFolder_splitter.Enabled" );
			this.mainMenu_file_saveResult_openBackupFolder_splitter.Index = 5;
			this.mainMenu_file_saveResult_openBackupFolder_splitter.Shortcut = ( Shortcut )resources.GetObject( "mainMenu_file_saveResult_openBackupFolder_splitter.Shortcut" );
			this.mainMenu_file_saveResult_openBackupFolder_splitter.ShowShortcut = ( bool )resources.GetObject( "mainMenu_file_saveResult_openBackupFolder_splitter.ShowShortcut" );
			this.mainMenu_file_saveResult_openBackupFolder_splitter.Text = resources.GetString( "mainMenu_file_saveResult_openBackupFolder_splitter.Text" );
			this.mainMenu_file_saveResult_openBackupFolder_splitter.Visible = ( bool )resources.GetObject( "mainMenu_file_saveResult_openBackupFolder_splitter.Visible" );
			//
			// mainMenu_file_openBackupFolder
			//
			this.mainMenu_file_openBackupFolder.Enabled = ( bool )resources.GetObject( "mainMenu_file_openBackupFolder.Enabled" );
			this.mainMenu_file_openBackupFolder.Index = 6;
			this.mainMenu_file_openBackupFolder.Shortcut = ( Shortcut )resources.GetObject( "mainMenu_file_openBackupFolder.Shortcut" );
			this.mainMenu_file_openBackupFolder.ShowShortcut = ( bool )resources.GetObject( "mainMenu_file_openBackupFolder.ShowShortcut" );
			this.mainMenu_file_openBackupFolder.Text = resources.GetString( "mainMenu_file_openBackupFolder.Text" );
			this.mainMenu_file_openBackupFolder.Visible = ( bool )resources.GetObject( "mainMenu_file_openBackupFolder.Visible" );
			this.mainMenu_file_openBackupFolder.Click += new EventHandler( this.mainMenu_file_openBackupFolder_Click );
			//
			// mainMenu_file_clearBackupFiles
			//
			this.mainMenu_file_clearBackupFiles.Enabled = ( bool )resources.GetObject( "mainMenu_file_clearBackupFiles.Enabled" );
			this.mainMenu_file_clearBackupFiles.Index = 7;
			this.mainMenu_file_clearBackupFiles.Shortcut = ( Shortcut )resources.GetObject( "mainMenu_file_clearBackupFiles.Shortcut" );
			this.mainMenu_file_clearBackupFiles.ShowShortcut = ( bool )resources.GetObject( "mainMenu_file_clearBackupFiles.ShowShortcut" );
			this.mainMenu_file_clearBackupFiles.Text = resources.GetString( "mainMenu_file_clearBackupFiles.Text" );
			this.mainMenu_file_clearBackupFiles.Visible = ( bool )resources.GetObject( "mainMenu_file_clearBackupFiles.Visible" );
			this.mainMenu_file_clearBackupFiles.Click += new EventHandler( this.mainMenu_file_clearBackupFiles_Click );
			//
			// mainMenu_file_clearBackupFiles_clearHistory_splitter
			//
			this.mainMenu_file_clearBackupFiles_clearHistory_splitter.Enabled = ( bool )resources.GetObject( "mainMenu_file_clearBackupFiles_clearHistory_splitter.Enabled" );
			this.mainMenu_file_clearBackupFiles_clearHistory_splitter.Index = 8;
			this.mainMenu_file_clearBackupFiles_clearHistory_splitter.Shortcut = ( Shortcut )resources.GetObject( "mainMenu_file_clearBackupFiles_clearHistory_splitter.Shortcut" );
			this.mainMenu_file_clearBackupFiles_clearHistory_splitter.ShowShortcut = ( bool )resources.GetObject( "mainMenu_file_clearBackupFiles_clearHistory_splitter.ShowShortcut" );
			this.mainMenu_file_clearBackupFiles_clearHistory_splitter.Text = resources.GetString( "mainMenu_file_clearBackupFiles_clearHistory_splitter.Text" );
			this.mainMenu_file_clearBackupFiles_clearHistory_splitter.Visible = ( bool )resources.GetObject( "mainMenu_file_clearBackupFiles_clearHistory_splitter.Visible" );
			//
			// mainMenu_file_clearHistory
			//
			this.mainMenu_file_clearHistory.Enabled = ( bool )resources.GetObject( "mainMenu_file_clearHistory.Enabled" );
			this.mainMenu_file_clearHistory.Index = 9;
			this.mainMenu_file_clearHistory.Shortcut = ( Shortcut )resources.GetObject( "mainMenu_file_clearHistory.Shortcut" );
			this.mainMenu_file_clearHistory.ShowShortcut = ( bool )resources.GetObject( "mainMenu_file_clearHistory.ShowShortcut" );
			this.mainMenu_file_clearHistory.Text = resources.GetString( "mainMenu_file_clearHistory.Text" );
			this.mainMenu_file_clearHistory.Visible = ( bool )resources.GetObject( "mainMenu_file_clearHistory.Visible" );
			this.mainMenu_file_clearHistory.Click += new EventHandler( this.mainMenu_file_clearHistory_Click );
			//
			// mainMenu_file_clearHistory_exit_splitter
			//
			this.mainMenu_file_clearHistory_exit_splitter.Enabled = ( bool )resources.GetObject( "mainMenu_file_clearHistory_exit_splitter.Enabled" );
			this.mainMenu_file_clearHistory_exit_splitter.Index = 10;
			this.mainMenu_file_clearHistory_exit_splitter.Shortcut = ( Shortcut )resources.GetObject( "mainMenu_file_clearHistory_exit_splitter.Shortcut" );
			this.mainMenu_file_clearHistory_exit_splitter.ShowShortcut = ( bool )resources.GetObject( "mainMenu_file_clearHistory_exit_splitter.ShowShortcut" );
			this.mainMenu_file_clearHistory_exit_splitter.Text = resources.GetString( "mainMenu_file_clearHistory_exit_splitter.Text" );
			this.mainMenu_file_clearHistory_exit_splitter.Visible = ( bool )resources.GetObject( "mainMenu_file_clearHistory_exit_splitter.Visible" );
			//
			// mainMenu_file_exit
			//
			this.mainMenu_file_exit.Enabled = ( bool )resources.GetObject( "mainMenu_file_exit.Enabled" );
			this.mainMenu_file_exit.Index = 11;
			this.mainMenu_file_exit.Shortcut = ( Shortcut )resources.GetObject( "mainMenu_file_exit.Shortcut" );
			this.mainMenu_file_exit.ShowShortcut = ( bool )resources.GetObject( "mainMenu_file_exit.ShowShortcut" );
			this.mainMenu_file_exit.Text = resources.GetString( "mainMenu_file_exit.Text" );
			this.mainMenu_file_exit.Visible = ( bool )resources.GetObject( "mainMenu_file_exit.Visible" );
			this.mainMenu_file_exit.Click += new EventHandler( this.mainMenu_file_exit_Click );
			//
			// mainMenu_view
			//
			this.mainMenu_view.Enabled = ( bool )resources.GetObject( "mainMenu_view.Enabled" );
			this.mainMenu_view.Index = 1;
			this.mainMenu_view.MenuItems.AddRange( new MenuItem[] {
				this.mainMenu_view_grepSettings,
				this.mainMenu_view_resultList } );
			this.mainMenu_view.Shortcut = ( Shortcut )resources.GetObject( "mainMenu_view.Shortcut" );
			this.mainMenu_view.ShowShortcut = ( bool )resources.GetObject( "mainMenu_view.ShowShortcut" );
			this.mainMenu_view.Text = resources.GetString( "mainMenu_view.Text" );
			this.mainMenu_view.Visible = ( bool )resources.GetObject( "mainMenu_view.Visible" );
			//
			// mainMenu_view_grepSettings
			//
			this.mainMenu_view_grepSettings.Enabled = ( bool )resources.GetObject( "mainMenu_view_grepSettings.Enabled" );
			this.mainMenu_view_grepSettings.Index = 0;
			this.mainMenu_view_grepSettings.MenuItems.AddRange( new MenuItem[] {
				this.mainMenu_view_grepSettings_grepTextLineCount,
				this.mainMenu_view_grepSettings_replaceTextLineCount } );
			this.mainMenu_view_grepSettings.Shortcut = ( Shortcut )resources.GetObject( "mainMenu_view_grepSettings.Shortcut" );
			this.mainMenu_view_grepSettings.ShowShortcut = ( bool )resources.GetObject( "mainMenu_view_grepSettings.ShowShortcut" );
			this.mainMenu_view_grepSettings.Text = resources.GetString( "mainMenu_view_grepSettings.Text" );
			this.mainMenu_view_grepSettings.Visible = ( bool )resources.GetObject( "mainMenu_view_grepSettings.Visible" );
			//
			// mainMenu_view_grepSettings_grepTextLineCount
			//
			this.mainMenu_view_grepSettings_grepTextLineCount.Enabled = ( bool )resources.GetObject( "mainMenu_view_grepSettings_grepTextLineCount.Enabled" );
			this.mainMenu_view_grepSettings_grepTextLineCount.Index = 0;
			this.mainMenu_view_grepSettings_grepTextLineCount.MenuItems.AddRange( new MenuItem[] {
				this.mainMenu_view_grepSettings_grepTextLineCount_1,
				this.mainMenu_view_grepSettings_grepTextLineCount_2,
				this.mainMenu_view_grepSettings_grepTextLineCount_3,
				this.mainMenu_view_grepSettings_grepTextLineCount_4,
				this.mainMenu_view_grepSettings_grepTextLineCount_5 } );
			this.mainMenu_view_grepSettings_grepTextLineCount.Shortcut = ( Shortcut )resources.GetObject( "mainMenu_view_grepSettings_grepTextLineCount.Shortcut" );
			this.mainMenu_view_grepSettings_grepTextLineCount.ShowShortcut = ( bool )resources.GetObject( "mainMenu_view_grepSettings_grepTextLineCount.ShowShortcut" );
			this.mainMenu_view_grepSettings_grepTextLineCount.Text = resources.GetString( "mainMenu_view_grepSettings_grepTextLineCount.Text" );
			this.mainMenu_view_grepSettings_grepTextLineCount.Visible = ( bool )resources.GetObject( "mainMenu_view_grepSettings_grepTextLineCount.Visible" );
			//
			// mainMenu_view_grepSettings_grepTextLineCount_1
			//
			this.mainMenu_view_grepSettings_grepTextLineCount_1.Enabled = ( bool )resources.GetObject( "mainMenu_view_grepSettings_grepTextLineCount_1.Enabled" );
			this.mainMenu_view_grepSettings_grepTextLineCount_1.Index = 0;
			this.mainMenu_view_grepSettings_grepTextLineCount_1.RadioCheck = true;
			this.mainMenu_view_grepSettings_grepTextLineCount_1.Shortcut = ( Shortcut )resources.GetObject( "mainMenu_view_grepSettings_grepTextLineCount_1.Shortcut" );
			this.mainMenu_view_grepSettings_grepTextLineCount_1.ShowShortcut = ( bool )resources.GetObject( "mainMenu_view_grepSettings_grepTextLineCount_1.ShowShortcut" );
			this.mainMenu_view_grepSettings_grepTextLineCount_1.Text = resources.GetString( "mainMenu_view_grepSettings_grepTextLineCount_1.Text" );
			this.mainMenu_view_grepSettings_grepTextLineCount_1.Visible = ( bool )resources.GetObject( "mainMenu_view_grepSettings_grepTextLineCount_1.Visible" );
			this.mainMenu_view_grepSettings_grepTextLineCount_1.Click += new EventHandler( this.mainMenu_view_grepSettings_grepTextLineCount_Click );
			//
			// mainMenu_view_grepSettings_grepTextLineCount_2
			//
			this.mainMenu_view_grepSettings_grepTextLineCount_2.Enabled = ( bool )resources.GetObject( "mainMenu_view_grepSettings_grepTextLineCount_2.Enabled" );
			this.mainMenu_view_grepSettings_grepTextLineCount_2.Index = 1;
			this.mainMenu_view_grepSettings_grepTextLineCount_2.RadioCheck = true;
			this.mainMenu_view_grepSettings_grepTextLineCount_2.Shortcut = ( Shortcut )resources.GetObject( "mainMenu_view_grepSettings_grepTextLineCount_2.Shortcut" );
			this.mainMenu_view_grepSettings_grepTextLineCount_2.ShowShortcut = ( bool )resources.GetObject( "mainMenu_view_grepSettings_grepTextLineCount_2.ShowShortcut" );
			this.mainMenu_view_grepSettings_grepTextLineCount_2.Text = resources.GetString( "mainMenu_view_grepSettings_grepTextLineCount_2.Text" );
			this.mainMenu_view_grepSettings_grepTextLineCount_2.Visible = ( bool )resources.GetObject( "mainMenu_view_grepSettings_grepTextLineCount_2.Visible" );
			this.mainMenu_view_grepSettings_grepTextLineCount_2.Click += new EventHandler( this.mainMenu_view_grepSettings_grepTextLineCount_Click );
			//
			// mainMenu_view_grepSettings_grepTextLineCount_3
			//
			this.mainMenu_view_grepSettings_grepTextLineCount_3.Enabled = ( bool )resources.GetObject( "mainMenu_view_grepSettings_grepTextLineCount_3.Enabled" );
			this.mainMenu_view_grepSettings_grepTextLineCount_3.Index = 2;
			this.mainMenu_view_grepSettings_grepTextLineCount_3.RadioCheck = true;
			this.mainMenu_view_grepSettings_grepTextLineCount_3.Shortcut = ( Shortcut )resources.GetObject( "mainMenu_view_grepSettings_grepTextLineCount_3.Shortcut" );
			this.mainMenu_view_grepSettings_grepTextLineCount_3.ShowShortcut = ( bool )resources.GetObject( "mainMenu_view_grepSettings_grepTextLineCount_3.ShowShortcut" );
			this.mainMenu_view_grepSettings_grepTextLineCount_3.Text = resources.GetString( "mainMenu_view_grepSettings_grepTextLineCount_3.Text" );
			this.mainMenu_view_grepSettings_grepTextLineCount_3.Visible = ( bool )resources.GetObject( "mainMenu_view_grepSettings_grepTextLineCount_3.Visible" );
			this.mainMenu_view_grepSettings_grepTextLineCount_3.Click += new EventHandler( this.mainMenu_view_grepSettings_grepTextLineCount_Click );
			//
			// mainMenu_view_grepSettings_grepTextLineCount_4
			//
			this.mainMenu_view_grepSettings_grepTextLineCount_4.Enabled = ( bool )resources.GetObject( "mainMenu_view_grepSettings_grepTextLineCount_4.Enabled" );
			this.mainMenu_view_grepSettings_grepTextLineCount_4.Index = 3;
			this.mainMenu_view_grepSettings_grepTextLineCount_4.RadioCheck = true;
			this.mainMenu_view_grepSettings_grepTextLineCount_4.Shortcut = ( Shortcut )resources.GetObject( "mainMenu_view_grepSettings_grepTextLineCount_4.Shortcut" );
			this.mainMenu_view_grepSettings_grepTextLineCount_4.ShowShortcut = ( bool )resources.GetObject( "mainMenu_view_grepSettings_grepTextLineCount_4.ShowShortcut" );
			this.mainMenu_view_grepSettings_grepTextLineCount_4.Text = resources.GetString( "mainMenu_view_grepSettings_grepTextLineCount_4.Text" );
			this.mainMenu_view_grepSettings_grepTextLineCount_4.Visible = ( bool )resources.GetObject( "mainMenu_view_grepSettings_grepTextLineCount_4.Visible" );
			this.mainMenu_view_grepSettings_grepTextLineCount_4.Click += new EventHandler( this.mainMenu_view_grepSettings_grepTextLineCount_Click );
			//
			// mainMenu_view_grepSettings_grepTextLineCount_5
			//
			this.mainMenu_view_grepSettings_grepTextLineCount_5.Enabled = ( bool )resources.GetObject( "mainMenu_view_grepSettings_grepTextLineCount_5.Enabled" );
			this.mainMenu_view_grepSettings_grepTextLineCount_5.Index = 4;
			this.mainMenu_view_grepSettings_grepTextLineCount_5.RadioCheck = true;
			this.mainMenu_view_grepSettings_grepTextLineCount_5.Shortcut = ( Shortcut )resources.GetObject( "mainMenu_view_grepSettings_grepTextLineCount_5.Shortcut" );
			this.mainMenu_view_grepSettings_grepTextLineCount_5.ShowShortcut = ( bool )resources.GetObject( "mainMenu_view_grepSettings_grepTextLineCount_5.ShowShortcut" );
			this.mainMenu_view_grepSettings_grepTextLineCount_5.Text = resources.GetString( "mainMenu_view_grepSettings_grepTextLineCount_5.Text" );
			this.mainMenu_view_grepSettings_grepTextLineCount_5.Visible = ( bool )resources.GetObject( "mainMenu_view_grepSettings_grepTextLineCount_5.Visible" );
			this.mainMenu_view_grepSettings_grepTextLineCount_5.Click += new EventHandler( this.mainMenu_view_grepSettings_grepTextLineCount_Click );
			//
			// mainMenu_view_grepSettings_replaceTextLineCount
			//
			this.mainMenu_view_grepSettings_replaceTextLineCount.Enabled = ( bool )resources.GetObject( "mainMenu_view_grepSettings_replaceTextLineCount.Enabled" );
			this.mainMenu_view_grepSettings_replaceTextLineCount.Index = 1;
			this.mainMenu_view_grepSettings_replaceTextLineCount.MenuItems.AddRange( new MenuItem[] {
				this.mainMenu_view_grepSettings_replaceTextLineCount_1,
				this.mainMenu_view_grepSettings_replaceTextLineCount_2,
				this.mainMenu_view_grepSettings_replaceTextLineCount_3,
				this.mainMenu_view_grepSettings_replaceTextLineCount_4,
				this.mainMenu_view_grepSettings_replaceTextLineCount_5 } );
			this.mainMenu_view_grepSettings_replaceTextLineCount.Shortcut = ( Shortcut )resources.GetObject( "mainMenu_view_grepSettings_replaceTextLineCount.Shortcut" );
			this.mainMenu_view_grepSettings_replaceTextLineCount.ShowShortcut = ( bool )resources.GetObject( "mainMenu_view_grepSettings_replaceTextLineCount.ShowShortcut" );
			this.mainMenu_view_grepSettings_replaceTextLineCount.Text = resources.GetString( "mainMenu_view_grepSettings_replaceTextLineCount.Text" );
			this.mainMenu_view_grepSettings_replaceTextLineCount.Visible = ( bool )resources.GetObject( "mainMenu_view_grepSettings_replaceTextLineCount.Visible" );
			this.mainMenu_view_grepSettings_replaceTextLineCount.Click += new EventHandler( this.mainMenu_view_grepSettings_replaceTextLineCount_Click );
			//
			// mainMenu_view_grepSettings_replaceTextLineCount_1
			//
			this.mainMenu_view_grepSettings_replaceTextLineCount_1.Enabled = ( bool )resources.GetObject( "mainMenu_view_grepSettings_replaceTextLineCount_1.Enabled" );
			this.mainMenu_view_grepSettings_replaceTextLineCount_1.Index = 0;
			this.mainMenu_view_grepSettings_replaceTextLineCount_1.RadioCheck = true;
			this.mainMenu_view_grepSettings_replaceTextLineCount_1.Shortcut = ( Shortcut )resources.GetObject( "mainMenu_view_grepSettings_replaceTextLineCount_1.Shortcut" );
			this.mainMenu_view_grepSettings_replaceTextLineCount_1.ShowShortcut = ( bool )resources.GetObject( "mainMenu_view_grepSettings_replaceTextLineCount_1.ShowShortcut" );
			this.mainMenu_view_grepSettings_replaceTextLineCount_1.Text = resources.GetString( "mainMenu_view_grepSettings_replaceTextLineCount_1.Text" );
			this.mainMenu_view_grepSettings_replaceTextLineCount_1.Visible = ( bool )resources.GetObject( "mainMenu_view_grepSettings_replaceTextLineCount_1.Visible" );
			this.mainMenu_view_grepSettings_replaceTextLineCount_1.Click += new EventHandler( this.mainMenu_view_grepSettings_replaceTextLineCount_Click );
			//
			// mainMenu_view_grepSettings_replaceTextLineCount_2
			//
			this.mainMenu_view_grepSettings_replaceTextLineCount_2.Enabled = ( bool )resources.GetObject( "mainMenu_view_grepSettings_replaceTextLineCount_2.Enabled" );
			this.mainMenu_view_grepSettings_replaceTextLineCount_2.Index = 1;
			this.mainMenu_view_grepSettings_replaceTextLineCount_2.RadioCheck = true;
			this.mainMenu_view_grepSettings_replaceTextLineCount_2.Shortcut = ( Shortcut )resources.GetObject( "mainMenu_view_grepSettings_replaceTextLineCount_2.Shortcut" );
			this.mainMenu_view_grepSettings_replaceTextLineCount_2.ShowShortcut = ( bool )resources.GetObject( "mainMenu_view_grepSettings_replaceTextLineCount_2.ShowShortcut" );
			this.mainMenu_view_grepSettings_replaceTextLineCount_2.Text = resources.GetString( "mainMenu_view_grepSettings_replaceTextLineCount_2.Text" );
			this.mainMenu_view_grepSettings_replaceTextLineCount_2.Visible = ( bool )resources.GetObject( "mainMenu_view_grepSettings_replaceTextLineCount_2.Visible" );
			this.mainMenu_view_grepSettings_replaceTextLineCount_2.Click += new EventHandler( this.mainMenu_view_grepSettings_replaceTextLineCount_Click );
			//
			// mainMenu_view_grepSettings_replaceTextLineCount_3
			//
			this.mainMenu_view_grepSettings_replaceTextLineCount_3.Enabled = ( bool )resources.GetObject( "mainMenu_view_grepSettings_replaceTextLineCount_3.Enabled" );
			this.mainMenu_view_grepSettings_replaceTextLineCount_3.Index = 2;
			this.mainMenu_view_grepSettings_replaceTextLineCount_3.RadioCheck = true;
			this.mainMenu_view_grepSettings_replaceTextLineCount_3.Shortcut = ( Shortcut )resources.GetObject( "mainMenu_view_grepSettings_replaceTextLineCount_3.Shortcut" );
			this.mainMenu_view_grepSettings_replaceTextLineCount_3.ShowShortcut = ( bool )resources.GetObject( "mainMenu_view_grepSettings_replaceTextLineCount_3.ShowShortcut" );
			this.mainMenu_view_grepSettings_replaceTextLineCount_3.Text = resources.GetString( "mainMenu_view_grepSettings_replaceTextLineCount_3.Text" );
			this.mainMenu_view_grepSettings_replaceTextLineCount_3.Visible = ( bool )resources.GetObject( "mainMenu_view_grepSettings_replaceTextLineCount_3.Visible" );
			this.mainMenu_view_grepSettings_replaceTextLineCount_3.Click += new EventHandler( this.mainMenu_view_grepSettings_replaceTextLineCount_Click );
			//
			// mainMenu_view_grepSettings_replaceTextLineCount_4
			//
			this.mainMenu_view_grepSettings_replaceTextLineCount_4.Enabled = ( bool )resources.GetObject( "mainMenu_view_grepSettings_replaceTextLineCount_4.Enabled" );
			this.mainMenu_view_grepSettings_replaceTextLineCount_4.Index = 3;
			this.mainMenu_view_grepSettings_replaceTextLineCount_4.RadioCheck = true;
			this.mainMenu_view_grepSettings_replaceTextLineCount_4.Shortcut = ( Shortcut )resources.GetObject( "mainMenu_view_grepSettings_replaceTextLineCount_4.Shortcut" );
			this.mainMenu_view_grepSettings_replaceTextLineCount_4.ShowShortcut = ( bool )resources.GetObject( "mainMenu_view_grepSettings_replaceTextLineCount_4.ShowShortcut" );
			this.mainMenu_view_grepSettings_replaceTextLineCount_4.Text = resources.GetString( "mainMenu_view_grepSettings_replaceTextLineCount_4.Text" );
			this.mainMenu_view_grepSettings_replaceTextLineCount_4.Visible = ( bool )resources.GetObject( "mainMenu_view_grepSettings_replaceTextLineCount_4.Visible" );
			this.mainMenu_view_grepSettings_replaceTextLineCount_4.Click += new EventHandler( this.mainMenu_view_grepSettings_replaceTextLineCount_Click );
			//
			// mainMenu_view_grepSettings_replaceTextLineCount_5
			//
			this.mainMenu_view_grepSettings_replaceTextLineCount_5.Enabled = ( bool )resources.GetObject( "mainMenu_view_grepSettings_replaceTextLineCount_5.Enabled" );
			this.mainMenu_view_grepSettings_replaceTextLineCount_5.Index = 4;
			this.mainMenu_view_grepSettings_replaceTextLineCount_5.RadioCheck = true;
			this.mainMenu_view_grepSettings_replaceTextLineCount_5.Shortcut = ( Shortcut )resources.GetObject( "mainMenu_view_grepSettings_replaceTextLineCount_5.Shortcut" );
			this.mainMenu_view_grepSettings_replaceTextLineCount_5.ShowShortcut = ( bool )resources.GetObject( "mainMenu_view_grepSettings_replaceTextLineCount_5.ShowShortcut" );
			this.mainMenu_view_grepSettings_replaceTextLineCount_5.Text = resources.GetString( "mainMenu_view_grepSettings_replaceTextLineCount_5.Text" );
			this.mainMenu_view_grepSettings_replaceTextLineCount_5.Visible = ( bool )resources.GetObject( "mainMenu_view_grepSettings_replaceTextLineCount_5.Visible" );
			this.mainMenu_view_grepSettings_replaceTextLineCount_5.Click += new EventHandler( this.mainMenu_view_grepSettings_replaceTextLineCount_Click );
			//
			// mainMenu_view_resultList
			//
			this.mainMenu_view_resultList.Enabled = ( bool )resources.GetObject( "mainMenu_view_resultList.Enabled" );
			this.mainMenu_view_resultList.Index = 1;
			this.mainMenu_view_resultList.MenuItems.AddRange( new MenuItem[] {
				this.mainMenu_view_resultList_showBehindText,
				this.mainMenu_view_resultList_showAheadText } );
			this.mainMenu_view_resultList.Shortcut = ( Shortcut )resources.GetObject( "mainMenu_view_resultList.Shortcut" );
			this.mainMenu_view_resultList.ShowShortcut = ( bool )resources.GetObject( "mainMenu_view_resultList.ShowShortcut" );
			this.mainMenu_view_resultList.Text = resources.GetString( "mainMenu_view_resultList.Text" );
			this.mainMenu_view_resultList.Visible = ( bool )resources.GetObject( "mainMenu_view_resultList.Visible" );
			//
			// mainMenu_view_resultList_showBehindText
			//
			this.mainMenu_view_resultList_showBehindText.Enabled = ( bool )resources.GetObject( "mainMenu_view_resultList_showBehindText.Enabled" );
			this.mainMenu_view_resultList_showBehindText.Index = 0;
			this.mainMenu_view_resultList_showBehindText.Shortcut = ( Shortcut )resources.GetObject( "mainMenu_view_resultList_showBehindText.Shortcut" );
			this.mainMenu_view_resultList_showBehindText.ShowShortcut = ( bool )resources.GetObject( "mainMenu_view_resultList_showBehindText.ShowShortcut" );
			this.mainMenu_view_resultList_showBehindText.Text = resources.GetString( "mainMenu_view_resultList_showBehindText.Text" );
			this.mainMenu_view_resultList_showBehindText.Visible = ( bool )resources.GetObject( "mainMenu_view_resultList_showBehindText.Visible" );
			this.mainMenu_view_resultList_showBehindText.Click += new EventHandler( this.mainMenu_view_resultList_showBehindText_Click );
			//
			// mainMenu_view_resultList_showAheadText
			//
			this.mainMenu_view_resultList_showAheadText.Enabled = ( bool )resources.GetObject( "mainMenu_view_resultList_showAheadText.Enabled" );
			this.mainMenu_view_resultList_showAheadText.Index = 1;
			this.mainMenu_view_resultList_showAheadText.Shortcut = ( Shortcut )resources.GetObject( "mainMenu_view_resultList_showAheadText.Shortcut" );
			this.mainMenu_view_resultList_showAheadText.ShowShortcut = ( bool )resources.GetObject( "mainMenu_view_resultList_showAheadText.ShowShortcut" );
			this.mainMenu_view_resultList_showAheadText.Text = resources.GetString( "mainMenu_view_resultList_showAheadText.Text" );
			this.mainMenu_view_resultList_showAheadText.Visible = ( bool )resources.GetObject( "mainMenu_view_resultList_showAheadText.Visible" );
			this.mainMenu_view_resultList_showAheadText.Click += new EventHandler( this.mainMenu_view_resultList_showAheadText_Click );
			//
			// mainMenu_culture
			//
			this.mainMenu_culture.Enabled = ( bool )resources.GetObject( "mainMenu_culture.Enabled" );
			this.mainMenu_culture.Index = 2;
			this.mainMenu_culture.MenuItems.AddRange( new MenuItem[] {
				this.mainMenu_culture_english,
				this.mainMenu_culture_japanese } );
			this.mainMenu_culture.Shortcut = ( Shortcut )resources.GetObject( "mainMenu_culture.Shortcut" );
			this.mainMenu_culture.ShowShortcut = ( bool )resources.GetObject( "mainMenu_culture.ShowShortcut" );
			this.mainMenu_culture.Text = resources.GetString( "mainMenu_culture.Text" );
			this.mainMenu_culture.Visible = ( bool )resources.GetObject( "mainMenu_culture.Visible" );
			//
			// mainMenu_culture_english
			//
			this.mainMenu_culture_english.Enabled = ( bool )resources.GetObject( "mainMenu_culture_english.Enabled" );
			this.mainMenu_culture_english.Index = 0;
			this.mainMenu_culture_english.RadioCheck = true;
			this.mainMenu_culture_english.Shortcut = ( Shortcut )resources.GetObject( "mainMenu_culture_english.Shortcut" );
			this.mainMenu_culture_english.ShowShortcut = ( bool )resources.GetObject( "mainMenu_culture_english.ShowShortcut" );
			this.mainMenu_culture_english.Text = resources.GetString( "mainMenu_culture_english.Text" );
			this.mainMenu_culture_english.Visible = ( bool )resources.GetObject( "mainMenu_culture_english.Visible" );
			this.mainMenu_culture_english.Click += new EventHandler( this.mainMenu_culture_english_Click );
			//
			// mainMenu_culture_japanese
			//
			this.mainMenu_culture_japanese.Enabled = ( bool )resources.GetObject( "mainMenu_culture_japanese.Enabled" );
			this.mainMenu_culture_japanese.Index = 1;
			this.mainMenu_culture_japanese.RadioCheck = true;
			this.mainMenu_culture_japanese.Shortcut = ( Shortcut )resources.GetObject( "mainMenu_culture_japanese.Shortcut" );
			this.mainMenu_culture_japanese.ShowShortcut = ( bool )resources.GetObject( "mainMenu_culture_japanese.ShowShortcut" );
			this.mainMenu_culture_japanese.Text = resources.GetString( "mainMenu_culture_japanese.Text" );
			this.mainMenu_culture_japanese.Visible = ( bool )resources.GetObject( "mainMenu_culture_japanese.Visible" );
			this.mainMenu_culture_japanese.Click += new EventHandler( this.mainMenu_culture_japanese_Click );
			//
			// mainMenu_help
			//
			this.mainMenu_help.Enabled = ( bool )resources.GetObject( "mainMenu_help.Enabled" );
			this.mainMenu_help.Index = 3;
			this.mainMenu_help.MenuItems.AddRange( new MenuItem[] {
				this.mainMenu_help_topic,
				this.mainMenu_help_regexReference,
				this.mainMenu_help_regexReference_about_splitter,
				this.mainMenu_help_about } );
			this.mainMenu_help.Shortcut = ( Shortcut )resources.GetObject( "mainMenu_help.Shortcut" );
			this.mainMenu_help.ShowShortcut = ( bool )resources.GetObject( "mainMenu_help.ShowShortcut" );
			this.mainMenu_help.Text = resources.GetString( "mainMenu_help.Text" );
			this.mainMenu_help.Visible = ( bool )resources.GetObject( "mainMenu_help.Visible" );
			//
			// mainMenu_help_topic
			//
			this.mainMenu_help_topic.Enabled = ( bool )resources.GetObject( "mainMenu_help_topic.Enabled" );
			this.mainMenu_help_topic.Index = 0;
			this.mainMenu_help_topic.Shortcut = ( Shortcut )resources.GetObject( "mainMenu_help_topic.Shortcut" );
			this.mainMenu_help_topic.ShowShortcut = ( bool )resources.GetObject( "mainMenu_help_topic.ShowShortcut" );
			this.mainMenu_help_topic.Text = resources.GetString( "mainMenu_help_topic.Text" );
			this.mainMenu_help_topic.Visible = ( bool )resources.GetObject( "mainMenu_help_topic.Visible" );
			this.mainMenu_help_topic.Click += new EventHandler( this.mainMenu_help_topic_Click );
			//
			// mainMenu_help_regexReference
			//
			this.mainMenu_help_regexReference.Enabled = ( bool )resources.GetObject( "mainMenu_help_regexReference.Enabled" );
			this.mainMenu_help_regexReference.Index = 1;
			this.mainMenu_help_regexReference.Shortcut = ( Shortcut )resources.GetObject( "mainMenu_help_regexReference.Shortcut" );
			this.mainMenu_help_regexReference.ShowShortcut = ( bool )resources.GetObject( "mainMenu_help_regexReference.ShowShortcut" );
			this.mainMenu_help_regexReference.Text = resources.GetString( "mainMenu_help_regexReference.Text" );
			this.mainMenu_help_regexReference.Visible = ( bool )resources.GetObject( "mainMenu_help_regexReference.Visible" );
			this.mainMenu_help_regexReference.Click += new EventHandler( this.mainMenu_help_regexReference_Click );
			//
			// mainMenu_help_regexReference_about_splitter
			//
			this.mainMenu_help_regexReference_about_splitter.Enabled = ( bool )resources.GetObject( "mainMenu_help_regexReference_about_splitter.Enabled" );
			this.mainMenu_help_regexReference_about_splitter.Index = 2;
			this.mainMenu_help_regexReference_about_splitter.Shortcut = ( Shortcut )resources.GetObject( "mainMenu_help_regexReference_about_splitter.Shortcut" );
			this.mainMenu_help_regexReference_about_splitter.ShowShortcut = ( bool )resources.GetObject( "mainMenu_help_regexReference_about_splitter.ShowShortcut" );
			this.mainMenu_help_regexReference_about_splitter.Text = resources.GetString( "mainMenu_help_regexReference_about_splitter.Text" );
			this.mainMenu_help_regexReference_about_splitter.Visible = ( bool )resources.GetObject( "mainMenu_help_regexReference_about_splitter.Visible" );
			//
			// mainMenu_help_about
			//
			this.mainMenu_help_about.Enabled = ( bool )resources.GetObject( "mainMenu_help_about.Enabled" );
			this.mainMenu_help_about.Index = 3;
			this.mainMenu_help_about.Shortcut = ( Shortcut )resources.GetObject( "mainMenu_help_about.Shortcut" );
			this.mainMenu_help_about.ShowShortcut = ( bool )resources.GetObject( "mainMenu_help_about.ShowShortcut" );
			this.mainMenu_help_about.Text = resources.GetString( "mainMenu_help_about.Text" );
			this.mainMenu_help_about.Visible = ( bool )resources.GetObject( "mainMenu_help_about.Visible" );
			this.mainMenu_help_about.Click += new EventHandler( this.mainMenu_help_about_Click );
			//
			// panel_left
			//
			this.panel_left.AccessibleDescription = resources.GetString( "panel_left.AccessibleDescription" );
			this.panel_left.AccessibleName = resources.GetString( "panel_left.AccessibleName" );
			this.panel_left.Anchor = ( AnchorStyles )resources.GetObject( "panel_left.Anchor" );
			this.panel_left.AutoScroll = ( bool )resources.GetObject( "panel_left.AutoScroll" );
			this.panel_left.AutoScrollMargin = ( Size )resources.GetObject( "panel_left.AutoScrollMargin" );
			this.panel_left.AutoScrollMinSize = ( Size )resources.GetObject( "panel_left.AutoScrollMinSize" );
			this.panel_left.BackgroundImage = ( Image )resources.GetObject( "panel_left.BackgroundImage" );
			this.panel_left.BorderStyle = BorderStyle.Fixed3D;
			this.panel_left.Controls.Add( this.directoryTreePanel );
			this.panel_left.Controls.Add( this.panel_directoryTree_options_splitter );
			this.panel_left.Controls.Add( this.optionPanel );
			this.panel_left.Dock = ( DockStyle )resources.GetObject( "panel_left.Dock" );
			this.panel_left.Enabled = ( bool )resources.GetObject( "panel_left.Enabled" );
			this.panel_left.Font = ( Font )resources.GetObject( "panel_left.Font" );
			this.panel_left.ImeMode = ( ImeMode )resources.GetObject( "panel_left.ImeMode" );
			this.panel_left.Location = ( Point )resources.GetObject( "panel_left.Location" );
			this.panel_left.Name = "panel_left";
			this.panel_left.RightToLeft = ( RightToLeft )resources.GetObject( "panel_left.RightToLeft" );
			this.panel_left.Size = ( Size )resources.GetObject( "panel_left.Size" );
			this.panel_left.TabIndex = ( int )resources.GetObject( "panel_left.TabIndex" );
			this.panel_left.Text = resources.GetString( "panel_left.Text" );
			this.panel_left.Visible = ( bool )resources.GetObject( "panel_left.Visible" );
			//
			// directoryTreePanel
			//
			this.directoryTreePanel.AccessibleDescription = resources.GetString( "directoryTreePanel.AccessibleDescription" );
			this.directoryTreePanel.AccessibleName = resources.GetString( "directoryTreePanel.AccessibleName" );
			this.directoryTreePanel.Anchor = ( AnchorStyles )resources.GetObject( "directoryTreePanel.Anchor" );
			this.directoryTreePanel.AutoScroll = ( bool )resources.GetObject( "directoryTreePanel.AutoScroll" );
			this.directoryTreePanel.AutoScrollMargin = ( Size )resources.GetObject( "directoryTreePanel.AutoScrollMargin" );
			this.directoryTreePanel.AutoScrollMinSize = ( Size )resources.GetObject( "directoryTreePanel.AutoScrollMinSize" );
			this.directoryTreePanel.BackgroundImage = ( Image )resources.GetObject( "directoryTreePanel.BackgroundImage" );
			this.directoryTreePanel.Dock = ( DockStyle )resources.GetObject( "directoryTreePanel.Dock" );
			this.directoryTreePanel.Enabled = ( bool )resources.GetObject( "directoryTreePanel.Enabled" );
			this.directoryTreePanel.Font = ( Font )resources.GetObject( "directoryTreePanel.Font" );
			this.directoryTreePanel.ImeMode = ( ImeMode )resources.GetObject( "directoryTreePanel.ImeMode" );
			this.directoryTreePanel.Location = ( Point )resources.GetObject( "directoryTreePanel.Location" );
			this.directoryTreePanel.Name = "directoryTreePanel";
			this.directoryTreePanel.RightToLeft = ( RightToLeft )resources.GetObject( "directoryTreePanel.RightToLeft" );
			this.directoryTreePanel.Size = ( Size )resources.GetObject( "directoryTreePanel.Size" );
			this.directoryTreePanel.TabIndex = ( int )resources.GetObject( "directoryTreePanel.TabIndex" );
			this.directoryTreePanel.Visible = ( bool )resources.GetObject( "directoryTreePanel.Visible" );
			this.directoryTreePanel.SelectedPathChanged += new EventHandler( this.directoryTreePanel_SelectedPathChanged );
			//
			// panel_directoryTree_options_splitter
			//
			this.panel_directoryTree_options_splitter.AccessibleDescription = resources.GetString( "panel_directoryTree_options_splitter.AccessibleDescription" );
			this.panel_directoryTree_options_splitter.AccessibleName = resources.GetString( "panel_directoryTree_options_splitter.AccessibleName" );
			this.panel_directoryTree_options_splitter.Anchor = ( AnchorStyles )resources.GetObject( "panel_directoryTree_options_splitter.Anchor" );
			this.panel_directoryTree_options_splitter.AutoScroll = ( bool )resources.GetObject( "panel_directoryTree_options_splitter.AutoScroll" );
			this.panel_directoryTree_options_splitter.AutoScrollMargin = ( Size )resources.GetObject( "panel_directoryTree_options_splitter.AutoScrollMargin" );
			this.panel_directoryTree_options_splitter.AutoScrollMinSize = ( Size )resources.GetObject( "panel_directoryTree_options_splitter.AutoScrollMinSize" );
			this.panel_directoryTree_options_splitter.BackgroundImage = ( Image )resources.GetObject( "panel_directoryTree_options_splitter.BackgroundImage" );
			this.panel_directoryTree_options_splitter.Controls.Add( this.panel_directoryTree_options_splitter_inner );
			this.panel_directoryTree_options_splitter.Dock = ( DockStyle )resources.GetObject( "panel_directoryTree_options_splitter.Dock" );
			this.panel_directoryTree_options_splitter.Enabled = ( bool )resources.GetObject( "panel_directoryTree_options_splitter.Enabled" );
			this.panel_directoryTree_options_splitter.Font = ( Font )resources.GetObject( "panel_directoryTree_options_splitter.Font" );
			this.panel_directoryTree_options_splitter.ImeMode = ( ImeMode )resources.GetObject( "panel_directoryTree_options_splitter.ImeMode" );
			this.panel_directoryTree_options_splitter.Location = ( Point )resources.GetObject( "panel_directoryTree_options_splitter.Location" );
			this.panel_directoryTree_options_splitter.Name = "panel_directoryTree_options_splitter";
			this.panel_directoryTree_options_splitter.RightToLeft = ( RightToLeft )resources.GetObject( "panel_directoryTree_options_splitter.RightToLeft" );
			this.panel_directoryTree_options_splitter.Size = ( Size )resources.GetObject( "panel_directoryTree_options_splitter.Size" );
			this.panel_directoryTree_options_splitter.TabIndex = ( int )resources.GetObject( "panel_directoryTree_options_splitter.TabIndex" );
			this.panel_directoryTree_options_splitter.Text = resources.GetString( "panel_directoryTree_options_splitter.Text" );
			this.panel_directoryTree_options_splitter.Visible = ( bool )resources.GetObject( "panel_directoryTree_options_splitter.Visible" );
			//
			// panel_directoryTree_options_splitter_inner
			//
			this.panel_directoryTree_options_splitter_inner.AccessibleDescription = resources.GetString( "panel_directoryTree_options_splitter_inner.AccessibleDescription" );
			this.panel_directoryTree_options_splitter_inner.AccessibleName = resources.GetString( "panel_directoryTree_options_splitter_inner.AccessibleName" );
			this.panel_directoryTree_options_splitter_inner.Anchor = ( AnchorStyles )resources.GetObject( "panel_directoryTree_options_splitter_inner.Anchor" );
			this.panel_directoryTree_options_splitter_inner.AutoScroll = ( bool )resources.GetObject( "panel_directoryTree_options_splitter_inner.AutoScroll" );
			this.panel_directoryTree_options_splitter_inner.AutoScrollMargin = ( Size )resources.GetObject( "panel_directoryTree_options_splitter_inner.AutoScrollMargin" );
			this.panel_directoryTree_options_splitter_inner.AutoScrollMinSize = ( Size )resources.GetObject( "panel_directoryTree_options_splitter_inner.AutoScrollMinSize" );
			this.panel_directoryTree_options_splitter_inner.BackgroundImage = ( Image )resources.GetObject( "panel_directoryTree_options_splitter_inner.BackgroundImage" );
			this.panel_directoryTree_options_splitter_inner.BorderStyle = BorderStyle.Fixed3D;
			this.panel_directoryTree_options_splitter_inner.Dock = ( DockStyle )resources.GetObject( "panel_directoryTree_options_splitter_inner.Dock" );
			this.panel_directoryTree_options_splitter_inner.Enabled = ( bool )resources.GetObject( "panel_directoryTree_options_splitter_inner.Enabled" );
			this.panel_directoryTree_options_splitter_inner.Font = ( Font )resources.GetObject( "panel_directoryTree_options_splitter_inner.Font" );
			this.panel_directoryTree_options_splitter_inner.ImeMode = ( ImeMode )resources.GetObject( "panel_directoryTree_options_splitter_inner.ImeMode" );
			this.panel_directoryTree_options_splitter_inner.Location = ( Point )resources.GetObject( "panel_directoryTree_options_splitter_inner.Location" );
			this.panel_directoryTree_options_splitter_inner.Name = "panel_directoryTree_options_splitter_inner";
			this.panel_directoryTree_options_splitter_inner.RightToLeft = ( RightToLeft )resources.GetObject( "panel_directoryTree_options_splitter_inner.RightToLeft" );
			this.panel_directoryTree_options_splitter_inner.Size = ( Size )resources.GetObject( "panel_directoryTree_options_splitter_inner.Size" );
			this.panel_directoryTree_options_splitter_inner.TabIndex = ( int )resources.GetObject( "panel_directoryTree_options_splitter_inner.TabIndex" );
			this.panel_directoryTree_options_splitter_inner.Text = resources.GetString( "panel_directoryTree_options_splitter_inner.Text" );
			this.panel_directoryTree_options_splitter_inner.Visible = ( bool )resources.GetObject( "panel_directoryTree_options_splitter_inner.Visible" );
			//
			// optionPanel
			//
			this.optionPanel.AccessibleDescription = resources.GetString( "optionPanel.AccessibleDescription" );
			this.optionPanel.AccessibleName = resources.GetString( "optionPanel.AccessibleName" );
			this.optionPanel.Anchor = ( AnchorStyles )resources.GetObject( "optionPanel.Anchor" );
			this.optionPanel.AutoBackup = false;
			this.optionPanel.AutoDetectEncoding = false;
			this.optionPanel.AutoScroll = ( bool )resources.GetObject( "optionPanel.AutoScroll" );
			this.optionPanel.AutoScrollMargin = ( Size )resources.GetObject( "optionPanel.AutoScrollMargin" );
			this.optionPanel.AutoScrollMinSize = ( Size )resources.GetObject( "optionPanel.AutoScrollMinSize" );
			this.optionPanel.BackgroundImage = ( Image )resources.GetObject( "optionPanel.BackgroundImage" );
			this.optionPanel.DefaultEncoding = ( Encoding )resources.GetObject( "optionPanel.DefaultEncoding" );
			this.optionPanel.Dock = ( DockStyle )resources.GetObject( "optionPanel.Dock" );
			this.optionPanel.Enabled = ( bool )resources.GetObject( "optionPanel.Enabled" );
			this.optionPanel.Font = ( Font )resources.GetObject( "optionPanel.Font" );
			this.optionPanel.GrepTarget = GrepTargets.Both;
			this.optionPanel.ImeMode = ( ImeMode )resources.GetObject( "optionPanel.ImeMode" );
			this.optionPanel.Location = ( Point )resources.GetObject( "optionPanel.Location" );
			this.optionPanel.Name = "optionPanel";
			this.optionPanel.NamedEncodingDetectors = new NamedRegex[ 0 ];
			this.optionPanel.Recursive = true;
			this.optionPanel.RightToLeft = ( RightToLeft )resources.GetObject( "optionPanel.RightToLeft" );
			this.optionPanel.Size = ( Size )resources.GetObject( "optionPanel.Size" );
			this.optionPanel.TabIndex = ( int )resources.GetObject( "optionPanel.TabIndex" );
			this.optionPanel.Visible = ( bool )resources.GetObject( "optionPanel.Visible" );
			//
			// splitter_left_right
			//
			this.splitter_left_right.AccessibleDescription = resources.GetString( "splitter_left_right.AccessibleDescription" );
			this.splitter_left_right.AccessibleName = resources.GetString( "splitter_left_right.AccessibleName" );
			this.splitter_left_right.Anchor = ( AnchorStyles )resources.GetObject( "splitter_left_right.Anchor" );
			this.splitter_left_right.BackColor = SystemColors.Control;
			this.splitter_left_right.BackgroundImage = ( Image )resources.GetObject( "splitter_left_right.BackgroundImage" );
			this.splitter_left_right.Dock = ( DockStyle )resources.GetObject( "splitter_left_right.Dock" );
			this.splitter_left_right.Enabled = ( bool )resources.GetObject( "splitter_left_right.Enabled" );
			this.splitter_left_right.Font = ( Font )resources.GetObject( "splitter_left_right.Font" );
			this.splitter_left_right.ImeMode = ( ImeMode )resources.GetObject( "splitter_left_right.ImeMode" );
			this.splitter_left_right.Location = ( Point )resources.GetObject( "splitter_left_right.Location" );
			this.splitter_left_right.MinExtra = ( int )resources.GetObject( "splitter_left_right.MinExtra" );
			this.splitter_left_right.MinSize = ( int )resources.GetObject( "splitter_left_right.MinSize" );
			this.splitter_left_right.Name = "splitter_left_right";
			this.splitter_left_right.RightToLeft = ( RightToLeft )resources.GetObject( "splitter_left_right.RightToLeft" );
			this.splitter_left_right.Size = ( Size )resources.GetObject( "splitter_left_right.Size" );
			this.splitter_left_right.TabIndex = ( int )resources.GetObject( "splitter_left_right.TabIndex" );
			this.splitter_left_right.TabStop = false;
			this.splitter_left_right.Visible = ( bool )resources.GetObject( "splitter_left_right.Visible" );
			//
			// panel_right
			//
			this.panel_right.AccessibleDescription = resources.GetString( "panel_right.AccessibleDescription" );
			this.panel_right.AccessibleName = resources.GetString( "panel_right.AccessibleName" );
			this.panel_right.Anchor = ( AnchorStyles )resources.GetObject( "panel_right.Anchor" );
			this.panel_right.AutoScroll = ( bool )resources.GetObject( "panel_right.AutoScroll" );
			this.panel_right.AutoScrollMargin = ( Size )resources.GetObject( "panel_right.AutoScrollMargin" );
			this.panel_right.AutoScrollMinSize = ( Size )resources.GetObject( "panel_right.AutoScrollMinSize" );
			this.panel_right.BackgroundImage = ( Image )resources.GetObject( "panel_right.BackgroundImage" );
			this.panel_right.BorderStyle = BorderStyle.Fixed3D;
			this.panel_right.Controls.Add( this.contextMenuHandler );
			this.panel_right.Controls.Add( this.grepResultListPanel );
			this.panel_right.Controls.Add( this.panel_settings_grepResult_splitter );
			this.panel_right.Controls.Add( this.settingPanel );
			this.panel_right.Dock = ( DockStyle )resources.GetObject( "panel_right.Dock" );
			this.panel_right.Enabled = ( bool )resources.GetObject( "panel_right.Enabled" );
			this.panel_right.Font = ( Font )resources.GetObject( "panel_right.Font" );
			this.panel_right.ImeMode = ( ImeMode )resources.GetObject( "panel_right.ImeMode" );
			this.panel_right.Location = ( Point )resources.GetObject( "panel_right.Location" );
			this.panel_right.Name = "panel_right";
			this.panel_right.RightToLeft = ( RightToLeft )resources.GetObject( "panel_right.RightToLeft" );
			this.panel_right.Size = ( Size )resources.GetObject( "panel_right.Size" );
			this.panel_right.TabIndex = ( int )resources.GetObject( "panel_right.TabIndex" );
			this.panel_right.Text = resources.GetString( "panel_right.Text" );
			this.panel_right.Visible = ( bool )resources.GetObject( "panel_right.Visible" );
			//
			// contextMenuHandler
			//
			this.contextMenuHandler.AccessibleDescription = resources.GetString( "contextMenuHandler.AccessibleDescription" );
			this.contextMenuHandler.AccessibleName = resources.GetString( "contextMenuHandler.AccessibleName" );
			this.contextMenuHandler.Anchor = ( AnchorStyles )resources.GetObject( "contextMenuHandler.Anchor" );
			this.contextMenuHandler.AutoScroll = ( bool )resources.GetObject( "contextMenuHandler.AutoScroll" );
			this.contextMenuHandler.AutoScrollMargin = ( Size )resources.GetObject( "contextMenuHandler.AutoScrollMargin" );
			this.contextMenuHandler.AutoScrollMinSize = ( Size )resources.GetObject( "contextMenuHandler.AutoScrollMinSize" );
			this.contextMenuHandler.BackgroundImage = ( Image )resources.GetObject( "contextMenuHandler.BackgroundImage" );
			this.contextMenuHandler.Dock = ( DockStyle )resources.GetObject( "contextMenuHandler.Dock" );
			this.contextMenuHandler.Enabled = ( bool )resources.GetObject( "contextMenuHandler.Enabled" );
			this.contextMenuHandler.Font = ( Font )resources.GetObject( "contextMenuHandler.Font" );
			this.contextMenuHandler.ImeMode = ( ImeMode )resources.GetObject( "contextMenuHandler.ImeMode" );
			this.contextMenuHandler.Location = ( Point )resources.GetObject( "contextMenuHandler.Location" );
			this.contextMenuHandler.Name = "contextMenuHandler";
			this.contextMenuHandler.RightToLeft = ( RightToLeft )resources.GetObject( "contextMenuHandler.RightToLeft" );
			this.contextMenuHandler.Size = ( Size )resources.GetObject( "contextMenuHandler.Size" );
			this.contextMenuHandler.TabIndex = ( int )resources.GetObject( "contextMenuHandler.TabIndex" );
			this.contextMenuHandler.TabStop = false;
			this.contextMenuHandler.Visible = ( bool )resources.GetObject( "contextMenuHandler.Visible" );
			//
			// grepResultListPanel
			//
			this.grepResultListPanel.AccessibleDescription = resources.GetString( "grepResultListPanel.AccessibleDescription" );
			this.grepResultListPanel.AccessibleName = resources.GetString( "grepResultListPanel.AccessibleName" );
			this.grepResultListPanel.Anchor = ( AnchorStyles )resources.GetObject( "grepResultListPanel.Anchor" );
			this.grepResultListPanel.AutoScroll = ( bool )resources.GetObject( "grepResultListPanel.AutoScroll" );
			this.grepResultListPanel.AutoScrollMargin = ( Size )resources.GetObject( "grepResultListPanel.AutoScrollMargin" );
			this.grepResultListPanel.AutoScrollMinSize = ( Size )resources.GetObject( "grepResultListPanel.AutoScrollMinSize" );
			this.grepResultListPanel.BackgroundImage = ( Image )resources.GetObject( "grepResultListPanel.BackgroundImage" );
			this.grepResultListPanel.Dock = ( DockStyle )resources.GetObject( "grepResultListPanel.Dock" );
			this.grepResultListPanel.Enabled = ( bool )resources.GetObject( "grepResultListPanel.Enabled" );
			this.grepResultListPanel.Font = ( Font )resources.GetObject( "grepResultListPanel.Font" );
			this.grepResultListPanel.ImeMode = ( ImeMode )resources.GetObject( "grepResultListPanel.ImeMode" );
			this.grepResultListPanel.Location = ( Point )resources.GetObject( "grepResultListPanel.Location" );
			this.grepResultListPanel.Name = "grepResultListPanel";
			this.grepResultListPanel.RightToLeft = ( RightToLeft )resources.GetObject( "grepResultListPanel.RightToLeft" );
			this.grepResultListPanel.Size = ( Size )resources.GetObject( "grepResultListPanel.Size" );
			this.grepResultListPanel.TabIndex = ( int )resources.GetObject( "grepResultListPanel.TabIndex" );
			this.grepResultListPanel.Visible = ( bool )resources.GetObject( "grepResultListPanel.Visible" );
			//
			// panel_settings_grepResult_splitter
			//
			this.panel_settings_grepResult_splitter.AccessibleDescription = resources.GetString( "panel_settings_grepResult_splitter.AccessibleDescription" );
			this.panel_settings_grepResult_splitter.AccessibleName = resources.GetString( "panel_settings_grepResult_splitter.AccessibleName" );
			this.panel_settings_grepResult_splitter.Anchor = ( AnchorStyles )resources.GetObject( "panel_settings_grepResult_splitter.Anchor" );
			this.panel_settings_grepResult_splitter.AutoScroll = ( bool )resources.GetObject( "panel_settings_grepResult_splitter.AutoScroll" );
			this.panel_settings_grepResult_splitter.AutoScrollMargin = ( Size )resources.GetObject( "panel_settings_grepResult_splitter.AutoScrollMargin" );
			this.panel_settings_grepResult_splitter.AutoScrollMinSize = ( Size )resources.GetObject( "panel_settings_grepResult_splitter.AutoScrollMinSize" );
			this.panel_settings_grepResult_splitter.BackgroundImage = ( Image )resources.GetObject( "panel_settings_grepResult_splitter.BackgroundImage" );
			this.panel_settings_grepResult_splitter.Controls.Add( this.panel_settings_grepResult_splitter_inner );
			this.panel_settings_grepResult_splitter.Dock = ( DockStyle )resources.GetObject( "panel_settings_grepResult_splitter.Dock" );
			this.panel_settings_grepResult_splitter.Enabled = ( bool )resources.GetObject( "panel_settings_grepResult_splitter.Enabled" );
			this.panel_settings_grepResult_splitter.Font = ( Font )resources.GetObject( "panel_settings_grepResult_splitter.Font" );
			this.panel_settings_grepResult_splitter.ImeMode = ( ImeMode )resources.GetObject( "panel_settings_grepResult_splitter.ImeMode" );
			this.panel_settings_grepResult_splitter.Location = ( Point )resources.GetObject( "panel_settings_grepResult_splitter.Location" );
			this.panel_settings_grepResult_splitter.Name = "panel_settings_grepResult_splitter";
			this.panel_settings_grepResult_splitter.RightToLeft = ( RightToLeft )resources.GetObject( "panel_settings_grepResult_splitter.RightToLeft" );
			this.panel_settings_grepResult_splitter.Size = ( Size )resources.GetObject( "panel_settings_grepResult_splitter.Size" );
			this.panel_settings_grepResult_splitter.TabIndex = ( int )resources.GetObject( "panel_settings_grepResult_splitter.TabIndex" );
			this.panel_settings_grepResult_splitter.Text = resources.GetString( "panel_settings_grepResult_splitter.Text" );
			this.panel_settings_grepResult_splitter.Visible = ( bool )resources.GetObject( "panel_settings_grepResult_splitter.Visible" );
			//
			// panel_settings_grepResult_splitter_inner
			//
			this.panel_settings_grepResult_splitter_inner.AccessibleDescription = resources.GetString( "panel_settings_grepResult_splitter_inner.AccessibleDescription" );
			this.panel_settings_grepResult_splitter_inner.AccessibleName = resources.GetString( "panel_settings_grepResult_splitter_inner.AccessibleName" );
			this.panel_settings_grepResult_splitter_inner.Anchor = ( AnchorStyles )resources.GetObject( "panel_settings_grepResult_splitter_inner.Anchor" );
			this.panel_settings_grepResult_splitter_inner.AutoScroll = ( bool )resources.GetObject( "panel_settings_grepResult_splitter_inner.AutoScroll" );
			this.panel_settings_grepResult_splitter_inner.AutoScrollMargin = ( Size )resources.GetObject( "panel_settings_grepResult_splitter_inner.AutoScrollMargin" );
			this.panel_settings_grepResult_splitter_inner.AutoScrollMinSize = ( Size )resources.GetObject( "panel_settings_grepResult_splitter_inner.AutoScrollMinSize" );
			this.panel_settings_grepResult_splitter_inner.BackgroundImage = ( Image )resources.GetObject( "panel_settings_grepResult_splitter_inner.BackgroundImage" );
			this.panel_settings_grepResult_splitter_inner.BorderStyle = BorderStyle.Fixed3D;
			this.panel_settings_grepResult_splitter_inner.Dock = ( DockStyle )resources.GetObject( "panel_settings_grepResult_splitter_inner.Dock" );
			this.panel_settings_grepResult_splitter_inner.Enabled = ( bool )resources.GetObject( "panel_settings_grepResult_splitter_inner.Enabled" );
			this.panel_settings_grepResult_splitter_inner.Font = ( Font )resources.GetObject( "panel_settings_grepResult_splitter_inner.Font" );
			this.panel_settings_grepResult_splitter_inner.ImeMode = ( ImeMode )resources.GetObject( "panel_settings_grepResult_splitter_inner.ImeMode" );
			this.panel_settings_grepResult_splitter_inner.Location = ( Point )resources.GetObject( "panel_settings_grepResult_splitter_inner.Location" );
			this.panel_settings_grepResult_splitter_inner.Name = "panel_settings_grepResult_splitter_inner";
			this.panel_settings_grepResult_splitter_inner.RightToLeft = ( RightToLeft )resources.GetObject( "panel_settings_grepResult_splitter_inner.RightToLeft" );
			this.panel_settings_grepResult_splitter_inner.Size = ( Size )resources.GetObject( "panel_settings_grepResult_splitter_inner.Size" );
			this.panel_settings_grepResult_splitter_inner.TabIndex = ( int )resources.GetObject( "panel_settings_grepResult_splitter_inner.TabIndex" );
			this.panel_settings_grepResult_splitter_inner.Text = resources.GetString( "panel_settings_grepResult_splitter_inner.Text" );
			this.panel_settings_grepResult_splitter_inner.Visible = ( bool )resources.GetObject( "panel_settings_grepResult_splitter_inner.Visible" );
			//
			// settingPanel
			//
			this.settingPanel.AccessibleDescription = resources.GetString( "settingPanel.AccessibleDescription" );
			this.settingPanel.AccessibleName = resources.GetString( "settingPanel.AccessibleName" );
			this.settingPanel.Anchor = ( AnchorStyles )resources.GetObject( "settingPanel.Anchor" );
			this.settingPanel.AutoScroll = ( bool )resources.GetObject( "settingPanel.AutoScroll" );
			this.settingPanel.AutoScrollMargin = ( Size )resources.GetObject( "settingPanel.AutoScrollMargin" );
			this.settingPanel.AutoScrollMinSize = ( Size )resources.GetObject( "settingPanel.AutoScrollMinSize" );
			this.settingPanel.BackgroundImage = ( Image )resources.GetObject( "settingPanel.BackgroundImage" );
			this.settingPanel.Dock = ( DockStyle )resources.GetObject( "settingPanel.Dock" );
			this.settingPanel.Enabled = ( bool )resources.GetObject( "settingPanel.Enabled" );
			this.settingPanel.FilePatterns = "*.*";
			this.settingPanel.FilePatternsHistory = new string[ 0 ];
			this.settingPanel.Font = ( Font )resources.GetObject( "settingPanel.Font" );
			this.settingPanel.GrepText = "";
			this.settingPanel.GrepTextHistory = new string[ 0 ];
			this.settingPanel.GrepTextLineCount = 3;
			this.settingPanel.ImeMode = ( ImeMode )resources.GetObject( "settingPanel.ImeMode" );
			this.settingPanel.Location = ( Point )resources.GetObject( "settingPanel.Location" );
			this.settingPanel.Name = "settingPanel";
			this.settingPanel.Options = this.optionPanel;
			this.settingPanel.ReplaceText = "";
			this.settingPanel.ReplaceTextHistory = new string[ 0 ];
			this.settingPanel.ReplaceTextLineCount = 3;
			this.settingPanel.RightToLeft = ( RightToLeft )resources.GetObject( "settingPanel.RightToLeft" );
			this.settingPanel.RootDirectory = "D:\\";
			this.settingPanel.RootDirectoryHistory = new string[ 0 ];
			this.settingPanel.Size = ( Size )resources.GetObject( "settingPanel.Size" );
			this.settingPanel.TabIndex = ( int )resources.GetObject( "settingPanel.TabIndex" );
			this.settingPanel.Visible = ( bool )resources.GetObject( "settingPanel.Visible" );
			this.settingPanel.BeginReplace += new EventHandler( this.settingPanel_BeginReplace );
			this.settingPanel.ReplaceTextChanged += new EventHandler( this.settingPanel_ReplaceTextChanged );
			this.settingPanel.BeginGrep += new EventHandler( this.settingPanel_BeginGrep );
			//
			// timer_updateUI
			//
			this.timer_updateUI.AutoReset = false;
			this.timer_updateUI.Enabled = true;
			this.timer_updateUI.Interval = 1000;
			this.timer_updateUI.SynchronizingObject = this;
			this.timer_updateUI.Elapsed += new System.Timers.ElapsedEventHandler( this.timer_updateUI_Elapsed );
			//
			// GreplaceMainForm
			//
			this.AccessibleDescription = resources.GetString( "$this.AccessibleDescription" );
			this.AccessibleName = resources.GetString( "$this.AccessibleName" );
			this.AutoScaleBaseSize = ( Size )resources.GetObject( "$this.AutoScaleBaseSize" );
			this.AutoScroll = ( bool )resources.GetObject( "$this.AutoScroll" );
			this.AutoScrollMargin = ( Size )resources.GetObject( "$this.AutoScrollMargin" );
			this.AutoScrollMinSize = ( Size )resources.GetObject( "$this.AutoScrollMinSize" );
			this.BackColor = Color.White;
			this.BackgroundImage = ( Image )resources.GetObject( "$this.BackgroundImage" );
			this.ClientSize = ( Size )resources.GetObject( "$this.ClientSize" );
			this.Controls.Add( this.panel_right );
			this.Controls.Add( this.splitter_left_right );
			this.Controls.Add( this.panel_left );
			this.Controls.Add( this.statusBar );
			this.Enabled = ( bool )resources.GetObject( "$this.Enabled" );
			this.Font = ( Font )resources.GetObject( "$this.Font" );
			this.ForeColor = Color.Black;
			this.Icon = ( Icon )resources.GetObject( "$this.Icon" );
			this.ImeMode = ( ImeMode )resources.GetObject( "$this.ImeMode" );
			this.Location = ( Point )resources.GetObject( "$this.Location" );
			this.MaximumSize = ( Size )resources.GetObject( "$this.MaximumSize" );
			this.Menu = this.mainMenu;
			this.MinimumSize = ( Size )resources.GetObject( "$this.MinimumSize" );
			this.Name = "GreplaceMainForm";
			this.RightToLeft = ( RightToLeft )resources.GetObject( "$this.RightToLeft" );
			this.StartPosition = ( FormStartPosition )resources.GetObject( "$this.StartPosition" );
			this.Text = resources.GetString( "$this.Text" );
			this.Resize += new EventHandler( this.GreplaceMainForm_Resize );
			this.Move += new EventHandler( this.GreplaceMainForm_Move );
			this.panel_left.ResumeLayout( false );
			this.panel_directoryTree_options_splitter.ResumeLayout( false );
			this.panel_right.ResumeLayout( false );
			this.panel_settings_grepResult_splitter.ResumeLayout( false );
			this.timer_updateUI.EndInit();
			this.ResumeLayout( false );
		}

		/// <summary>
		/// Disposes the components container when one exists, then lets the base form dispose its
		/// controls.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && ( this.components != null ) )
				this.components.Dispose();

			base.Dispose( disposing );
		}

		[ Browsable( false ) ]
		public MainFormPanels.OptionPanel Options
		{
			get { return this.optionPanel; }
		}

		[ Browsable( false ) ]
		public MainFormPanels.SettingPanel Settings
		{
			get { return this.settingPanel; }
		}

		/// <summary>
		/// Returns the inner tree view, not its panel; GrepResultList likewise returns the list
		/// view inside its panel.
		/// </summary>
		[ Browsable( false ) ]
		public DirectoryTreeView DirectoryTree
		{
			get { return this.directoryTreePanel.TreeView; }
		}

		[ Browsable( false ) ]
		public GrepResultListView GrepResultList
		{
			get { return this.grepResultListPanel.ListView; }
		}

		[ Browsable( false ) ]
		public ContextMenuHandler ContextMenuHandler
		{
			get { return this.contextMenuHandler; }
		}

		[ Browsable( false ) ]
		public ProgressDialogs.ProgressDialog ProgressDialog
		{
			get { return this.progressDialog; }
		}

		protected override void OnLoad( EventArgs e )
		{
			try
			{
				// An empty RootDirectory leaves the tree's current selection unchanged.
				if( Application.GrepSettings.RootDirectory != String.Empty )
					this.DirectoryTree.SelectedPath = Application.GrepSettings.RootDirectory;
			}
			catch
			{
				//	SelectedPath とアプリに保持している設定は整合性が取れているので、
				//	通常は発生しない。
				;
			}

			// The option panel fills its encoding list, and selects the system's, only once its
			// handle exists, after the constructor has set the saved encoding.
			this.Options.DefaultEncoding = Encoding.GetEncoding( Application.GrepSettings.DefaultEncoding );

			// base.OnLoad runs last, so Load handlers see the restored selection and encoding.
			base.OnLoad( e );
		}

		protected override void OnClosed( EventArgs e )
		{
			// The configuration is written back on close and not in design mode, matching the read
			// in the constructor.
			if( !this.DesignMode )
				this.SerializeConfigData();

			base.OnClosed( e );
		}

		/// <summary>
		/// Copies ConfigData into the panels, window and menus, then applies
		/// Application.GrepSettings through FormFromSettings. The line counts are set on the panel
		/// before the menu loops, which read them back from Settings.
		/// </summary>
		void DeserializeConfigData()
		{
			ConfigData config = Application.Configuration;

			this.Settings.RootDirectoryHistory = config.RootDirectoryHistory;
			this.Settings.FilePatternsHistory = config.FilePatternsHistory;
			this.Settings.GrepTextHistory = config.GrepTextHistory;
			this.Settings.ReplaceTextHistory = config.ReplaceTextHistory;

			// The configuration stores presets and encoding detectors as arrays. This code turns
			// them into NamedRegex objects, and SerializeConfigData turns them back with ToArray.
			this.Settings.RegexReferrer.GrepTextPreset = NamedRegex.FromArray( config.GrepTextPreset );
			this.Settings.RegexReferrer.ReplaceTextPreset = NamedRegex.FromArray( config.ReplaceTextPreset );
			this.Options.NamedEncodingDetectors = NamedRegex.FromArray( config.EncodingDetectors );

			// An empty rectangle means no bounds were saved, so the default start position is
			// kept.
			if( config.WindowBounds != Rectangle.Empty )
			{
				// Without a Manual start position, the form would replace the restored Bounds with
				// its default placement when shown.
				this.StartPosition = FormStartPosition.Manual;
				this.Bounds = config.WindowBounds;
			}

			// WindowState is applied after Bounds, so a window saved as maximized still has normal
			// bounds to return to.
			this.WindowState = config.WindowState;

			this.Settings.GrepTextLineCount = config.GrepTextLineCount;
			this.Settings.ReplaceTextLineCount = config.ReplaceTextLineCount;

			this.GrepResultList.ShowBehindText = config.ShowBehindText;
			this.GrepResultList.ShowAheadText = config.ShowAheadText;

			// Only Japanese maps to the second culture item; any other language checks English.
			int cultureIndex = Thread.CurrentThread.CurrentCulture.TwoLetterISOLanguageName == "ja" ? 1 : 0;

			for( int index = 0 ; index < this.mainMenu_culture.MenuItems.Count ; ++index )
				this.mainMenu_culture.MenuItems[index].Checked = ( index == cultureIndex );

			// The menu items are 1-based line counts at 0-based indexes: a line count of 3 checks
			// index 2. A count outside 1 to 5 checks no item.
			for( int index = 0 ; index < this.mainMenu_view_grepSettings_grepTextLineCount.MenuItems.Count ; ++index )
				this.mainMenu_view_grepSettings_grepTextLineCount.MenuItems[index].Checked = ( index == this.Settings.GrepTextLineCount - 1 );

			for( int index = 0 ; index < this.mainMenu_view_grepSettings_replaceTextLineCount.MenuItems.Count ; ++index )
				this.mainMenu_view_grepSettings_replaceTextLineCount.MenuItems[index].Checked = ( index == this.Settings.ReplaceTextLineCount - 1 );

			this.mainMenu_view_resultList_showBehindText.Checked = this.GrepResultList.ShowBehindText;
			this.mainMenu_view_resultList_showAheadText.Checked = this.GrepResultList.ShowAheadText;

			this.FormFromSettings();
		}

		/// <summary>
		/// Mirrors DeserializeConfigData. It also stores the option values and, as the Last*
		/// entries, the current search fields, read straight from the panels rather than from
		/// GrepSettings.
		/// </summary>
		void SerializeConfigData()
		{
			ConfigData config = Application.Configuration;

			config.RootDirectoryHistory = this.Settings.RootDirectoryHistory;
			config.FilePatternsHistory = this.Settings.FilePatternsHistory;
			config.GrepTextHistory = this.Settings.GrepTextHistory;
			config.ReplaceTextHistory = this.Settings.ReplaceTextHistory;

			config.GrepTextPreset = NamedRegex.ToArray( this.Settings.RegexReferrer.GrepTextPreset );
			config.ReplaceTextPreset = NamedRegex.ToArray( this.Settings.RegexReferrer.ReplaceTextPreset );
			config.EncodingDetectors = NamedRegex.ToArray( this.Options.NamedEncodingDetectors );

			// RestoredBounds is saved instead of Bounds, so a window closed while maximized
			// reopens at its normal size.
			config.WindowBounds = this.RestoredBounds;
			config.WindowState = this.WindowState;

			config.UseRegex = this.Options.UseRegex;
			config.GrepTarget = this.Options.GrepTarget;

			// WebName throws when no default encoding is set, and the system default is then
			// stored.
			try{ config.DefaultEncoding = this.Options.DefaultEncoding.WebName; }
			catch{ config.DefaultEncoding = Encoding.Default.WebName; }

			config.Recursive = this.Options.Recursive;
			config.AutoBackup = this.Options.AutoBackup;
			config.AutoDetectEncoding = this.Options.AutoDetectEncoding;

			config.GrepTextLineCount = this.Settings.GrepTextLineCount;
			config.ReplaceTextLineCount = this.Settings.ReplaceTextLineCount;

			config.ShowBehindText = this.GrepResultList.ShowBehindText;
			config.ShowAheadText = this.GrepResultList.ShowAheadText;

			config.LastRootDirectory = this.Settings.RootDirectory;
			config.LastFilePatterns = this.Settings.FilePatterns;
			config.LastGrepText = this.Settings.GrepText;
			config.LastReplaceText = this.Settings.ReplaceText;
		}

		#region メインメニュー

		/// <summary>
		/// Setting GrepRoot to null makes BeginReplace and UpdateGrepResult return at once until
		/// the next grep. GC.Collect then runs when this form no longer references the old results.
		/// </summary>
		void mainMenu_file_newGrep_Click( object sender, EventArgs e )
		{
			// いま開いている grep 結果を捨てる。
			this.GrepResultList.Items.Clear();
			GreplaceOption.GrepRoot = null;
			GC.Collect();
		}

		void mainMenu_file_openBackupFolder_Click( object sender, EventArgs e )
		{
			// The path is wrapped in quotes so that a folder with spaces reaches xdg-open as one
			// argument.
			try
			{
				// Mono 6 no longer hands a folder or an address to the desktop's opener by
				// itself (shell execute fails), so the opener it used, xdg-open, is named.
				Process.Start( new ProcessStartInfo( "xdg-open", "\"" + BackupDirectory + "\"" ) );
			}
			catch( Exception ex )
			{
				//	ファイルがない場合など。
				MessageBox.Show( ex.Message );
			}
		}

		/// <summary>
		/// Any failure is swallowed without a message, unlike the open-folder item, which shows
		/// one.
		/// </summary>
		void mainMenu_file_clearBackupFiles_Click( object sender, EventArgs e )
		{
			try
			{
				System.IO.FileSystem.Delete( GreplaceMainForm.BackupDirectory );
			}
			catch( Exception )
			{
				//	フォルダが使用中で消せないなど。
				;
			}
		}

		void mainMenu_file_exit_Click( object sender, EventArgs e )
		{
			this.Close();
		}

		void mainMenu_help_topic_Click( object sender, EventArgs e )
		{
			try
			{
				// The help file path is built from StartupPath, so it does not depend on the
				// current directory.
				Help.ShowHelp( this, Path.Combine( System.Windows.Forms.Application.StartupPath, "Greplace.chm" ) );
			}
			catch( Exception ex )
			{
				//	ヘルプファイルがない場合。
				MessageBox.Show( ex.Message );
			}
		}

		void mainMenu_help_regexReference_Click( object sender, EventArgs e )
		{
			try
			{
				// The target comes from the text resources and is quoted in the same way as the
				// backup path.
				Process.Start( new ProcessStartInfo( "xdg-open", "\"" + TextResource.Load( "Regex_Reference" ) + "\"" ) );
			}
			catch( Exception ex )
			{
				MessageBox.Show( ex.Message );
			}
		}

		void mainMenu_help_about_Click( object sender, EventArgs e )
		{
			// The using block disposes the modal dialog after it closes.
			using( AboutDialog dlg = new AboutDialog() )
				dlg.ShowDialog( this );
		}

		#endregion

		void directoryTreePanel_SelectedPathChanged( object sender, EventArgs e )
		{
			// Keeps the settings panel's root directory in step with the tree, so FormToSettings
			// picks up the tree's choice.
			this.Settings.RootDirectory = this.DirectoryTree.SelectedPath;
		}

		/// <summary>
		/// Runs a search: validates input, loads form values into the settings and options, shows
		/// the grep dialog, then, if the result can be replaced, a second dialog that registers
		/// results in the list.
		/// </summary>
		void settingPanel_BeginGrep( object sender, EventArgs e )
		{
			//	オプションが正当かチェックする。
			if( !this.Options.ValidateDefaultEncoding() | !this.Settings.ValidateDirectory() | !this.Settings.ValidateFilePatterns() | !this.Settings.ValidateGrepText() )
				return;

			//	古い grep 結果を捨てる。
			this.GrepResultList.Items.Clear();

			//グループボックスの値を処理可能な状態にして、コントロールに格納されているデータを load する。
			FormToSettings();

			// Runs after the old list items have been cleared, when they are no longer referenced
			// from the list.
			GC.Collect();

			// The encoding detectors are copied to the configuration before SettingsToOption, so
			// the options built from it see the detectors as edited in the panel.
			Application.Configuration.EncodingDetectors = NamedRegex.ToArray( this.Options.NamedEncodingDetectors );
			Application.SettingsToOption( false );
			try
			{
				// The first call passes false and cannot fail on an empty string; the second
				// passes true and may throw when a text field is empty, so its failure is ignored
				// and the false pass still applies.
				Application.SettingsToOption( true );
			}
			catch
			{
				//	文字列が空っぽで引っかかることがある。
				;
			}

			//	grep を開始する。
			using( ProgressDialogs.GrepProgressDialog dlg = new ProgressDialogs.GrepProgressDialog() )
			{
				//	cancel ボタンが押されたらプロセスを中断して戻れる。
				this.progressDialog = dlg;
				// ShowDialog blocks this handler until the dialog closes, so progressDialog stays
				// set for the whole grep.
				dlg.ShowDialog( this );

				// Reads GrepRoot right after the dialog closes; this assumes the grep dialog
				// always leaves a GrepRoot set, even after a cancel.
				if( GreplaceOption.GrepRoot.CanReplace )
				{
					// progressDialog is switched to the second dialog, so previews stay blocked
					// while results are registered.
					using( ProgressDialogs.RegisterResultProgressDialog dlg2 = new ProgressDialogs.RegisterResultProgressDialog() )
					{
						this.progressDialog = dlg2;
						dlg2.ShowDialog( this );
					}
				}

				// Cleared inside the outer using block, so the field never points to a disposed
				// dialog after this handler returns.
				this.progressDialog = null;
			}

			// The list changed without raising SelectedIndexChanged, so the handler is called
			// directly to refresh the status bar counts.
			this.GrepResultList_SelectedIndexChanged( this.GrepResultList, EventArgs.Empty );
		}

		/// <summary>
		/// Replaces in the listed results. It does nothing when there is no grep result, nothing to
		/// replace or an empty list, because the dialog works on the current GrepRoot and list.
		/// </summary>
		void settingPanel_BeginReplace( object sender, EventArgs e )
		{
			// These three guards match the first three in UpdateGrepResult.
			if( GreplaceOption.GrepRoot == null )
				return;

			if( !GreplaceOption.GrepRoot.ShouldReplace )
				return;

			if( this.GrepResultList.Items.Count == 0 )
				return;

			//	オプションが正当かチェックする。
			if( !this.Settings.ValidateDirectory() | !this.Settings.ValidateReplaceText() )
				return;

			//グループボックスの値を処理可能な状態にして、コントロールに格納されているデータを load する。
			FormToSettings();

			// Only the true pass runs here. Unlike in BeginGrep, an exception from it is not
			// caught and ends the handler before any dialog opens.
			Application.SettingsToOption( true );

			// The backup folder is created before the dialog starts, so writing the first backup
			// does not fail on a missing folder.
			if( GreplaceOption.MakeBackup )
			{
				//	バックアップ先フォルダを確実に作っておく。
				Directory.CreateDirectory( GreplaceOption.BackupDirectory );
			}

			//	置換を開始する。
			using( ProgressDialogs.ReplaceProgressDialog dlg = new ProgressDialogs.ReplaceProgressDialog() )
			{
				//	cancel ボタンが押されたらプロセスを中断して戻れる。
				this.progressDialog = dlg;
				// Blocks until the replace finishes or is cancelled; meanwhile UpdateGrepResult
				// skips, because progressDialog is set.
				dlg.ShowDialog( this );

				this.progressDialog = null;
			}

			// GrepRoot is checked again because the replace dialog may clear it.
			if( GreplaceOption.GrepRoot != null )
			{
				//	チェックを外したり、置換失敗したアイテムは grep 結果リストから削除する。
				this.GrepResultList.BeginUpdate();

				// The items are copied into an array first because removing from Items while
				// enumerating it would invalidate the enumerator.
				ListViewItem[] items = new ListViewItem[ this.GrepResultList.Items.Count ];
				this.GrepResultList.Items.CopyTo( items, 0 );

				// Each row's Tag holds its GreppedData. Rows are removed through
				// GrepResultList.Remove with that data object, not through Items directly.
				foreach( ListViewItem item in items )
					if( !( ( ( Greplace.GreppedDatas.GreppedData )( item.Tag ) ).CanReplace ) )
						this.GrepResultList.Remove( ( Greplace.GreppedDatas.GreppedData )( item.Tag ) );

				this.GrepResultList.EndUpdate();
			}

			// Refreshes the counts after the removals, as the grep handler does.
			this.GrepResultList_SelectedIndexChanged( this.GrepResultList, EventArgs.Empty );
		}

		/// <summary>
		/// Refreshes the preview at most about once a second while typing: the first change updates
		/// at once, later ones only set a flag that the timer handles.
		/// </summary>
		void settingPanel_ReplaceTextChanged( object sender, EventArgs e )
		{
			//	入力している間は文が確定するたびに結果を更新する。
			if( !this.timer_updateUI.Enabled )
				this.UpdateGrepResult();
			else
				this.updateGrepResult = true;

			// Setting Enabled and Interval again restarts the one-second wait, so the pending
			// update runs a second after the last change.
			this.timer_updateUI.Enabled = true;
			this.timer_updateUI.Interval = 1000;
		}

		//	アイテムにチェックマークを付けたり外した時にステータスバーのテキストを更新する。
		//GrepResultList.ItemCheck イベントは Checked プロパティが変化する前に起こるので、
		//ハンドラの中でアイテム数を数えると直前のチェック数分が欠けてしまう。
		void GrepResultList_ItemCheck( object sender, ItemCheckEventArgs e )
		{
			//	チェックマークを頻繁がトグルする状況でステータスバーが点滅しっぱなしになるのを防ぐ。
			//	連続した変化の後で見栄えさえ間に合えば良い割り切りながらも、
			//	間に合わせようとは頑張ってみてギリギリを狙う感じで。

			this.updateStatusText = true;

			// Unlike selection changes, a check change never updates at once, because the count
			// read now would not yet include the item being toggled.
			this.timer_updateUI.Enabled = true;
			this.timer_updateUI.Interval = 1000;
		}

		//	選択アイテムが変わった時にステータスバーのテキストを更新する。
		void GrepResultList_SelectedIndexChanged( object sender, EventArgs e )
		{
			//	チェックマークの ItemCheck を捕まえた時と等しい間隔でステータスバーを更新する。

			if( !this.timer_updateUI.Enabled )
				this.UpdateStatusText();
			else
				this.updateStatusText = true;

			// Restarting the wait means a burst of selection changes updates the status bar once
			// at its start and once a second after its last change.
			this.timer_updateUI.Enabled = true;
			this.timer_updateUI.Interval = 1000;
		}

		//	最後の入力から少し時間が立ったのでリストア内容を更新する。
		void timer_updateUI_Elapsed( object sender, System.Timers.ElapsedEventArgs e)
		{
			// Runs on the form's thread through SynchronizingObject. Because the timer has now
			// stopped, the next change updates at once again.
			if( this.updateGrepResult )
			{
				this.UpdateGrepResult();
				this.updateGrepResult = false;
			}

			// Both pending updates are handled in one tick: the preview first, then the counts.
			if( this.updateStatusText )
			{
				this.UpdateStatusText();
				this.updateStatusText = false;
			}
		}

		//	リストア結果を更新する。
		void UpdateGrepResult()
		{
			//	GrepRoot が無い。
			if( GreplaceOption.GrepRoot == null )
				return;

			//	置換内容を持たない。
			if( !GreplaceOption.GrepRoot.ShouldReplace )
				return;

			//	リストア結果が空。
			if( this.GrepResultList.Items.Count == 0 )
				return;

			// While a progress dialog works on the tree, its thread owns it; the replace
			// dialog evaluates the results itself when it ends.
			if( this.progressDialog != null )
				return;

			//	オプションが不正。
			if( !this.Settings.ValidateDirectory() | !this.Settings.ValidateReplaceText() )
				return;

			// The panels are copied into GrepSettings and then into GreplaceOption, so
			// UpdateResult uses the replace text as it is now typed.
			FormToSettings();
			Application.SettingsToOption( true );

			//	リストア結果を更新する。
			GreplaceOption.GrepRoot.UpdateResult();
		}

		//	ステータスバーのテキストを更新する。
		void UpdateStatusText()
		{
			// Counts every row in one pass. A row whose data is neither GreppedFile nor
			// GreppedText counts only toward the total and its selected or checked state.
			int items = 0;
			int selectedItems = 0;
			int checkedItems = 0;
			int filesItems = 0;
			int textItems = 0;

			foreach( ListViewItem item in this.GrepResultList.Items )
			{
				Greplace.GreppedDatas.GreppedData data = ( Greplace.GreppedDatas.GreppedData )item.Tag;

				++items;

				if( item.Selected )
					++selectedItems;

				if( item.Checked )
					++checkedItems;

				if( data is Greplace.GreppedDatas.GreppedFile )
					++filesItems;

				if( data is Greplace.GreppedDatas.GreppedText )
					++textItems;
			}

			// The five counts fill placeholders 0 to 4 of the resource format in this order. For
			// 10 rows, 3 files and 7 text matches, {0} is 10, {3} is 3 and {4} is 7.
			this.statusBar.Text = String.Format( TextResource.Load( "StatusBar_Format" ), new object[]{
				items, selectedItems, checkedItems, filesItems, textItems } );
		}

		//	通常サイズ(最大化でも最小化でもない状態)のときの位置とサイズ。
		Rectangle restoredBounds;

		/// <summary>
		/// Gives the bounds to save on close. While the form is maximized or minimized, Bounds is
		/// not its normal size, so the last normal bounds recorded by Move and Resize are returned.
		/// </summary>
		public Rectangle RestoredBounds
		{
			get
			{
				// Reading the property also refreshes the cached value while the form is normal,
				// so the saved bounds are current even without a recent Move or Resize.
				if( this.WindowState == FormWindowState.Normal )
					this.restoredBounds = this.Bounds;

				return this.restoredBounds;
			}
		}

		/// <summary>
		/// Move and Resize both record bounds only in the normal state, so maximizing or minimizing
		/// keeps the last normal bounds.
		/// </summary>
		void GreplaceMainForm_Move( object sender, EventArgs e )
		{
			//	通常サイズのときにアプリケーションウィンドウが移動した。
			if( this.WindowState == FormWindowState.Normal )
				this.restoredBounds = this.Bounds;
		}

		void GreplaceMainForm_Resize( object sender, EventArgs e )
		{
			//	通常サイズのときにアプリケーションウィンドウがリサイズされた。
			if( this.WindowState == FormWindowState.Normal )
				this.restoredBounds = this.Bounds;
		}

		void mainMenu_file_openSettings_Click( object sender, EventArgs e )
		{
			using( OpenFileDialog dlg = new OpenFileDialog() )
			{
				dlg.DefaultExt = "grs";
				dlg.Filter = TextResource.Load( "SettingFileFilter" );

				if( dlg.ShowDialog( this ) == DialogResult.OK )
				{
					try
					{
						// If FormFromSettings throws after the load, GrepSettings already holds
						// the file's values while the form shows only some of them.
						Application.LoadGrepSettings( dlg.FileName );
						this.FormFromSettings();
					}
					catch( Exception ex )
					{
						MessageBox.Show( ex.Message );
					}
				}
			}
		}

		void mainMenu_file_saveSettings_Click( object sender, EventArgs e )
		{
			using( SaveFileDialog dlg = new SaveFileDialog() )
			{
				dlg.DefaultExt = "grs";
				dlg.Filter = TextResource.Load( "SettingFileFilter" );

				if( dlg.ShowDialog( this ) == DialogResult.OK )
				{
					try
					{
						// The panels are copied into GrepSettings first, so the file holds what
						// the form shows, not what the last grep used.
						this.FormToSettings();
						Application.SaveGrepSettings( dlg.FileName );
					}
					catch( Exception ex )
					{
						MessageBox.Show( ex.Message );
					}
				}
			}
		}

		/// <summary>
		/// Copies panel values into the shared GrepSettings. Callers then either save it to a file
		/// or turn it into GreplaceOption through SettingsToOption.
		/// </summary>
		void FormToSettings()
		{
			GrepSettings settings = Application.GrepSettings;

			settings.RootDirectory = this.Settings.RootDirectory;
			settings.FilePatterns = this.Settings.FilePatterns;
			settings.GrepText = this.Settings.GrepText;
			settings.ReplaceText = this.Settings.ReplaceText;

			settings.UseRegex = this.Options.UseRegex;
			settings.GrepTarget = this.Options.GrepTarget;
			// WebName is read here without the fallback that SerializeConfigData uses.
			settings.DefaultEncoding = this.Options.DefaultEncoding.WebName;
			settings.Recursive = this.Options.Recursive;
			settings.AutoBackup = this.Options.AutoBackup;
			settings.AutoDetectEncoding = this.Options.AutoDetectEncoding;
		}

		void FormFromSettings()
		{
			GrepSettings settings = Application.GrepSettings;

			try
			{
				// Settings.RootDirectory is not assigned in this method; it follows the tree
				// through directoryTreePanel_SelectedPathChanged when the new selection raises
				// that event.
				if( settings.RootDirectory != String.Empty )
					this.DirectoryTree.SelectedPath = settings.RootDirectory;
			}
			catch
			{
				//	SelectedPath とアプリに保持している設定は整合性が取れているので、
				//	通常は発生しない。
				;
			}

			this.Settings.FilePatterns = settings.FilePatterns;
			this.Settings.GrepText = settings.GrepText;
			this.Settings.ReplaceText = settings.ReplaceText;

			this.Options.UseRegex = settings.UseRegex;
			this.Options.GrepTarget = settings.GrepTarget;
			// GetEncoding throws for an unknown name; when the settings come from a file, the
			// open-settings handler catches it and shows the message.
			this.Options.DefaultEncoding = Encoding.GetEncoding( settings.DefaultEncoding );
			this.Options.Recursive = settings.Recursive;
			this.Options.AutoBackup = settings.AutoBackup;
			this.Options.AutoDetectEncoding = settings.AutoDetectEncoding;
		}

		/// <summary>
		/// The save-result submenu is filled on the first popup only, so a formatter added later is
		/// not listed until restart.
		/// </summary>
		void mainMenu_file_Popup( object sender, EventArgs e )
		{
			//	保存メニューが一つもない状態の時は生成する。
			if( this.mainMenu_file_saveResult.MenuItems.Count == 0 )
				foreach( GrepResultFormatter formatter in Application.ResultFormatters )
					this.mainMenu_file_saveResult.MenuItems.Add( formatter.Name + "...", new EventHandler( this.mainMenu_file_saveResult_Click ) );
		}

		void mainMenu_file_saveResult_Click( object sender, EventArgs e )
		{
			// Nothing is saved, and no message is shown, when the list is empty.
			if( GrepResultList.Items.Count == 0 )
				return;

			// sender is one of the items that mainMenu_file_Popup added.
			MenuItem menuItem = sender as MenuItem;

			try
			{
				// The menu index equals the formatter index, because the items were added in the
				// order of ResultFormatters.
				GrepResultFormatter formatter = Application.ResultFormatters[ menuItem.Index ];
				// The formatter is rebuilt from its path each time, so edits to the formatter file
				// take effect without a restart.
				formatter = new GrepResultFormatter( formatter.Path );		//	毎回 Load しなおし

				if( formatter == null )
					return;

				using( SaveFileDialog dlg = new SaveFileDialog() )
				{
					dlg.DefaultExt = formatter.Extension;
					dlg.Filter = formatter.Filter;

					// FileMode.Create overwrites an existing file of the chosen name. The using
					// block closes the stream after formatter.FormatTo writes to it.
					if( dlg.ShowDialog() == DialogResult.OK )
						using( Stream stream = new FileStream( dlg.FileName, FileMode.Create, FileAccess.Write ) )
							formatter.FormatTo( stream );
				}
			}
			catch( Exception ex )
			{
				// Errors from reloading the formatter, showing the dialog or writing the file all
				// end here as a message.
				MessageBox.Show( ex.Message );
			}
		}

		void mainMenu_file_clearHistory_Click( object sender, EventArgs e )
		{
			// Resets the four search fields and empties their histories: the root becomes the
			// Documents folder and the pattern becomes "*". The change reaches the configuration
			// only when SerializeConfigData runs on close.
			Settings.RootDirectory = Environment.GetFolderPath( Environment.SpecialFolder.MyDocuments );
			Settings.RootDirectoryHistory = new string[]{ };

			Settings.FilePatterns = "*";
			Settings.FilePatternsHistory = new string[]{ };

			Settings.GrepText = "";
			Settings.GrepTextHistory = new string[] { };

			Settings.ReplaceText = "";
			Settings.ReplaceTextHistory = new string[]{ };
		}

		void mainMenu_culture_english_Click( object sender, EventArgs e )
		{
			// The choice is stored before the question, so answering No still applies it at the
			// next start, once the configuration is saved on close.
			Application.Configuration.Culture = "en";
			if( MessageBox.Show( "New language setting will be effective after restart Greplace." + Environment.NewLine +
				"Do you want to restart Greplace now?", "Greplace", MessageBoxButtons.YesNo ) == DialogResult.Yes )
			{
				// The flag is set before Close so that the application, after the form closes and
				// the configuration is saved, starts a new instance in the chosen language.
				GreplaceApplication.Restart = true;
				this.Close();
			}
		}

		void mainMenu_culture_japanese_Click( object sender, EventArgs e )
		{
			// Same flow as the English item, with the prompt in Japanese.
			Application.Configuration.Culture = "ja";
			if( MessageBox.Show( "新しい言語設定は Greplace の再起動後に有効になります。" + Environment.NewLine +
				"今すぐ再起動しますか？", "Greplace", MessageBoxButtons.YesNo ) == DialogResult.Yes )
			{
				GreplaceApplication.Restart = true;
				this.Close();
			}
		}

		//	検索文字列の行数
		void mainMenu_view_grepSettings_grepTextLineCount_Click( object sender, EventArgs e )
		{
			// The clicked item's 0-based index gives the line count: index 0 sets 1 line and index
			// 4 sets 5.
			this.Settings.GrepTextLineCount = ( sender as MenuItem ).Index + 1;

			// The checks are reset from the stored count rather than from the sender, so the menu
			// matches the value the panel holds.
			for( int i = 0 ; i < this.mainMenu_view_grepSettings_grepTextLineCount.MenuItems.Count ; ++i )
				this.mainMenu_view_grepSettings_grepTextLineCount.MenuItems[ i ].Checked = ( i == this.Settings.GrepTextLineCount - 1 );
			
		}

		//	置換文字列の行数
		void mainMenu_view_grepSettings_replaceTextLineCount_Click( object sender, EventArgs e )
		{
			// Same mapping as the grep text count: the item index plus one.
			this.Settings.ReplaceTextLineCount = ( sender as MenuItem ).Index + 1;

			for( int i = 0 ; i < this.mainMenu_view_grepSettings_replaceTextLineCount.MenuItems.Count ; ++i )
				this.mainMenu_view_grepSettings_replaceTextLineCount.MenuItems[ i ].Checked = ( i == this.Settings.ReplaceTextLineCount - 1 );

		}

		void mainMenu_view_resultList_showBehindText_Click( object sender, EventArgs e )
		{
			// Flips the list's flag, then copies it back to the check mark, so the menu shows the
			// list's actual value.
			this.GrepResultList.ShowBehindText = !this.GrepResultList.ShowBehindText;
			this.mainMenu_view_resultList_showBehindText.Checked = this.GrepResultList.ShowBehindText;
		}

		void mainMenu_view_resultList_showAheadText_Click( object sender, EventArgs e )
		{
			this.GrepResultList.ShowAheadText = !this.GrepResultList.ShowAheadText;
			this.mainMenu_view_resultList_showAheadText.Checked = this.GrepResultList.ShowAheadText;
		}
	}
}
