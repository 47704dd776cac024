/*
 * Configures rendering, creates a SuspendWatcher, then runs a message loop with no main form.
 */
using System;
using System.Windows.Forms;

namespace SuspendWatcher {
  static class Program {
    /// <summary>
    /// 常駐を開始する(ウィンドウは表示せず、タスクトレイに格納する)
    /// </summary>
    [STAThread]
    static void Main() {
      Application.EnableVisualStyles();
      // Must run before any window is created, including inside SuspendWatcher.
      Application.SetCompatibleTextRenderingDefault(false);
      new SuspendWatcher();
      Application.Run();
    }
  }
}
