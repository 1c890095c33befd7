namespace ParkControl {
  partial class FormBase {
    private System.ComponentModel.IContainer components = null;
    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
    private void InitializeComponent() {
      SuspendLayout();
      // FormBase
      AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      BackColor = System.Drawing.Color.White;
      ClientSize = new System.Drawing.Size(284, 261);
      Name = "FormBase";
      ResumeLayout(false);
    }
  }
}
