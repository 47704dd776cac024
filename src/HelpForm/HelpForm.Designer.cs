namespace SuspendWatcher {
  partial class HelpForm {
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent() {
      this.RichTextBox = new System.Windows.Forms.RichTextBox();
      this.SuspendLayout();
      // 
      // RichTextBox
      // 
      this.RichTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
      this.RichTextBox.Location = new System.Drawing.Point(0, 0);
      this.RichTextBox.Name = "RichTextBox";
      this.RichTextBox.ReadOnly = true;
      this.RichTextBox.Size = new System.Drawing.Size(484, 461);
      this.RichTextBox.TabIndex = 0;
      this.RichTextBox.Text = "";
      // 
      // HelpForm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(484, 461);
      this.Controls.Add(this.RichTextBox);
      this.Name = "HelpForm";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "SuspendWatcher";
      this.ResumeLayout(false);
    }

    public System.Windows.Forms.RichTextBox RichTextBox;
  }
}
