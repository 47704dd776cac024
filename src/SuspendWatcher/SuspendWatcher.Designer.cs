namespace SuspendWatcher {
  partial class SuspendWatcher {
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent() {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SuspendWatcher));
      this.notifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
      this.notifyIcon_Menu = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.notifyIcon_Menu_FormRestore = new System.Windows.Forms.ToolStripMenuItem();
      this.notifyIcon_Menu_Separator1 = new System.Windows.Forms.ToolStripSeparator();
      this.notifyIcon_Menu_Exit = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripContainer1 = new System.Windows.Forms.ToolStripContainer();
      this.groupBox3 = new System.Windows.Forms.GroupBox();
      this.DoShutdown_CommandArgs_TextBox = new System.Windows.Forms.TextBox();
      this.DoLogoff_CommandArgs_TextBox = new System.Windows.Forms.TextBox();
      this.DoShutdown_CheckBox = new System.Windows.Forms.CheckBox();
      this.DoLogoff_CheckBox = new System.Windows.Forms.CheckBox();
      this.groupBox2 = new System.Windows.Forms.GroupBox();
      this.Panel_WayOfDetect = new System.Windows.Forms.Panel();
      this.FileContentsCheck_RadioButton = new System.Windows.Forms.RadioButton();
      this.FileSystemCheck_RadioButton = new System.Windows.Forms.RadioButton();
      this.TargetDrives_ComboBox = new System.Windows.Forms.ComboBox();
      this.TargetDrives_Label = new System.Windows.Forms.Label();
      this.groupBox1 = new System.Windows.Forms.GroupBox();
      this.CommandType_ComboBox = new System.Windows.Forms.ComboBox();
      this.Cmd_Suspend_ExecDelayTime_Label = new System.Windows.Forms.Label();
      this.DelayTime_NumericUpDown = new System.Windows.Forms.NumericUpDown();
      this.IsMinimized_CheckBox = new System.Windows.Forms.CheckBox();
      this.CommandLine_Clear_Button = new System.Windows.Forms.Button();
      this.CommandLine_TextBox = new System.Windows.Forms.TextBox();
      this.CommandLine_Button = new System.Windows.Forms.Button();
      this.MainMenu = new System.Windows.Forms.MenuStrip();
      this.MainMenu_File = new System.Windows.Forms.ToolStripMenuItem();
      this.MainMenu_File_CloseForm = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
      this.MainMenu_File_Exit = new System.Windows.Forms.ToolStripMenuItem();
      this.MainMenu_Debug = new System.Windows.Forms.ToolStripMenuItem();
      this.MainMenu_Debug_GoSuspend = new System.Windows.Forms.ToolStripMenuItem();
      this.MainMenu_Debug_FromResume = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
      this.MainMenu_Debug_FromLogoff = new System.Windows.Forms.ToolStripMenuItem();
      this.MainMenu_Debug_FromShutdown = new System.Windows.Forms.ToolStripMenuItem();
      this.MainMenu_Help = new System.Windows.Forms.ToolStripMenuItem();
      this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
      this.backgroundWorker = new System.ComponentModel.BackgroundWorker();
      this.label1 = new System.Windows.Forms.Label();
      this.label2 = new System.Windows.Forms.Label();
      this.notifyIcon_Menu.SuspendLayout();
      this.toolStripContainer1.ContentPanel.SuspendLayout();
      this.toolStripContainer1.TopToolStripPanel.SuspendLayout();
      this.toolStripContainer1.SuspendLayout();
      this.groupBox3.SuspendLayout();
      this.groupBox2.SuspendLayout();
      this.Panel_WayOfDetect.SuspendLayout();
      this.groupBox1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.DelayTime_NumericUpDown)).BeginInit();
      this.MainMenu.SuspendLayout();
      this.SuspendLayout();
      // 
      // notifyIcon
      // 
      this.notifyIcon.BalloonTipText = "SuspendWatcher";
      this.notifyIcon.BalloonTipTitle = "SuspendWatcher";
      this.notifyIcon.ContextMenuStrip = this.notifyIcon_Menu;
      this.notifyIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon.Icon")));
      this.notifyIcon.Text = "SuspendWatcher";
      this.notifyIcon.BalloonTipClicked += new System.EventHandler(this.notifyIcon_Menu_FormRestore_Click);
      this.notifyIcon.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.notifyIcon_MouseDoubleClick);
      // 
      // notifyIcon_Menu
      // 
      this.notifyIcon_Menu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.notifyIcon_Menu_FormRestore,
            this.notifyIcon_Menu_Separator1,
            this.notifyIcon_Menu_Exit});
      this.notifyIcon_Menu.Name = "notifyIcon_Menu";
      this.notifyIcon_Menu.Size = new System.Drawing.Size(141, 54);
      // 
      // notifyIcon_Menu_FormRestore
      // 
      this.notifyIcon_Menu_FormRestore.Name = "notifyIcon_Menu_FormRestore";
      this.notifyIcon_Menu_FormRestore.Size = new System.Drawing.Size(140, 22);
      this.notifyIcon_Menu_FormRestore.Text = "ウィンドウを開く";
      this.notifyIcon_Menu_FormRestore.Click += new System.EventHandler(this.notifyIcon_Menu_FormRestore_Click);
      // 
      // notifyIcon_Menu_Separator1
      // 
      this.notifyIcon_Menu_Separator1.Name = "notifyIcon_Menu_Separator1";
      this.notifyIcon_Menu_Separator1.Size = new System.Drawing.Size(137, 6);
      // 
      // notifyIcon_Menu_Exit
      // 
      this.notifyIcon_Menu_Exit.Name = "notifyIcon_Menu_Exit";
      this.notifyIcon_Menu_Exit.Size = new System.Drawing.Size(140, 22);
      this.notifyIcon_Menu_Exit.Text = "終了";
      this.notifyIcon_Menu_Exit.Click += new System.EventHandler(this.notifyIcon_Menu_Exit_Click);
      // 
      // toolStripContainer1
      // 
      this.toolStripContainer1.BottomToolStripPanelVisible = false;
      this.toolStripContainer1.ContentPanel.Controls.Add(this.groupBox3);
      this.toolStripContainer1.ContentPanel.Controls.Add(this.groupBox2);
      this.toolStripContainer1.ContentPanel.Controls.Add(this.groupBox1);
      this.toolStripContainer1.ContentPanel.Size = new System.Drawing.Size(401, 443);
      this.toolStripContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.toolStripContainer1.LeftToolStripPanelVisible = false;
      this.toolStripContainer1.Location = new System.Drawing.Point(0, 0);
      this.toolStripContainer1.Name = "toolStripContainer1";
      this.toolStripContainer1.RightToolStripPanelVisible = false;
      this.toolStripContainer1.Size = new System.Drawing.Size(401, 467);
      this.toolStripContainer1.TabIndex = 2;
      this.toolStripContainer1.Text = "toolStripContainer1";
      this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.MainMenu);
      // 
      // groupBox3
      // 
      this.groupBox3.Controls.Add(this.label2);
      this.groupBox3.Controls.Add(this.label1);
      this.groupBox3.Controls.Add(this.DoShutdown_CommandArgs_TextBox);
      this.groupBox3.Controls.Add(this.DoLogoff_CommandArgs_TextBox);
      this.groupBox3.Controls.Add(this.DoShutdown_CheckBox);
      this.groupBox3.Controls.Add(this.DoLogoff_CheckBox);
      this.groupBox3.Location = new System.Drawing.Point(13, 154);
      this.groupBox3.Name = "groupBox3";
      this.groupBox3.Size = new System.Drawing.Size(376, 126);
      this.groupBox3.TabIndex = 15;
      this.groupBox3.TabStop = false;
      this.groupBox3.Text = "ログオフ時・シャットダウン時";
      // 
      // DoShutdown_CommandArgs_TextBox
      // 
      this.DoShutdown_CommandArgs_TextBox.Location = new System.Drawing.Point(126, 92);
      this.DoShutdown_CommandArgs_TextBox.Name = "DoShutdown_CommandArgs_TextBox";
      this.DoShutdown_CommandArgs_TextBox.Size = new System.Drawing.Size(196, 19);
      this.DoShutdown_CommandArgs_TextBox.TabIndex = 3;
      this.DoShutdown_CommandArgs_TextBox.TextChanged += new System.EventHandler(this.DoShutdown_CommandArgs_TextBox_TextChanged);
      // 
      // DoLogoff_CommandArgs_TextBox
      // 
      this.DoLogoff_CommandArgs_TextBox.Location = new System.Drawing.Point(126, 45);
      this.DoLogoff_CommandArgs_TextBox.Name = "DoLogoff_CommandArgs_TextBox";
      this.DoLogoff_CommandArgs_TextBox.Size = new System.Drawing.Size(196, 19);
      this.DoLogoff_CommandArgs_TextBox.TabIndex = 2;
      this.DoLogoff_CommandArgs_TextBox.TextChanged += new System.EventHandler(this.DoLogoff_CommandArgs_TextBox_TextChanged);
      // 
      // DoShutdown_CheckBox
      // 
      this.DoShutdown_CheckBox.AutoSize = true;
      this.DoShutdown_CheckBox.Location = new System.Drawing.Point(33, 70);
      this.DoShutdown_CheckBox.Name = "DoShutdown_CheckBox";
      this.DoShutdown_CheckBox.Size = new System.Drawing.Size(213, 16);
      this.DoShutdown_CheckBox.TabIndex = 1;
      this.DoShutdown_CheckBox.Text = "コマンド実行後、続けてシャットダウンする";
      this.DoShutdown_CheckBox.UseVisualStyleBackColor = true;
      this.DoShutdown_CheckBox.Click += new System.EventHandler(this.DoShutdown_CheckBox_Click);
      // 
      // DoLogoff_CheckBox
      // 
      this.DoLogoff_CheckBox.AutoSize = true;
      this.DoLogoff_CheckBox.Location = new System.Drawing.Point(33, 24);
      this.DoLogoff_CheckBox.Name = "DoLogoff_CheckBox";
      this.DoLogoff_CheckBox.Size = new System.Drawing.Size(188, 16);
      this.DoLogoff_CheckBox.TabIndex = 0;
      this.DoLogoff_CheckBox.Text = "コマンド実行後、続けてログオフする";
      this.DoLogoff_CheckBox.UseVisualStyleBackColor = true;
      this.DoLogoff_CheckBox.Click += new System.EventHandler(this.DoLogoff_CheckBox_Click);
      // 
      // groupBox2
      // 
      this.groupBox2.Controls.Add(this.Panel_WayOfDetect);
      this.groupBox2.Controls.Add(this.TargetDrives_ComboBox);
      this.groupBox2.Controls.Add(this.TargetDrives_Label);
      this.groupBox2.Location = new System.Drawing.Point(13, 286);
      this.groupBox2.Name = "groupBox2";
      this.groupBox2.Size = new System.Drawing.Size(377, 119);
      this.groupBox2.TabIndex = 14;
      this.groupBox2.TabStop = false;
      this.groupBox2.Text = "復帰時ドライブ監視";
      // 
      // Panel_WayOfDetect
      // 
      this.Panel_WayOfDetect.Controls.Add(this.FileContentsCheck_RadioButton);
      this.Panel_WayOfDetect.Controls.Add(this.FileSystemCheck_RadioButton);
      this.Panel_WayOfDetect.Enabled = false;
      this.Panel_WayOfDetect.Location = new System.Drawing.Point(34, 55);
      this.Panel_WayOfDetect.Name = "Panel_WayOfDetect";
      this.Panel_WayOfDetect.Size = new System.Drawing.Size(288, 50);
      this.Panel_WayOfDetect.TabIndex = 3;
      // 
      // FileContentsCheck_RadioButton
      // 
      this.FileContentsCheck_RadioButton.AutoSize = true;
      this.FileContentsCheck_RadioButton.Location = new System.Drawing.Point(16, 28);
      this.FileContentsCheck_RadioButton.Name = "FileContentsCheck_RadioButton";
      this.FileContentsCheck_RadioButton.Size = new System.Drawing.Size(188, 16);
      this.FileContentsCheck_RadioButton.TabIndex = 3;
      this.FileContentsCheck_RadioButton.TabStop = true;
      this.FileContentsCheck_RadioButton.Text = "ファイルが壊れたかどうかで判別する";
      this.FileContentsCheck_RadioButton.UseVisualStyleBackColor = true;
      this.FileContentsCheck_RadioButton.Click += new System.EventHandler(this.FileContentsCheck_RadioButton_Click);
      // 
      // FileSystemCheck_RadioButton
      // 
      this.FileSystemCheck_RadioButton.AutoSize = true;
      this.FileSystemCheck_RadioButton.Location = new System.Drawing.Point(16, 6);
      this.FileSystemCheck_RadioButton.Name = "FileSystemCheck_RadioButton";
      this.FileSystemCheck_RadioButton.Size = new System.Drawing.Size(226, 16);
      this.FileSystemCheck_RadioButton.TabIndex = 2;
      this.FileSystemCheck_RadioButton.TabStop = true;
      this.FileSystemCheck_RadioButton.Text = "ファイルシステムが壊れたかどうかで判別する";
      this.FileSystemCheck_RadioButton.UseVisualStyleBackColor = true;
      this.FileSystemCheck_RadioButton.Click += new System.EventHandler(this.FileSystemCheck_RadioButton_Click);
      // 
      // TargetDrives_ComboBox
      // 
      this.TargetDrives_ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.TargetDrives_ComboBox.FormattingEnabled = true;
      this.TargetDrives_ComboBox.Location = new System.Drawing.Point(127, 26);
      this.TargetDrives_ComboBox.Name = "TargetDrives_ComboBox";
      this.TargetDrives_ComboBox.Size = new System.Drawing.Size(195, 20);
      this.TargetDrives_ComboBox.TabIndex = 0;
      // 
      // TargetDrives_Label
      // 
      this.TargetDrives_Label.AutoSize = true;
      this.TargetDrives_Label.Location = new System.Drawing.Point(38, 30);
      this.TargetDrives_Label.Name = "TargetDrives_Label";
      this.TargetDrives_Label.Size = new System.Drawing.Size(83, 12);
      this.TargetDrives_Label.TabIndex = 1;
      this.TargetDrives_Label.Text = "監視するドライブ";
      // 
      // groupBox1
      // 
      this.groupBox1.Controls.Add(this.CommandType_ComboBox);
      this.groupBox1.Controls.Add(this.Cmd_Suspend_ExecDelayTime_Label);
      this.groupBox1.Controls.Add(this.DelayTime_NumericUpDown);
      this.groupBox1.Controls.Add(this.IsMinimized_CheckBox);
      this.groupBox1.Controls.Add(this.CommandLine_Clear_Button);
      this.groupBox1.Controls.Add(this.CommandLine_TextBox);
      this.groupBox1.Controls.Add(this.CommandLine_Button);
      this.groupBox1.Location = new System.Drawing.Point(12, 14);
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.Size = new System.Drawing.Size(377, 133);
      this.groupBox1.TabIndex = 2;
      this.groupBox1.TabStop = false;
      this.groupBox1.Text = "起動するコマンド";
      // 
      // CommandType_ComboBox
      // 
      this.CommandType_ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.CommandType_ComboBox.FormattingEnabled = true;
      this.CommandType_ComboBox.Location = new System.Drawing.Point(34, 26);
      this.CommandType_ComboBox.Name = "CommandType_ComboBox";
      this.CommandType_ComboBox.Size = new System.Drawing.Size(207, 20);
      this.CommandType_ComboBox.TabIndex = 20;
      this.CommandType_ComboBox.SelectedIndexChanged += new System.EventHandler(this.CommandType_ComboBox_SelectedIndexChanged);
      // 
      // Cmd_Suspend_ExecDelayTime_Label
      // 
      this.Cmd_Suspend_ExecDelayTime_Label.AutoSize = true;
      this.Cmd_Suspend_ExecDelayTime_Label.Location = new System.Drawing.Point(125, 104);
      this.Cmd_Suspend_ExecDelayTime_Label.Name = "Cmd_Suspend_ExecDelayTime_Label";
      this.Cmd_Suspend_ExecDelayTime_Label.Size = new System.Drawing.Size(193, 12);
      this.Cmd_Suspend_ExecDelayTime_Label.TabIndex = 17;
      this.Cmd_Suspend_ExecDelayTime_Label.Text = "秒後に実行 ( 休止/スリープ時は無効 )";
      // 
      // DelayTime_NumericUpDown
      // 
      this.DelayTime_NumericUpDown.Location = new System.Drawing.Point(44, 100);
      this.DelayTime_NumericUpDown.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
      this.DelayTime_NumericUpDown.Name = "DelayTime_NumericUpDown";
      this.DelayTime_NumericUpDown.Size = new System.Drawing.Size(75, 19);
      this.DelayTime_NumericUpDown.TabIndex = 16;
      this.DelayTime_NumericUpDown.ValueChanged += new System.EventHandler(this.DelayTime_NumericUpDown_ValueChanged);
      // 
      // IsMinimized_CheckBox
      // 
      this.IsMinimized_CheckBox.AutoSize = true;
      this.IsMinimized_CheckBox.Location = new System.Drawing.Point(44, 77);
      this.IsMinimized_CheckBox.Name = "IsMinimized_CheckBox";
      this.IsMinimized_CheckBox.Size = new System.Drawing.Size(102, 16);
      this.IsMinimized_CheckBox.TabIndex = 14;
      this.IsMinimized_CheckBox.Text = "最小化して実行";
      this.IsMinimized_CheckBox.UseVisualStyleBackColor = true;
      this.IsMinimized_CheckBox.Click += new System.EventHandler(this.IsMinimized_CheckBox_Click);
      // 
      // CommandLine_Clear_Button
      // 
      this.CommandLine_Clear_Button.Location = new System.Drawing.Point(311, 50);
      this.CommandLine_Clear_Button.Name = "CommandLine_Clear_Button";
      this.CommandLine_Clear_Button.Size = new System.Drawing.Size(57, 23);
      this.CommandLine_Clear_Button.TabIndex = 12;
      this.CommandLine_Clear_Button.Text = "クリア";
      this.CommandLine_Clear_Button.UseVisualStyleBackColor = true;
      this.CommandLine_Clear_Button.Click += new System.EventHandler(this.CommandLine_Clear_Button_Click);
      // 
      // CommandLine_TextBox
      // 
      this.CommandLine_TextBox.Location = new System.Drawing.Point(34, 52);
      this.CommandLine_TextBox.Name = "CommandLine_TextBox";
      this.CommandLine_TextBox.ReadOnly = true;
      this.CommandLine_TextBox.Size = new System.Drawing.Size(207, 19);
      this.CommandLine_TextBox.TabIndex = 7;
      // 
      // CommandLine_Button
      // 
      this.CommandLine_Button.Location = new System.Drawing.Point(248, 50);
      this.CommandLine_Button.Name = "CommandLine_Button";
      this.CommandLine_Button.Size = new System.Drawing.Size(57, 23);
      this.CommandLine_Button.TabIndex = 6;
      this.CommandLine_Button.Text = "参照";
      this.CommandLine_Button.UseVisualStyleBackColor = true;
      this.CommandLine_Button.Click += new System.EventHandler(this.CommandLine_Button_Click);
      // 
      // MainMenu
      // 
      this.MainMenu.Dock = System.Windows.Forms.DockStyle.None;
      this.MainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MainMenu_File,
            this.MainMenu_Debug,
            this.MainMenu_Help});
      this.MainMenu.Location = new System.Drawing.Point(0, 0);
      this.MainMenu.Name = "MainMenu";
      this.MainMenu.Size = new System.Drawing.Size(401, 24);
      this.MainMenu.TabIndex = 0;
      this.MainMenu.Text = "menuStrip1";
      // 
      // MainMenu_File
      // 
      this.MainMenu_File.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MainMenu_File_CloseForm,
            this.toolStripSeparator1,
            this.MainMenu_File_Exit});
      this.MainMenu_File.Name = "MainMenu_File";
      this.MainMenu_File.Size = new System.Drawing.Size(51, 20);
      this.MainMenu_File.Text = "ファイル";
      // 
      // MainMenu_File_CloseForm
      // 
      this.MainMenu_File_CloseForm.Name = "MainMenu_File_CloseForm";
      this.MainMenu_File_CloseForm.Size = new System.Drawing.Size(166, 22);
      this.MainMenu_File_CloseForm.Text = "タスクトレイに最小化";
      this.MainMenu_File_CloseForm.Click += new System.EventHandler(this.MainMenu_File_CloseForm_Click);
      // 
      // toolStripSeparator1
      // 
      this.toolStripSeparator1.Name = "toolStripSeparator1";
      this.toolStripSeparator1.Size = new System.Drawing.Size(163, 6);
      // 
      // MainMenu_File_Exit
      // 
      this.MainMenu_File_Exit.Name = "MainMenu_File_Exit";
      this.MainMenu_File_Exit.Size = new System.Drawing.Size(166, 22);
      this.MainMenu_File_Exit.Text = "終了";
      this.MainMenu_File_Exit.Click += new System.EventHandler(this.MainMenu_File_Exit_Click);
      // 
      // MainMenu_Debug
      // 
      this.MainMenu_Debug.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MainMenu_Debug_GoSuspend,
            this.MainMenu_Debug_FromResume,
            this.toolStripSeparator2,
            this.MainMenu_Debug_FromLogoff,
            this.MainMenu_Debug_FromShutdown});
      this.MainMenu_Debug.Name = "MainMenu_Debug";
      this.MainMenu_Debug.Size = new System.Drawing.Size(53, 20);
      this.MainMenu_Debug.Text = "デバッグ";
      // 
      // MainMenu_Debug_GoSuspend
      // 
      this.MainMenu_Debug_GoSuspend.Name = "MainMenu_Debug_GoSuspend";
      this.MainMenu_Debug_GoSuspend.Size = new System.Drawing.Size(149, 22);
      this.MainMenu_Debug_GoSuspend.Text = "サスペンドに入る";
      this.MainMenu_Debug_GoSuspend.Click += new System.EventHandler(this.MainMenu_Debug_GoSuspend_Click);
      // 
      // MainMenu_Debug_FromResume
      // 
      this.MainMenu_Debug_FromResume.Name = "MainMenu_Debug_FromResume";
      this.MainMenu_Debug_FromResume.Size = new System.Drawing.Size(149, 22);
      this.MainMenu_Debug_FromResume.Text = "復帰する";
      this.MainMenu_Debug_FromResume.Click += new System.EventHandler(this.MainMenu_Debug_FromResume_Click);
      // 
      // toolStripSeparator2
      // 
      this.toolStripSeparator2.Name = "toolStripSeparator2";
      this.toolStripSeparator2.Size = new System.Drawing.Size(146, 6);
      // 
      // MainMenu_Debug_FromLogoff
      // 
      this.MainMenu_Debug_FromLogoff.Name = "MainMenu_Debug_FromLogoff";
      this.MainMenu_Debug_FromLogoff.Size = new System.Drawing.Size(149, 22);
      this.MainMenu_Debug_FromLogoff.Text = "ログオフする";
      this.MainMenu_Debug_FromLogoff.Click += new System.EventHandler(this.MainMenu_Debug_FromLogoff_Click);
      // 
      // MainMenu_Debug_FromShutdown
      // 
      this.MainMenu_Debug_FromShutdown.Name = "MainMenu_Debug_FromShutdown";
      this.MainMenu_Debug_FromShutdown.Size = new System.Drawing.Size(149, 22);
      this.MainMenu_Debug_FromShutdown.Text = "シャットダウンする";
      this.MainMenu_Debug_FromShutdown.Click += new System.EventHandler(this.MainMenu_Debug_FromShutdown_Click);
      // 
      // MainMenu_Help
      // 
      this.MainMenu_Help.Name = "MainMenu_Help";
      this.MainMenu_Help.Size = new System.Drawing.Size(46, 20);
      this.MainMenu_Help.Text = "ヘルプ";
      this.MainMenu_Help.Click += new System.EventHandler(this.MainMenu_Help_Click);
      // 
      // openFileDialog
      // 
      this.openFileDialog.FileName = "*.bat";
      this.openFileDialog.Filter = "バッチファイル|*.bat|アプリケーション|*.exe|すべてのファイル|*.*";
      // 
      // backgroundWorker
      // 
      this.backgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker_DoWork);
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Location = new System.Drawing.Point(50, 49);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(73, 12);
      this.label1.TabIndex = 4;
      this.label1.Text = "shutdown.exe";
      // 
      // label2
      // 
      this.label2.AutoSize = true;
      this.label2.Location = new System.Drawing.Point(50, 95);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(73, 12);
      this.label2.TabIndex = 5;
      this.label2.Text = "shutdown.exe";
      // 
      // SuspendWatcher
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(401, 467);
      this.Controls.Add(this.toolStripContainer1);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.MainMenuStrip = this.MainMenu;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "SuspendWatcher";
      this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "SuspendWatcher";
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SuspendWatcher_FormClosing);
      this.Load += new System.EventHandler(this.SuspendWatcher_Load);
      this.notifyIcon_Menu.ResumeLayout(false);
      this.toolStripContainer1.ContentPanel.ResumeLayout(false);
      this.toolStripContainer1.TopToolStripPanel.ResumeLayout(false);
      this.toolStripContainer1.TopToolStripPanel.PerformLayout();
      this.toolStripContainer1.ResumeLayout(false);
      this.toolStripContainer1.PerformLayout();
      this.groupBox3.ResumeLayout(false);
      this.groupBox3.PerformLayout();
      this.groupBox2.ResumeLayout(false);
      this.groupBox2.PerformLayout();
      this.Panel_WayOfDetect.ResumeLayout(false);
      this.Panel_WayOfDetect.PerformLayout();
      this.groupBox1.ResumeLayout(false);
      this.groupBox1.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.DelayTime_NumericUpDown)).EndInit();
      this.MainMenu.ResumeLayout(false);
      this.MainMenu.PerformLayout();
      this.ResumeLayout(false);
    }

    private System.Windows.Forms.NotifyIcon notifyIcon;
    private System.Windows.Forms.ContextMenuStrip notifyIcon_Menu;
    private System.Windows.Forms.ToolStripMenuItem notifyIcon_Menu_FormRestore;
    private System.Windows.Forms.ToolStripSeparator notifyIcon_Menu_Separator1;
    private System.Windows.Forms.ToolStripMenuItem notifyIcon_Menu_Exit;
    private System.Windows.Forms.ToolStripContainer toolStripContainer1;
    private System.Windows.Forms.MenuStrip MainMenu;
    private System.Windows.Forms.ToolStripMenuItem MainMenu_File;
    private System.Windows.Forms.ToolStripMenuItem MainMenu_File_Exit;
    private System.Windows.Forms.Label TargetDrives_Label;
    private System.Windows.Forms.ComboBox TargetDrives_ComboBox;
    private System.Windows.Forms.GroupBox groupBox1;
    private System.Windows.Forms.TextBox CommandLine_TextBox;
    private System.Windows.Forms.Button CommandLine_Button;
    private System.Windows.Forms.OpenFileDialog openFileDialog;
    private System.Windows.Forms.Button CommandLine_Clear_Button;
    private System.Windows.Forms.GroupBox groupBox2;
    private System.Windows.Forms.ToolStripMenuItem MainMenu_Debug;
    private System.Windows.Forms.ToolStripMenuItem MainMenu_Debug_GoSuspend;
    private System.Windows.Forms.ToolStripMenuItem MainMenu_Debug_FromResume;
    private System.Windows.Forms.CheckBox IsMinimized_CheckBox;
    private System.Windows.Forms.Label Cmd_Suspend_ExecDelayTime_Label;
    private System.Windows.Forms.NumericUpDown DelayTime_NumericUpDown;
    private System.Windows.Forms.ToolStripMenuItem MainMenu_File_CloseForm;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
    private System.Windows.Forms.ToolStripMenuItem MainMenu_Help;
    private System.Windows.Forms.ComboBox CommandType_ComboBox;
    private System.Windows.Forms.Panel Panel_WayOfDetect;
    private System.Windows.Forms.RadioButton FileContentsCheck_RadioButton;
    private System.Windows.Forms.RadioButton FileSystemCheck_RadioButton;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
    private System.Windows.Forms.ToolStripMenuItem MainMenu_Debug_FromLogoff;
    private System.Windows.Forms.ToolStripMenuItem MainMenu_Debug_FromShutdown;
    private System.ComponentModel.BackgroundWorker backgroundWorker;
    private System.Windows.Forms.GroupBox groupBox3;
    private System.Windows.Forms.CheckBox DoShutdown_CheckBox;
    private System.Windows.Forms.CheckBox DoLogoff_CheckBox;
    private System.Windows.Forms.TextBox DoLogoff_CommandArgs_TextBox;
    private System.Windows.Forms.TextBox DoShutdown_CommandArgs_TextBox;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.Label label1;
  }
}
