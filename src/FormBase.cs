using System.Windows.Forms;
namespace ParkControl {
  /// <summary>
  /// Base of the program's forms. Esc closes a dialog with Cancel.
  /// </summary>
  public partial class FormBase: Form {
    public FormBase() {
      InitializeComponent();
    }
    protected override bool ProcessDialogKey(Keys keyData) {
      if (keyData == Keys.Escape && Modal) {
        DialogResult = DialogResult.Cancel;
        return true;
      }
      return base.ProcessDialogKey(keyData);
    }
  }
}
