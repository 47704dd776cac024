/*
 * Drives the SuspendWatcher form through its tray, menus and controls as a user would, with
 * settings given as XML fragments and reread by reopening the form. Tests check balloon text,
 * control values, the saved settings, the check file, or shutdown.log, where CommandSettings
 * scripts record which commands ran and in what order.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace SuspendWatcher.Tests {
  public class SuspendWatcherTests : TestFolder {
    /// <summary>
    /// Makes a settings element named by type whose script waits one second, then appends its name
    /// to shutdown.log, so the log shows run order.
    /// </summary>
    string CommandSettings(string name, string type) {
      string path = Script(name + ".sh", "sleep 1; echo " + name + " >> shutdown.log");
      return String.Format("<{0}><CommandLine>{1}</CommandLine></{0}>", type, path);
    }

    [Fact]
    public void StartsResidentInTheTrayAndMakesTheCheckFile() {
      Start("<TargetDrive>R</TargetDrive>");

      // Starting leaves the window hidden and writes the check file for the watched drive.
      Assert.False(Form.Visible);
      Assert.Equal("常駐してます～\n監視ドライブ : R:", Balloon());
      Assert.Equal(Readme, File.ReadAllText(CheckFile));
    }

    [Fact]
    public void WindowOpensFromTheTrayAndGoesBackToIt() {
      Start(null);
      Assert.Equal("常駐してます～\n監視ドライブ : なし", Balloon());

      TrayMenu("ウィンドウを開く");
      Assert.True(Form.Visible);
      Menu("ファイル", "タスクトレイに最小化");
      Assert.False(Form.Visible);
      TrayMenu("ウィンドウを開く");
      // Closing the window only hides it; the form stays alive until the tray's exit item removes
      // it from the open forms.
      Form.Close();
      Assert.False(Form.Visible);
      Assert.False(Form.IsDisposed);

      TrayMenu("終了");
      Assert.DoesNotContain(Form, Application.OpenForms.Cast<Form>());
    }

    [Fact]
    public void EachEventsCommandIsShownChangedAndSaved() {
      Start("<ResumeCommand><CommandLine>/opt/tools/resume.bat</CommandLine><DelayTime>7</DelayTime></ResumeCommand>");
      ComboBox commandType = Find<ComboBox>("CommandType_ComboBox");
      Assert.Equal(new[] { "休止/スリープ時", "復帰時", "ログオフ", "シャットダウン/再起動時" }, commandType.Items.Cast<string>());
      // Index 1 is the second event; the text box shows the script's file name, not the configured
      // full path.
      commandType.SelectedIndex = 1;
      Assert.Equal("resume.bat", Find<TextBox>("CommandLine_TextBox").Text);
      Assert.Equal(7, Find<NumericUpDown>("DelayTime_NumericUpDown").Value);

      Click(Find<CheckBox>("IsMinimized_CheckBox"));
      Find<NumericUpDown>("DelayTime_NumericUpDown").Value = 30;
      Click(Find<Button>("CommandLine_Clear_Button"));

      // Reopening from the saved file proves the three edits were stored at once, while index 0
      // keeps its own delay of 0.
      Start(null);
      Find<ComboBox>("CommandType_ComboBox").SelectedIndex = 1;
      Assert.Equal("", Find<TextBox>("CommandLine_TextBox").Text);
      Assert.True(Find<CheckBox>("IsMinimized_CheckBox").Checked);
      Assert.Equal(30, Find<NumericUpDown>("DelayTime_NumericUpDown").Value);
      Find<ComboBox>("CommandType_ComboBox").SelectedIndex = 0;
      Assert.Equal(0, Find<NumericUpDown>("DelayTime_NumericUpDown").Value);
    }

    [Fact]
    public void LogoffAndShutdownFollowUpsAreSavedAndUsed() {
      Start(CommandSettings("shutdown-command", "ShutdownCommand"));
      Assert.Equal("/l", Find<TextBox>("DoLogoff_CommandArgs_TextBox").Text);
      // Clicking turns logoff off, so it is on by default; the argument text is written to the
      // settings file as soon as it changes.
      Click(Find<CheckBox>("DoLogoff_CheckBox"));
      Find<TextBox>("DoShutdown_CommandArgs_TextBox").Text = "-r -t 5";
      Assert.Contains("<ShutdownCommandArgs>-r -t 5</ShutdownCommandArgs>", File.ReadAllText(SettingsFile));

      Start(null);
      Assert.False(Find<CheckBox>("DoLogoff_CheckBox").Checked);
      Assert.True(Find<CheckBox>("DoShutdown_CheckBox").Checked);
      Assert.Equal("-r -t 5", Find<TextBox>("DoShutdown_CommandArgs_TextBox").Text);

      Menu("デバッグ", "シャットダウンする");
      Assert.Equal("シャットダウンする前にコマンドを実行します。", Balloon());
      WaitForWorker();
      // The command's line comes first, then the shutdown stub's line with the saved arguments.
      Assert.Equal("shutdown-command\nshutdown -r -t 5\n", WaitForFile("shutdown.log", "shutdown-command\nshutdown -r -t 5\n"));
    }

    [Fact]
    public void LogoffRunsTheCommandThenShutdownOnlyWhenChecked() {
      Start(CommandSettings("logoff-command", "LogoffCommand"));

      Menu("デバッグ", "ログオフする");
      WaitForWorker();
      Assert.Equal("logoff-command\nshutdown /l\n", WaitForFile("shutdown.log", "logoff-command\nshutdown /l\n"));

      File.Delete("shutdown.log");
      Click(Find<CheckBox>("DoLogoff_CheckBox"));
      Menu("デバッグ", "ログオフする");
      WaitForWorker();
      Assert.Equal("logoff-command\n", File.ReadAllText("shutdown.log"));
    }

    [Fact]
    public void TheWayOfDetectMakesOrRemovesTheCheckFile() {
      Start("<TargetDrive>R</TargetDrive>");

      // Each radio button is saved and applied at once: file-system checking removes the check
      // file, contents checking writes it again.
      Click(Find<RadioButton>("FileSystemCheck_RadioButton"));
      Assert.False(File.Exists(CheckFile));
      Start(null);
      Assert.True(Find<RadioButton>("FileSystemCheck_RadioButton").Checked);
      Assert.False(File.Exists(CheckFile));

      Click(Find<RadioButton>("FileContentsCheck_RadioButton"));
      Assert.Equal(Readme, File.ReadAllText(CheckFile));
      Start(null);
      Assert.True(Find<RadioButton>("FileContentsCheck_RadioButton").Checked);
    }

    [Fact]
    public void SuspendRunsTheCommandToItsEndWithoutDelay() {
      Start(CommandSettings("suspend-command", "SuspendCommand").Replace("</CommandLine>", "</CommandLine><DelayTime>5</DelayTime>"));

      Stopwatch watch = Stopwatch.StartNew();
      Menu("デバッグ", "サスペンドに入る");
      Assert.Equal("suspend-command\n", File.ReadAllText("shutdown.log"));
      // The five-second delay in the settings is not applied here, and the script has already
      // finished when the menu click returns.
      Assert.True(watch.Elapsed.TotalSeconds < 5);
      Assert.Equal("サスペンドする前にコマンドを実行します。", Balloon());

      Click(Find<Button>("CommandLine_Clear_Button"));
      Menu("デバッグ", "サスペンドに入る");
      // After clearing the command line nothing runs, since a second run would append another
      // line.
      Assert.Equal("suspend-command\n", File.ReadAllText("shutdown.log"));
    }

    [Fact]
    public void ResumeWithABrokenCheckFileRunsTheCommandAndMakesItAnew() {
      Start("<TargetDrive>R</TargetDrive>" + CommandSettings("resume-command", "ResumeCommand"));

      Menu("デバッグ", "復帰する");
      Assert.Equal("スリープから復帰しました。\nRamDisk は正常です。", Balloon());
      WaitForWorker();
      Assert.False(File.Exists("shutdown.log"));

      File.WriteAllText(CheckFile, "broken");
      Menu("デバッグ", "復帰する");
      Assert.Contains("RamDisk は壊れているようなのでコマンドを実行します。", Balloon());
      WaitForWorker();
      Assert.Equal("resume-command\n", File.ReadAllText("shutdown.log"));
      // The check file is written anew after the command runs.
      Assert.Equal(Readme, File.ReadAllText(CheckFile));
    }

    [Fact]
    public void ResumeInFileSystemModeRunsTheCommandOnlyOnARawDrive() {
      Start("<TargetDrive>R</TargetDrive><FileSystemCheck>true</FileSystemCheck>" + CommandSettings("resume-command", "ResumeCommand"));
      // A 1 MiB zero-filled image has no file system, so the first resume runs the command; after
      // mkfs.ext2 formats it the drive counts as sound and the log keeps one line.
      File.WriteAllBytes("R.img", new byte[1 << 20]);

      Menu("デバッグ", "復帰する");
      WaitForWorker();
      Assert.Equal("resume-command\n", File.ReadAllText("shutdown.log"));

      Run("mkfs.ext2", "-q -F R.img");
      Menu("デバッグ", "復帰する");
      Assert.Equal("スリープから復帰しました。\nRamDisk は正常です。", Balloon());
      WaitForWorker();
      Assert.Equal("resume-command\n", File.ReadAllText("shutdown.log"));
    }

    [Fact]
    public void ResumeWithNoDriveWatchedRunsTheCommand() {
      Start(CommandSettings("resume-command", "ResumeCommand"));

      Menu("デバッグ", "復帰する");
      Assert.Equal("スリープから復帰しました。\nコマンドを実行します。", Balloon());
      // With no drive watched, the command runs without any check.
      Assert.Equal("resume-command\n", WaitForFile("shutdown.log", "resume-command\n"));
    }

    [Fact]
    public void HelpShowsTheReadmeFromItsTop() {
      Start(null);

      Menu("ヘルプ");
      HelpForm help = Application.OpenForms.OfType<HelpForm>().Single();
      Assert.Equal(Readme, help.RichTextBox.Text);
      Assert.Equal(0, help.RichTextBox.SelectionStart);
      // The help window is a separate form, so the test disposes it itself.
      help.Dispose();
    }
  }
}
