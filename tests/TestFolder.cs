/*
 * Gives each test an empty working folder, no leftover settings file and stub shutdown and cmd
 * programs, plus helpers that build the form, click its menus and controls, read private fields
 * and wait for background work. The settings file lies next to the test host and is shared, which
 * is why tests do not run in parallel.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SuspendWatcher.Tests {
  /// <summary>
  /// テストごとの作業フォルダ(ドライブ R: は R:\SuspendWatcher.tmp と R.img になる)と、
  /// プログラムの設定ファイル(Application.StartupPath、つまりテストホストのフォルダに置かれる)、
  /// stubs/ の shutdown と cmd を用意する
  /// </summary>
  public abstract class TestFolder : IDisposable {
    protected static readonly string SettingsFile = Path.Combine(Application.StartupPath, "SuspendWatcher.xml");
    protected static readonly string Readme = new ResourceManager("SuspendWatcher.Properties.Resources", typeof(SuspendWatcher).Assembly).GetString("readme");
    protected readonly string Folder = Path.Combine(Path.GetTempPath(), "SuspendWatcher.Tests", Guid.NewGuid().ToString("N"));
    protected readonly string CheckFile;
    protected SuspendWatcher Form;

    static TestFolder() {
      // Climbs parent folders until one holds stubs; trimming the slash makes GetDirectoryName
      // step up, since "/a/b/" would give "/a/b".
      string stubs = AppDomain.CurrentDomain.BaseDirectory;
      while (!Directory.Exists(Path.Combine(stubs, "stubs"))) {
        stubs = Path.GetDirectoryName(stubs.TrimEnd('/'));
      }
      stubs = Path.Combine(stubs, "stubs");
      // Stubs lead PATH so they are found before system programs; the colon is the Unix separator.
      Environment.SetEnvironmentVariable("PATH", stubs + ":" + Environment.GetEnvironmentVariable("PATH"));
      Environment.SetEnvironmentVariable("ComSpec", Path.Combine(stubs, "cmd"));
    }

    protected TestFolder() {
      Directory.CreateDirectory(Folder);
      // Relative files such as done.log, shutdown.log and R.img land in this folder.
      Environment.CurrentDirectory = Folder;
      CheckFile = Path.Combine(Folder, @"R:\SuspendWatcher.tmp");
      File.Delete(SettingsFile);
    }

    public void Dispose() {
      if (Form != null) {
        Form.Dispose();
      }
      File.Delete(SettingsFile);
      // Leaves the folder before deleting it, so the working directory is not removed.
      Environment.CurrentDirectory = Path.GetTempPath();
      Directory.Delete(Folder, true);
    }

    /// <summary>
    /// 設定ファイル(null なら前のまま)から、プログラムと同じくフォームを作る
    /// </summary>
    protected SuspendWatcher Start(string settings) {
      if (Form != null) {
        Form.Dispose();
      }
      // With null the settings saved by the previous form are reread, which is how tests check
      // persistence.
      if (settings != null) {
        File.WriteAllText(SettingsFile, "<Parameter>" + settings + "</Parameter>");
      }
      return Form = new SuspendWatcher();
    }

    /// <summary>
    /// 作業フォルダに実行できるシェルスクリプトを作る
    /// </summary>
    protected string Script(string name, string body) {
      string path = Path.Combine(Folder, name);
      File.WriteAllText(path, "#!/bin/sh\n" + body + "\n");
      Run("chmod", "+x " + path);
      return path;
    }

    protected static void Run(string fileName, string arguments) {
      Process.Start(new ProcessStartInfo(fileName, arguments) { UseShellExecute = false }).WaitForExit();
    }

    /// <summary>
    /// いま表示されているバルーンの文
    /// </summary>
    protected static string Balloon() {
      return Application.OpenForms.Cast<Form>().Last(f => f.GetType().Name == "BalloonWindow").Text;
    }

    protected T Find<T>(string name) where T : Control {
      return (T)Form.Controls.Find(name, true).Single();
    }

    protected object Field(string name) {
      return typeof(SuspendWatcher).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form);
    }

    /// <summary>
    /// メニューバー(あるいはタスクトレイのメニュー)の項目を順にたどってクリックする
    /// </summary>
    protected void Menu(params string[] texts) {
      Menu(Form.MainMenuStrip.Items, texts);
    }
    protected void TrayMenu(string text) {
      Menu(((NotifyIcon)Field("notifyIcon")).ContextMenuStrip.Items, text);
    }
    /// <summary>
    /// Each text picks exactly one item at its level and descends into its drop-down; only the last
    /// item is clicked, so at least one text is needed.
    /// </summary>
    static void Menu(ToolStripItemCollection items, params string[] texts) {
      ToolStripMenuItem item = null;
      foreach (string text in texts) {
        item = items.OfType<ToolStripMenuItem>().Single(i => i.Text == text);
        items = item.DropDownItems;
      }
      item.PerformClick();
    }

    /// <summary>
    /// ボタン・チェックボックス・ラジオボタンをマウスでクリックしたのと同じ処理をする
    /// </summary>
    protected static void Click(Control control) {
      // Invoking Control.OnClick by reflection runs the override, so check boxes and radio buttons
      // change state as on a real click.
      typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
    }

    /// <summary>
    /// バックグラウンドの処理が終わるのを、プログラムと同じくメッセージを処理しながら待つ
    /// </summary>
    protected void WaitForWorker() {
      BackgroundWorker worker = (BackgroundWorker)Field("backgroundWorker");
      // Up to 200 rounds of 50 ms, about 10 seconds; DoEvents lets messages posted back to this
      // thread be handled, as the program's loop would.
      for (int i = 0; worker.IsBusy && i < 200; i++) {
        Thread.Sleep(50);
        Application.DoEvents();
      }
      Assert.False(worker.IsBusy);
    }

    /// <summary>
    /// ファイルが期待した内容になるのを待って、内容を返す
    /// </summary>
    protected static string WaitForFile(string path, string expected) {
      for (int i = 0; !(File.Exists(path) && File.ReadAllText(path) == expected) && i < 200; i++) {
        Thread.Sleep(50);
      }
      // Returns whatever is there after a timeout, or null if no file, so the caller's assertion
      // shows the actual contents.
      return File.Exists(path) ? File.ReadAllText(path) : null;
    }
  }
}
