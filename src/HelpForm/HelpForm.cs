/*
 * Defines a Windows Forms window whose controls are set up by InitializeComponent.
 */
using System.Windows.Forms;

namespace SuspendWatcher {
  public partial class HelpForm : Form {
    /// <summary>
    /// ヘルプ(readme)を表示するフォームを初期化する
    /// </summary>
    public HelpForm() {
      InitializeComponent();
    }
  }
}
