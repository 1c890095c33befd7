using ParkControl.Classes;
using ParkControl.Repositorio;
using System;
using System.Windows.Forms;
namespace ParkControl {
  public partial class FormPessoas: FormBase {
    /// <summary>
    /// The person being edited. After Salvar it holds the saved person, with the generated Codigo
    /// when it was new.
    /// </summary>
    public Pessoa currentObj;
    public FormPessoas(Pessoa pessoa) {
      InitializeComponent();
      currentObj = pessoa;
      textBoxNome.Text = currentObj.Nome;
      // Pessoa keeps DateTime.MinValue for an unset date, which a DateTimePicker cannot hold, so
      // an unset date leaves the picker unchecked.
      if (currentObj.Nascimento > DateTimePicker.MinimumDateTime) {
        dateTimePickerNascimento.Value = currentObj.Nascimento;
        dateTimePickerNascimento.Checked = true;
      } else
        dateTimePickerNascimento.Checked = false;
      textBoxContato.Text = currentObj.Contato;
    }
    private void buttonSalvar_Click(object sender, EventArgs e) {
      currentObj.Nome = textBoxNome.Text;
      currentObj.Nascimento = dateTimePickerNascimento.Checked ? dateTimePickerNascimento.Value.Date : DateTime.MinValue;
      currentObj.Contato = textBoxContato.Text;
      using (PessoaRepositorio pesRep = new PessoaRepositorio()) {
        // A Codigo of 0 or less means a new person. Insert returns it with the generated Codigo.
        if (currentObj.Codigo <= 0) {
          currentObj = pesRep.Insert(currentObj);
        } else
          pesRep.Update(currentObj);
      }
      DialogResult = DialogResult.OK;
    }
    private void buttonCancelar_Click(object sender, EventArgs e) {
      DialogResult = DialogResult.Cancel;
    }
  }
}
