/*
 * Keeps a tray-resident form that runs user-chosen commands around Windows power and session
 * changes. Settings are held in one Parameter object, loaded from an XML file beside the
 * executable at startup and rewritten by SaveParameter after every edit in the form. SystemEvents
 * handlers choose the action for each event. Suspend work runs on the event thread, while resume,
 * logoff and shutdown work is handed to backgroundWorker through a DoWorkArgs. The Debug menu
 * items call those handlers directly with built-up event arguments.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using System.IO;
using System.Management;
using Microsoft.Win32;
using System.Xml.Serialization;

namespace SuspendWatcher {
  public partial class SuspendWatcher : Form {
    public const Int32 WM_QUERYENDSESSION = 0x0011;
    public const Int32 WM_ENDSESSION      = 0x0016;
    public const Int32 WM_POWERBROADCAST  = 0x0218;
    public const Int32 PBT_APMQUERYSUSPEND= 0x0000;
    public const Int32 BROADCAST_QUERY_DENY = 1112363332;

    /// <summary>
    /// Shared settings object. LoadParameter replaces it as a whole, so any reference taken from it
    /// before the load points to the discarded default instance.
    /// </summary>
    Parameter p;    
    /// <summary>
    /// One of p's four Command objects, chosen through CommandType_ComboBox. The edit handlers
    /// change it in place, so their changes land in p and are written out by SaveParameter.
    /// </summary>
    Command SelectedCommand;
    string ParameterFilename {
      get { return Path.Combine(Application.StartupPath, "SuspendWatcher.xml"); }
    }

    /// <summary>
    /// フォームを初期化する
    /// </summary>
    public SuspendWatcher() {
      // Must come first, because FormClose and the handlers use notifyIcon and the other controls
      // it creates.
      InitializeComponent();

      //休止・復帰・ログオフ・シャットダウンに反応するイベント
      SystemEvents.PowerModeChanged += new PowerModeChangedEventHandler(SystemEvents_PowerModeChanged);
      // These are static events. FormExit removes both subscriptions, and the session handler also
      // removes itself once it has cancelled a session end.
      SystemEvents.SessionEnding += new SessionEndingEventHandler(SystemEvents_SessionEnding);

      //メインフォームの各パラメータ設定
      p = new Parameter();
      //設定は実行ファイルと同じフォルダの xml ファイルに保存しておく
      LoadParameter();
      // Runs after LoadParameter so the controls show the loaded values. If loading fails, the
      // default Parameter built above stays in use, and the false result is not checked.
      ApplyForm();
      p.MakeCheckFile();
      // Hides the window right away, so the program starts in the tray with only the balloon
      // showing.
      FormClose();
    }

    
    /// <summary>
    /// 休止・スリープに対応する
    /// </summary>
    private void SystemEvents_PowerModeChanged(object sender, PowerModeChangedEventArgs e) {
      //無視するモードの場合は終了
      if (e.Mode == PowerModes.StatusChange) {
        return;
      //サスペンドする際にコマンドが登録されていない
      } else if(e.Mode == PowerModes.Suspend && !p.SuspendCommand.Enable) {
        return;
      //サスペンドする際コマンドを実行
      } else if (e.Mode == PowerModes.Suspend && p.SuspendCommand.Enable) {
        notifyIcon.Visible = true;
        notifyIcon.ShowBalloonTip(3000, "SuspendWatcher", "サスペンドする前にコマンドを実行します。", ToolTipIcon.Info);

        //サスペンドしたら遅延時間は無視する様に
        p.SuspendCommand.DelayTime = 0;
        // Runs on the event thread and waits for the command to exit. The zero delay is written
        // into the shared Command, so it stays in p and the next SaveParameter stores it.
        p.StartChangePowerModeProcess(e.Mode, true);

      //復帰時にコマンドが登録されていない
      } else if (e.Mode == PowerModes.Resume && !p.ResumeCommand.Enable) {
        return;
      //復帰時壊れてない
      } else if (e.Mode == PowerModes.Resume && p.EnableDetectCrash && p.IsOK()) {
        notifyIcon.Visible = true;
        notifyIcon.ShowBalloonTip(3000, "SuspendWatcher", "スリープから復帰しました。\nRamDisk は正常です。", ToolTipIcon.Info);

      //復帰時壊れている
      } else if (e.Mode == PowerModes.Resume && p.EnableDetectCrash && !p.IsOK()) {
        notifyIcon.Visible = true;
        notifyIcon.ShowBalloonTip(3000, "SuspendWatcher", "休止状態から復帰しました。\nRamDisk は壊れているようなのでコマンドを実行します。", ToolTipIcon.Warning);
        // WaitForExit is true so that, in DoWork, the check file is rebuilt only after the command
        // has finished.
        DoWorkArgs dw = new DoWorkArgs();
        dw.PowerMode = e.Mode;
        dw.ChangePowerMode = true;
        dw.WaitForExit = true;
        dw.MakeCheckFile = true;
        // RunWorkerAsync throws InvalidOperationException if the worker is still busy with an
        // earlier event.
        backgroundWorker.RunWorkerAsync(dw);

      //復帰時の場合(壊れてない場合)
      } else if (e.Mode == PowerModes.Resume) {
        notifyIcon.Visible = true;
        notifyIcon.ShowBalloonTip(3000, "SuspendWatcher", "スリープから復帰しました。\nコマンドを実行します。", ToolTipIcon.Info);
        DoWorkArgs dw = new DoWorkArgs();
        dw.PowerMode = e.Mode;
        dw.ChangePowerMode = true;
        dw.WaitForExit = false;
        dw.MakeCheckFile = false;
        backgroundWorker.RunWorkerAsync(dw);

      }
    }

    /// <summary>
    /// ログオフ・シャットダウンに対応する
    /// </summary>
    private void SystemEvents_SessionEnding(object sender, SessionEndingEventArgs e) {
      //ログオフ変更
      if (e.Reason == SessionEndReasons.Logoff && p.LogoffCommand.Enable) {
        // Cancelling holds the session end so the command can run. The handler then unsubscribes
        // itself, so the session end that follows, such as the one started by shutdown.exe, is not
        // cancelled again.
        e.Cancel = true; //フォームを終了しない
        SystemEvents.SessionEnding -= new SessionEndingEventHandler(SystemEvents_SessionEnding);
        notifyIcon.Visible = true;
        notifyIcon.ShowBalloonTip(3000, "SuspendWatcher", "ログオフする前にコマンドを実行します。", ToolTipIcon.Info);
        DoWorkArgs dw = new DoWorkArgs();
        dw.Reason = e.Reason;
        dw.ChangePowerMode = false;
        dw.WaitForExit = true;
        dw.MakeCheckFile = false;
        // Only the logoff flag is copied here; DoShutdown keeps its default of false.
        dw.DoLogoff = p.DoLogoff;
        backgroundWorker.RunWorkerAsync(dw);

      //シャットダウン変更
      } else if (e.Reason == SessionEndReasons.SystemShutdown && p.ShutdownCommand.Enable) {
        e.Cancel = true; //シャットダウンを終了しない
        SystemEvents.SessionEnding -= new SessionEndingEventHandler(SystemEvents_SessionEnding);
        notifyIcon.Visible = true;
        notifyIcon.ShowBalloonTip(3000, "SuspendWatcher", "シャットダウンする前にコマンドを実行します。", ToolTipIcon.Info);
        DoWorkArgs dw = new DoWorkArgs();
        dw.Reason = e.Reason;
        dw.ChangePowerMode = false;
        dw.WaitForExit = true;
        dw.MakeCheckFile = false;
        dw.DoShutdown = p.DoShutdown;
        backgroundWorker.RunWorkerAsync(dw);
      }
    }

    /// <summary>
    /// Carries one event's choices to the worker. PowerMode is read only when ChangePowerMode is
    /// true; otherwise Reason is used.
    /// </summary>
    private class DoWorkArgs {
      public PowerModes PowerMode;      
      public SessionEndReasons Reason;

      public bool WaitForExit;
      public bool MakeCheckFile;
      public bool ChangePowerMode;
      public bool DoLogoff;
      public bool DoShutdown;
    }

    /// <summary>
    /// バックグラウンドで処理を実行する
    /// </summary>
    private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e) {
      // Runs on a worker thread in a fixed order: first the command, then the optional check file,
      // then at most one shutdown.exe call. DoLogoff is tested before DoShutdown.
      DoWorkArgs dw = (DoWorkArgs)e.Argument;

      if (dw.ChangePowerMode) {
        p.StartChangePowerModeProcess(dw.PowerMode, dw.WaitForExit);
      } else {
        p.StartChangeSessionEndingProcess(dw.Reason, dw.WaitForExit);
      }

      if (dw.MakeCheckFile) {
        p.MakeCheckFile();
      }

      if (dw.DoLogoff) {
        try {
          // The arguments come from the matching text box, for example "/l" for a logoff, and are
          // passed to shutdown.exe unchanged.
          Process.Start("shutdown", p.LogoffCommandArgs);
        } catch {
          MessageBox.Show("ログオフできませんでした。手動でログオフしてください。");
        }
      } else if (dw.DoShutdown) {
        try {
          Process.Start("shutdown", p.ShutdownCommandArgs);
        } catch {
          MessageBox.Show("シャットダウンのできませんでした。手動でシャットダウンしてください。");
        }
      }

      return;
    }

    private void SuspendWatcher_Load(object sender, EventArgs e) {
    }

    /// <summary>
    /// フォームが閉じられる際に、実行を続行したい場合
    /// キャンセルすることで、終了されるのを逃れる。
    /// </summary>
    private void SuspendWatcher_FormClosing(object sender, FormClosingEventArgs e) {
      //ユーザーによる終了の場合はキャンセルして、タスクトレイに格納する
      if (e.CloseReason == CloseReason.UserClosing) {
        // A close by the user is cancelled and the window goes to the tray. Other reasons, such as
        // Application.Exit or a Windows shutdown, let the form close and hide the icon.
        e.Cancel = true;
        FormClose();
      } else {
        notifyIcon.Visible = false;
      }
    }

    /// <summary>
    /// タスクトレイに格納する
    /// </summary>
    private void FormClose() {
      Visible = false;
      notifyIcon.Visible = true;
      // The drive letter is shown only when crash detection is on, for example "D:"; otherwise
      // "なし" is shown.
      notifyIcon.ShowBalloonTip(1000, "SuspendWatcher",
        String.Format("常駐してます～\n監視ドライブ : {0}", p.EnableDetectCrash ? p.TargetDrive + ":" : "なし"), ToolTipIcon.Info);
    }

    /// <summary>
    /// タスクトレイを展開する
    /// </summary>
    private void FormOpen() {
      Visible = true;
      if (WindowState == FormWindowState.Minimized) {
        WindowState = FormWindowState.Normal;
      }
      Activate();
      notifyIcon.Visible = false;
    }

    /// <summary>
    /// タスクトレイから終了
    /// </summary>
    private void FormExit() {
      // Removes the static SystemEvents subscriptions before exiting, since they are not released
      // together with the form.
      SystemEvents.PowerModeChanged    -= new PowerModeChangedEventHandler(SystemEvents_PowerModeChanged);
      SystemEvents.SessionEnding       -= new SessionEndingEventHandler(SystemEvents_SessionEnding);
      Application.Exit();
    }

    /// <summary>
    /// 起動時の設定
    /// </summary>
    private void ApplyForm() {
      //メソッドからコントロール値が変更されたとき、イベントが発火しないようにする
      TargetDrives_ComboBox.SelectedIndexChanged -= TargetDrives_ComboBox_SelectedIndexChanged;

      CommandType_ComboBox.Items.Clear();
      CommandType_ComboBox.Items.Add("休止/スリープ時");
      CommandType_ComboBox.Items.Add("復帰時");
      CommandType_ComboBox.Items.Add("ログオフ");
      CommandType_ComboBox.Items.Add("シャットダウン/再起動時");
      // Changing the index from -1 to 0 raises CommandType_ComboBox_SelectedIndexChanged. That
      // sets SelectedCommand before the user can edit anything.
      CommandType_ComboBox.SelectedIndex = 0;

      //ドライブ一覧の生成
      TargetDrives_ComboBox.Items.Clear();
      TargetDrives_ComboBox.Items.Add("監視しない");
      foreach (string driveName in System.Environment.GetLogicalDrives()) {
        DriveInfo driveinfo = new DriveInfo(driveName);        
        // Each entry looks like "C:\ [label]", or "C:\ [None]" when the drive is not ready. The
        // lookups at 782 and 900 depend on this format.
        TargetDrives_ComboBox.Items.Add(
          String.Format("{0} [{1}]", driveinfo.Name, driveinfo.IsReady ? driveinfo.VolumeLabel : "None") );
      }
      TargetDrives_ComboBox.SelectedIndex = 0;

      DoLogoff_CheckBox.Checked = p.DoLogoff;
      // Assigning Text raises TextChanged, whose handlers are still attached, so this writes the
      // same value back and saves.
      DoLogoff_CommandArgs_TextBox.Text = p.LogoffCommandArgs;
      DoShutdown_CheckBox.Checked = p.DoShutdown;
      DoShutdown_CommandArgs_TextBox.Text = p.ShutdownCommandArgs;

      //チェックドライブが設定されている場合
      if (p.EnableDetectCrash) {
        // Starts at 1 to skip "監視しない". A stored letter "D" matches "D:\ [RAM]". With no match the
        // index stays 0 and the detection panel stays disabled.
        for (int i = 1; i < TargetDrives_ComboBox.Items.Count; i++) {
          string driveInfo = (string)TargetDrives_ComboBox.Items[i];
          if (driveInfo.StartsWith(p.TargetDrive)) {
            TargetDrives_ComboBox.SelectedIndex = i;
            break;
          }
        }

        // Setting Checked from code does not raise Click, so FileSystemCheck is not changed here.
        if (p.FileSystemCheck) {
          FileSystemCheck_RadioButton.Checked = true;
        } else {
          FileContentsCheck_RadioButton.Checked = true;
        }

        if (TargetDrives_ComboBox.SelectedIndex != 0) {
          Panel_WayOfDetect.Enabled = true;
        }
      }

      TargetDrives_ComboBox.SelectedIndexChanged += TargetDrives_ComboBox_SelectedIndexChanged;
    }


    /// <summary>
    /// コンボボックス(起動コマンド)を変更した際に発生するイベント
    /// </summary>
    private void CommandType_ComboBox_SelectedIndexChanged(object sender, EventArgs e) {
      ComboBox ComboBox = (ComboBox)sender;
      // The indexes follow the order in which ApplyForm adds the items. Any other index leaves
      // SelectedCommand as it was.
      switch (ComboBox.SelectedIndex) {
        case 0: SelectedCommand = p.SuspendCommand; break;
        case 1: SelectedCommand = p.ResumeCommand; break;
        case 2: SelectedCommand = p.LogoffCommand; break;
        case 3: SelectedCommand = p.ShutdownCommand; break;
      }
      // Only the file name is shown; the full path stays in CommandLine.
      CommandLine_TextBox.Text = Path.GetFileName(SelectedCommand.CommandLine);
      IsMinimized_CheckBox.Checked = SelectedCommand.IsMinimized;
      // Assigning Value raises ValueChanged, which saves the same value again. A DelayTime outside
      // 0 to 10000 makes NumericUpDown throw ArgumentOutOfRangeException.
      DelayTime_NumericUpDown.Value = SelectedCommand.DelayTime;
    }

    /// <summary>
    /// ファイル選択ダイアログを表示
    /// </summary>
    private void CommandLine_Button_Click(object sender, EventArgs e) {
      if (openFileDialog.ShowDialog() == DialogResult.OK) {
        // Stores the full path chosen in the dialog; the read-only text box gets only the file
        // name.
        SelectedCommand.CommandLine = openFileDialog.FileName;
        CommandLine_TextBox.Text = Path.GetFileName(openFileDialog.FileName);
        SaveParameter();
      }
    }

    /// <summary>
    /// CommandLineをクリアする
    /// </summary>
    private void CommandLine_Clear_Button_Click(object sender, EventArgs e) {
      SelectedCommand.CommandLine = String.Empty;
      CommandLine_TextBox.Text = String.Empty;
      SaveParameter();
    }

    /// <summary>
    /// 最小化して起動するチェックボックスが変更された際のイベント        
    /// </summary>
    private void IsMinimized_CheckBox_Click(object sender, EventArgs e) {
      // Click is used instead of CheckedChanged, so setting Checked from code in ApplyForm and
      // elsewhere does not write to p.
      CheckBox CheckBox = (CheckBox)sender;
      SelectedCommand.IsMinimized = CheckBox.Checked;
      SaveParameter();
    }

    /// <summary>
    /// 遅延時間が変更された際のイベント        
    /// </summary>
    private void DelayTime_NumericUpDown_ValueChanged(object sender, EventArgs e) {
      NumericUpDown NumericUpDown = (NumericUpDown)sender;
      // The control shows no decimal places, so the cast keeps whole seconds.
      SelectedCommand.DelayTime = (int)NumericUpDown.Value;
      SaveParameter();
    }

    /// <summary>
    /// ログオフ・シャットダウンのチェックボックスを操作した際のイベント
    /// </summary>
    private void DoLogoff_CheckBox_Click(object sender, EventArgs e) {
      CheckBox CheckBox = (CheckBox)sender;
      p.DoLogoff = CheckBox.Checked;
      SaveParameter();
    }
    private void DoShutdown_CheckBox_Click(object sender, EventArgs e) {
      CheckBox CheckBox = (CheckBox)sender;
      p.DoShutdown = CheckBox.Checked;
      SaveParameter();
    }

    /// <summary>
    /// ログオフ・シャットダウン時の shutdown.exe の引数を変更した際のイベント
    /// </summary>
    private void DoLogoff_CommandArgs_TextBox_TextChanged(object sender, EventArgs e) {
      TextBox TextBox = (TextBox)sender;
      p.LogoffCommandArgs = TextBox.Text;
      SaveParameter();
    }
    private void DoShutdown_CommandArgs_TextBox_TextChanged(object sender, EventArgs e) {
      TextBox TextBox = (TextBox)sender;
      p.ShutdownCommandArgs = TextBox.Text;
      SaveParameter();
    }

    /// <summary>
    /// 復帰時壊れているかどうかのチェックに選択したドライブを変更した際のイベント
    /// </summary>
    private void TargetDrives_ComboBox_SelectedIndexChanged(object sender, EventArgs e) {
      ComboBox ComboBox = (ComboBox)sender;

      //監視しない場合
      if (ComboBox.SelectedIndex == 0) {
        p.TargetDrive = String.Empty;
        Panel_WayOfDetect.Enabled = false;

      //監視する場合
      } else {
        // Keeps only the first character of the entry, so "E:\ [Data]" is stored as "E".
        p.TargetDrive = ComboBox.Text[0].ToString();
        Panel_WayOfDetect.Enabled = true;

        if (p.FileSystemCheck) {
          FileSystemCheck_RadioButton.Checked = true;
        } else {
          FileContentsCheck_RadioButton.Checked = true;
        }
      }

      SaveParameter();
    }

    /// <summary>
    /// ファイルシステムで判断する設定にした場合
    /// </summary>
    private void FileSystemCheck_RadioButton_Click(object sender, EventArgs e) {
      RadioButton RadioButton = (RadioButton)sender;
      // Both radio buttons write the same flag. This one writes its own state, and the one at 927
      // writes the inverse.
      p.FileSystemCheck = RadioButton.Checked;
      SaveParameter();
    }

    /// <summary>
    /// ファイルを読み込みで判断する設定にした場合
    /// </summary>
    private void FileContentsCheck_RadioButton_Click(object sender, EventArgs e) {
      RadioButton RadioButton = (RadioButton)sender;
      p.FileSystemCheck = !RadioButton.Checked;
      SaveParameter();
    }

    /// <summary>
    /// タスクトレイ「ウィンドウを開く」メニューあるいはアイコンをダブルクリックした場合にウィンドウを表示
    /// </summary>
    private void notifyIcon_MouseDoubleClick(object sender, MouseEventArgs e) {
      FormOpen();
    }
    private void notifyIcon_Menu_Exit_Click(object sender, EventArgs e) {
      FormExit();
    }
    private void notifyIcon_Menu_FormRestore_Click(object sender, EventArgs e) {
      FormOpen();
    }

    /// <summary>
    /// メニューバー。終了する
    /// </summary>
    private void MainMenu_File_Exit_Click(object sender, EventArgs e) {
      FormExit();
    }

    /// <summary>
    /// メニューバー。ウィンドウを閉じる
    /// </summary>
    private void MainMenu_File_CloseForm_Click(object sender, EventArgs e) {
      FormClose();
    }

    /// <summary>
    /// ヘルプを開く
    /// </summary>
    private void MainMenu_Help_Click(object sender, EventArgs e) {
      HelpForm HelpForm = new HelpForm();
      // Loads the readme resource text and moves the caret to the top, so the help window opens at
      // the start.
      HelpForm.RichTextBox.AppendText(Properties.Resources.readme);
      HelpForm.RichTextBox.SelectionStart = 0;
      HelpForm.RichTextBox.ScrollToCaret();
      HelpForm.Show();      
    }


    /// <summary>
    /// パラメータ(起動時の設定、復帰時壊れているかどうかの設定）を復旧する
    /// </summary>
    private bool LoadParameter() {
      // If the file is missing, unreadable or not valid XML, the exception is swallowed, false is
      // returned and p is left unchanged.
      var SerializedObj = new XmlSerializer(typeof(Parameter));
      try {
        using (var fileStream = new FileStream(ParameterFilename, FileMode.Open)) {
          p = (Parameter)SerializedObj.Deserialize(fileStream);
        }
        return true;
      } catch {}
      return false;
    }

    /// <summary>
    /// パラメータ(起動時の設定、復帰時壊れているかどうかの設定）を保存する
    /// </summary>
    private bool SaveParameter() {
      var SerializedObj = new XmlSerializer(typeof(Parameter));
      try {
        // FileMode.Create truncates the existing file. Any failure is swallowed and reported only
        // through the unused false result.
        using (var fileStream = new FileStream(ParameterFilename, FileMode.Create)) {
          SerializedObj.Serialize(fileStream, p);
        }
        return true;
      } catch { }
      return false;
    }

    private void MainMenu_Debug_GoSuspend_Click(object sender, EventArgs e) {
      // Calls the real handler with a null sender. For Suspend this actually runs the command and
      // sets its delay to zero.
      SystemEvents_PowerModeChanged(null, new PowerModeChangedEventArgs(PowerModes.Suspend));
    }

    private void MainMenu_Debug_FromResume_Click(object sender, EventArgs e) {
      SystemEvents_PowerModeChanged(null, new PowerModeChangedEventArgs(PowerModes.Resume));
    }

    private void MainMenu_Debug_FromLogoff_Click(object sender, EventArgs e) {
      // Cancel is set on an args object that nothing else reads, but the real handler still
      // unsubscribes itself, so real logoffs are no longer intercepted afterwards.
      SystemEvents_SessionEnding(null, new SessionEndingEventArgs(SessionEndReasons.Logoff));
    }

    private void MainMenu_Debug_FromShutdown_Click(object sender, EventArgs e) {
      SystemEvents_SessionEnding(null, new SessionEndingEventArgs(SessionEndReasons.SystemShutdown));
    }
  }
}
