using ParkControl.Classes;
using ParkControl.Repositorio;
using System;
using System.Linq;
using System.Windows.Forms;
namespace ParkControl {
  /// <summary>
  /// Exit of an open stay: shows the charge by the entry's tariff, takes a discount and records the
  /// exit, which points at the entry through MovimentoAnterior.
  /// </summary>
  public partial class FormSaida: FormBase {
    MovimentoRepositorio repositorio = new MovimentoRepositorio();
    Movimento entrada;
    Movimento saida;
    Exception erro;
    public Empresa ObjEmpresa { get; set; }
    /// <summary>
    /// When true the exit is recorded as soon as the dialog is shown, with the values computed.
    /// </summary>
    public bool AutoConfirma { get; set; }
    public FormSaida(Movimento mov, Empresa empresa) {
      InitializeComponent();
      ObjEmpresa = empresa;
      // The open list leaves out some columns, so the entry is read whole.
      entrada = repositorio.Select(mov.Codigo);
      saida = new Movimento {
        MovimentoAnterior = entrada.Codigo.ToString(),
        Placa = entrada.Placa,
        Marca = entrada.Marca,
        Modelo = entrada.Modelo,
        Cor = entrada.Cor,
        Proprietario = entrada.Proprietario,
        Pessoa = entrada.Pessoa,
        TipoVeiculo = entrada.TipoVeiculo,
        Empresa = entrada.Empresa,
        ValorHora = entrada.ValorHora,
        Tolerancia = entrada.Tolerancia,
        ValorDesconto = entrada.ValorDesconto,
        MinDesconto = entrada.MinDesconto,
        Data = DateTime.Now
      };
      var tempo = saida.Data - entrada.Data;
      labelPlaca.Text = entrada.Placa;
      labelVeiculo.Text = string.Join(" / ", new[] { entrada.Marca, entrada.Modelo, entrada.Cor, entrada.Proprietario }.Where(s => !string.IsNullOrEmpty(s)));
      labelEntrada.Text = entrada.Data.ToString("dd/MM/yyyy HH:mm");
      labelSaida.Text = saida.Data.ToString("dd/MM/yyyy HH:mm");
      labelTempo.Text = string.Format("{0:00}:{1:00}", (int)tempo.TotalHours, tempo.Minutes);
      labelTotal.Text = MovimentoRepositorio.GetTotal(entrada, saida).ToString("C2");
      AtualizarValor();
    }
    void AtualizarValor() {
      saida.Desconto = (double)numericUpDownDesconto.Value;
      labelValor.Text = MovimentoRepositorio.GetSubTotal(entrada, saida).ToString("C2");
    }
    private void numericUpDownDesconto_ValueChanged(object sender, EventArgs e) {
      AtualizarValor();
    }
    /// <summary>
    /// An error while recording closes the dialog and is thrown here, so that the caller can offer
    /// to try again.
    /// </summary>
    public new DialogResult ShowDialog() {
      var resultado = base.ShowDialog();
      if (erro != null)
        throw erro;
      return resultado;
    }
    private void buttonConfirmar_Click(object sender, EventArgs e) {
      try {
        AtualizarValor();
        repositorio.Insert(saida);
        DialogResult = DialogResult.OK;
      } catch (Exception ex) {
        erro = ex;
        DialogResult = DialogResult.Abort;
      }
    }
    private void FormSaida_Shown(object sender, EventArgs e) {
      if (AutoConfirma)
        buttonConfirmar.PerformClick();
    }
  }
}
