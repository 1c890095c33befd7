using ParkControl.Classes;
using ParkControl.Repositorio;
using System;
using System.Windows.Forms;
namespace ParkControl {
  public partial class FormConsultaMovimentacao: FormBase {
    public Empresa ObjEmpresa { get; set; }
    public FormConsultaMovimentacao(Empresa empresa) {
      InitializeComponent();
      ObjEmpresa = empresa;
      comboBoxTipo.SelectedIndex = 0;
    }
    private void buttonPesquisar_Click(object sender, EventArgs e) {
      Pesquisar();
    }
    void Pesquisar() {
      // The end date is taken up to 23:59, so the whole last day is included.
      var movimentos = new MovimentoRepositorio().GetMovimentos(dateTimePickerInicio.Value.Date,
        dateTimePickerFim.Value.Date.AddDays(1).AddMinutes(-1), textBoxDescricao.Text, comboBoxTipo.SelectedIndex);
      double total = 0;
      dataGridViewMovimentos.Rows.Clear();
      foreach (var m in movimentos) {
        // Only exits have a value; entries leave the cell empty.
        double? valor = null;
        if (!m.Entrada) {
          valor = MovimentoRepositorio.GetSubTotal(m);
          total += valor.Value;
        }
        dataGridViewMovimentos.Rows.Add(m.Data, m.Tipo, m.Descricao, valor);
      }
      labelTotal.Text = "Total: " + total.ToString("C2");
    }
  }
}
