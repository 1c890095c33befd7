/*
 * xUnit tests that drive FormMovimentacao as a user would, against the database provided by the
 * BancoNovo fixture of the "Banco" collection. Through the Apoio helpers they set controls reached
 * by field name, invoke private handlers and wait for background loads. They also answer dialogs
 * before the action that opens them and run SQL directly. Every test shares one database, so each
 * uses its own plate prefix and counts open stays by plate.
 */
using ParkControl.Classes;
using ParkControl.Repositorio;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;
using static ParkControl.Tests.Apoio;

namespace ParkControl.Tests
{
    /// <summary>
    /// What the main window does, each as a user runs it.
    /// </summary>
    [Collection("Banco")]
    public class FormMovimentacaoTests : IDisposable
    {
        readonly Empresa empresa;
        readonly FormMovimentacao form;
        /// <summary>
        /// A temporary file stands in for the printer, so each entry ticket is appended to it as
        /// text and can be read back.
        /// </summary>
        readonly string ticket = Path.GetTempFileName();

        public FormMovimentacaoTests(BancoNovo banco)
        {
            empresa = banco.Empresa;
            empresa.Impressao = 1;
            empresa.Impressora = ticket;
            // With 10 per hour, an exit with a discount of 2 is expected to come to 8 in the first
            // test.
            empresa.ValorHora = 10;
            form = new FormMovimentacao(empresa);
            form.Show();
            // The combos and the known-vehicles grid are filled in the background, so each test
            // starts only once both have a data source.
            Esperar(() => Campo<ComboBox>(form, "comboBoxCor").DataSource != null && Campo<DataGridView>(form, "dataGridViewConhecidos").DataSource != null);
        }

        public void Dispose()
        {
            // lets the window's pending background work finish before it goes
            Esperar(() => false, 1000);
            // The ticket file is deleted only after the form is gone.
            form.Dispose();
            File.Delete(ticket);
        }

        T C<T>(string nome)
        {
            return Campo<T>(form, nome);
        }

        static int Abertos(string placa)
        {
            // An empty filter returns every open stay, so the count is taken over the whole
            // database for that plate.
            return new MovimentoRepositorio().GetEmAberto("").Count(m => m.Placa == placa);
        }

        bool TemBotao(string placa)
        {
            // Open stays are shown as MyRadioButton controls whose text is the plate.
            return C<FlowLayoutPanel>("flowLayoutPanel1").Controls.OfType<MyRadioButton>().Any(b => b.Text == placa);
        }

        [Fact]
        public void EntradaPeloBotao_GravaPessoaEMovimento_ImprimeOTicket_ESaidaPeloMesmoBotaoFechaAEstadia()
        {
            C<MaskedTextBox>("txbPlaca").Text = "ENT-1234";
            C<ComboBox>("comboBoxModelo").Text = "Gol";
            C<ComboBox>("comboBoxCor").Text = "Prata";
            C<ComboBox>("comboBoxProprietarioId").Text = "Maria Souza";
            // One click records the person typed as owner, the entry and the printed ticket.
            C<Button>("buttonMovimento").PerformClick();

            var entrada = new MovimentoRepositorio().GetEmAberto("").Single(m => m.Placa == "ENT-1234");
            var pessoa = new PessoaRepositorio().SelectAll().Single(p => p.Nome == "Maria Souza");
            Assert.Equal(pessoa.Codigo.ToString(), entrada.Pessoa);
            // The model is expected in capitals: "Gol" is stored as "GOL".
            Assert.Equal("GOL", entrada.Modelo);
            var texto = File.ReadAllText(ticket);
            Assert.Contains("Ticket: " + entrada.Codigo, texto);
            Assert.Contains("Placa: ENT-1234", texto);
            // Only the minutes are compared, since the ticket prints the time with seconds and
            // this format is its prefix.
            Assert.Contains(entrada.Data.ToString("dd/MM/yyyy HH:mm"), texto);
            // The list of buttons is refreshed in the background, hence the wait.
            Assert.True(Esperar(() => TemBotao("ENT-1234")));

            // the plate typed again is an open stay: the button turns to exit
            C<MaskedTextBox>("txbPlaca").Text = "ENT-1234";
            Assert.Equal("&Saída", C<Button>("buttonMovimento").Text);
            // The answer is registered before the click because FormSaida.ShowDialog blocks until
            // the dialog closes.
            Responder(f =>
            {
                if (!(f is FormSaida))
                    return false;
                Campo<NumericUpDown>(f, "numericUpDownDesconto").Value = 2;
                Campo<Button>(f, "buttonConfirmar").PerformClick();
                return true;
            });
            C<Button>("buttonMovimento").PerformClick();

            Assert.Equal(0, Abertos("ENT-1234"));
            var saida = new MovimentoRepositorio().GetUltimo("ENT-1234");
            Assert.Equal(entrada.Codigo.ToString(), saida.MovimentoAnterior);
            Assert.Equal(2, saida.Desconto);
            // 10 per hour minus the discount of 2, for a stay shorter than an hour.
            Assert.Equal(8, MovimentoRepositorio.GetSubTotal(saida));
            Assert.True(Esperar(() => !TemBotao("ENT-1234")));
        }

        [Fact]
        public void CtrlF12_SaiAPrimeiraEstadia_ECtrlShiftF12_SaiTodas_SemPerguntarNaSaida()
        {
            Entrada(empresa, "FDZ-0001");
            Entrada(empresa, "FDZ-0002");
            Entrada(empresa, "FDZ-0003");
            // Entries made straight through the repository appear in Movimentos only after this
            // refresh.
            Chamar(form, "TaskGetEmAbertos");
            Assert.True(Esperar(() => form.Movimentos.Count(m => m.Placa.StartsWith("FDZ")) == 3));
            var primeira = form.Movimentos[0].Placa;

            ResponderSim();
            // Ctrl+F12 asks for confirmation, which ResponderSim answers, and then exits the first
            // stay in the list.
            Chamar(form, "FormMovimentacao_KeyDown", form, new KeyEventArgs(Keys.Control | Keys.F12));
            Assert.Equal(0, Abertos(primeira));
            // After the exit, the window's list stays in step with the database.
            Assert.Equal(form.Movimentos.Count, new MovimentoRepositorio().GetEmAberto("").Count);

            ResponderSim();
            Chamar(form, "FormMovimentacao_KeyDown", form, new KeyEventArgs(Keys.Control | Keys.Shift | Keys.F12));
            Assert.Empty(new MovimentoRepositorio().GetEmAberto(""));

            // an exit that fails and is cancelled ends the loop, with that stay still open
            var recusada = Entrada(empresa, "FDZ-0009");
            Chamar(form, "TaskGetEmAbertos");
            Assert.True(Esperar(() => form.Movimentos.Count == 1));
            // The trigger fails every exit insert, which is any row with movimento_ant set, by
            // dividing by zero. This makes FormSaida's recording throw.
            Escalar("create trigger recusa for movimento before insert as begin if (new.movimento_ant is not null) then new.desconto = 1 / 0; end");
            int cancelados = 0;
            // A Windows Forms timer ticks on the UI thread, so it keeps running while the modal
            // boxes are open.
            var respostas = new Timer { Interval = 100 };
            respostas.Tick += (s, e) =>
            {
                var caixa = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f.Text == "Movimento de Saída");
                var cancelar = caixa?.Controls.OfType<Button>().FirstOrDefault(b => b.Text == "Cancel");
                if (cancelar == null)
                    return;
                // A second box would mean the loop went on after Cancel. Deleting the stay lets it
                // stop, and the count assertion below then fails.
                if (++cancelados > 1)
                    Escalar("delete from movimento where codigo = " + recusada.Codigo);
                cancelar.PerformClick();
            };
            respostas.Start();
            ResponderSim();
            Chamar(form, "FormMovimentacao_KeyDown", form, new KeyEventArgs(Keys.Control | Keys.Shift | Keys.F12));
            respostas.Dispose();
            Escalar("drop trigger recusa");
            Assert.Equal(1, cancelados);
            // The cancelled stay must remain open.
            Assert.Equal(1, Abertos("FDZ-0009"));
        }

        [Fact]
        public void CtrlShiftInsert_DaEntradaEmTodosOsVeiculosConhecidos()
        {
            // Entry followed by exit leaves closed movements, which is what makes these vehicles
            // known.
            Saida(Entrada(empresa, "INS-0001"));
            Saida(Entrada(empresa, "INS-0002"));
            Chamar(form, "GetConhecidosAsync");
            var grade = C<DataGridView>("dataGridViewConhecidos");
            Assert.True(Esperar(() => ((BindingList<Movimento>)grade.DataSource).Any(m => m.Placa == "INS-0002")));

            ResponderSim();
            Chamar(form, "FormMovimentacao_KeyDown", form, new KeyEventArgs(Keys.Control | Keys.Shift | Keys.Insert));

            // Ctrl+Shift+Insert gives each known vehicle exactly one open stay.
            Assert.Equal(1, Abertos("INS-0001"));
            Assert.Equal(1, Abertos("INS-0002"));
        }

        [Fact]
        public void Filtro_OrdenaIgualComecaContemEResto_EColoreOsBotoes()
        {
            var igual = Entrada(empresa, "FLA-0001", cor: "Preto");
            var comeca = Entrada(empresa, "FLB-0002", cor: "Preto Fosco");
            var contem = Entrada(empresa, "FLC-0003", modelo: "Corsa Preto");
            Entrada(empresa, "FLD-0004", cor: "Azul");

            // The match is case-insensitive. Ordem ranks an equal field first, then a field that
            // starts with the filter, then one that contains it, then the rest.
            var lista = new MovimentoRepositorio().GetEmAberto("preto").Where(m => m.Placa.StartsWith("FL")).ToList();
            Assert.Equal(new[] { "FLA-0001", "FLB-0002", "FLC-0003", "FLD-0004" }, lista.Select(m => m.Placa));
            Assert.Equal(new[] { 0, 1, 2, 3 }, lista.Select(m => m.Ordem));

            C<TextBox>("textBoxFiltro").Text = "preto";
            Assert.True(Esperar(() => C<FlowLayoutPanel>("flowLayoutPanel1").Controls.Count > 0
                && C<FlowLayoutPanel>("flowLayoutPanel1").Controls[0].Text == "FLA-0001"));
            var botoes = C<FlowLayoutPanel>("flowLayoutPanel1").Controls.Cast<Control>().ToList();
            // The button colours follow that rank: green for equal, blue for starts with, orange
            // for contains.
            Assert.Equal(Color.LightGreen, botoes[0].BackColor);
            Assert.Equal(Color.DodgerBlue, botoes[1].BackColor);
            Assert.Equal(Color.Orange, botoes[2].BackColor);

            // a new list releases the buttons it replaces
            C<TextBox>("textBoxFiltro").Text = "FLD";
            // Replacing the list must dispose the old buttons, not just remove them.
            Assert.True(Esperar(() => botoes.All(b => b.IsDisposed)));
        }

        [Fact]
        public void Conhecidos_FiltradosPelaPlacaDigitada_EDuploCliquePreencheOsCampos()
        {
            Saida(Entrada(empresa, "KNO-1111", modelo: "Palio", cor: "Verde"));
            Saida(Entrada(empresa, "KNO-2222", modelo: null, cor: null));
            Saida(Entrada(empresa, "OTH-3333"));
            Chamar(form, "GetConhecidosAsync");
            var grade = C<DataGridView>("dataGridViewConhecidos");
            Assert.True(Esperar(() => ((BindingList<Movimento>)grade.DataSource).Any(m => m.Placa == "OTH-3333")));

            // The plate typed without its hyphen, "KNO1", still narrows the grid to plates
            // starting with "KNO-1".
            C<MaskedTextBox>("txbPlaca").Text = "KNO1";
            Assert.True(Esperar(() => ((BindingList<Movimento>)grade.DataSource).All(m => m.Placa.StartsWith("KNO-1"))));
            // A pause for any grid refresh still pending before the double-click.
            Esperar(() => false, 500);

            // A double-click on the grid's first row copies that vehicle into the entry fields.
            Chamar(form, "dataGridViewConhecidos_CellMouseDoubleClick", grade,
                new DataGridViewCellMouseEventArgs(0, 0, 0, 0, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0)));
            Assert.Equal("KNO-1111", C<MaskedTextBox>("txbPlaca").Text);
            Assert.Equal("Palio", C<ComboBox>("comboBoxModelo").Text);
            Assert.Equal("Verde", C<ComboBox>("comboBoxCor").Text);

            // a known vehicle with no model or colour empties those fields
            C<MaskedTextBox>("txbPlaca").Text = "KNO2";
            Assert.True(Esperar(() => ((BindingList<Movimento>)grade.DataSource).All(m => m.Placa == "KNO-2222")));
            Esperar(() => false, 500);
            Chamar(form, "dataGridViewConhecidos_CellMouseDoubleClick", grade,
                new DataGridViewCellMouseEventArgs(0, 0, 0, 0, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0)));
            // Empty stored values must clear the fields, not leave "Palio" from the previous fill.
            Assert.Equal("", C<ComboBox>("comboBoxModelo").Text);
        }

        [Fact]
        public void PlacaDigitada_PreencheComOUltimoMovimento_EListasVemDoHistorico()
        {
            Saida(Entrada(empresa, "ULT-1234", modelo: "Celta", cor: "Vinho"));
            Chamar(form, "ThreadGetCombos");
            // The colour and model lists are built from the movement history.
            Assert.True(Esperar(() => ((System.Collections.Generic.List<string>)C<ComboBox>("comboBoxCor").DataSource).Contains("Vinho")
                && ((System.Collections.Generic.List<string>)C<ComboBox>("comboBoxModelo").DataSource).Contains("Celta")));

            C<MaskedTextBox>("txbPlaca").Text = "ULT-1234";
            Assert.True(Esperar(() => C<ComboBox>("comboBoxCor").Text == "Vinho" && C<ComboBox>("comboBoxModelo").Text == "Celta"));
            // A plate with no open stay keeps the button on entry and the entry fields enabled.
            Assert.Equal("&Entrada", C<Button>("buttonMovimento").Text);
            Assert.True(C<GroupBox>("groupBoxMovimento").Enabled);
        }

        [Fact]
        public void CadastroDePessoa_CriaAPessoaDigitadaESeleciona_EDepoisEditaASelecionada()
        {
            C<MaskedTextBox>("txbPlaca").Text = "PES-1234";
            // Gives the plate lookup time to finish before the owner is typed.
            Esperar(() => false, 500);
            C<ComboBox>("comboBoxProprietarioId").Text = "Ana Nova";
            Responder(f =>
            {
                if (!(f is FormPessoas))
                    return false;
                Campo<TextBox>(f, "textBoxContato").Text = "9999-0000";
                Campo<Button>(f, "buttonSalvar").PerformClick();
                return true;
            });
            C<Button>("buttonCadastroPessoa").PerformClick();

            var ana = new PessoaRepositorio().SelectAll().Single(p => p.Nome == "Ana Nova");
            Assert.Equal("9999-0000", ana.Contato);
            // The new person is selected in the owner combo by its code.
            Assert.Equal(ana.Codigo, C<ComboBox>("comboBoxProprietarioId").SelectedValue);

            Responder(f =>
            {
                if (!(f is FormPessoas))
                    return false;
                Campo<TextBox>(f, "textBoxNome").Text = "Ana Editada";
                Campo<Button>(f, "buttonSalvar").PerformClick();
                return true;
            });
            C<Button>("buttonCadastroPessoa").PerformClick();

            Assert.Equal("Ana Editada", new PessoaRepositorio().Select(ana.Codigo).Nome);
            // A second registration edits the selected person instead of adding another one.
            Assert.DoesNotContain(new PessoaRepositorio().SelectAll(), p => p.Nome == "Ana Nova");
        }

        [Fact]
        public void AtualizaIndices_ApareceComCtrlAltShiftP_ECriaOsIndicesDoCaixa()
        {
            var botao = C<Button>("buttonProcessoBd");
            // The button stays hidden until this shortcut is pressed in the filter box.
            Chamar(form, "textBoxFiltro_KeyDown", form, new KeyEventArgs(Keys.Control | Keys.Alt | Keys.Shift | Keys.P));
            Assert.True(botao.Visible);

            ResponderSim();
            botao.PerformClick();

            // Three indexes named CAIXA_ are expected, one each for DATA, VALOR and DESCRICAO.
            Assert.Equal(3, Convert.ToInt32(Escalar("select count(*) from rdb$indices where rdb$index_name starting with 'CAIXA_'")));
        }

        [Fact]
        public void Teclado_EnterPassaAoProximoCampo_LetraVaiParaAPlaca_EscLimpa()
        {
            C<MaskedTextBox>("txbPlaca").Text = "TEC-1234";
            // The expected focus order after a complete plate is typed.
            var ordem = new[] { "comboBoxModelo", "comboBoxCor", "comboBoxProprietarioId", "radioButtonCarro", "buttonMovimento" };
            // a complete plate with no history moves to Modelo
            for (int i = 0; i < ordem.Length - 1; i++)
            {
                Assert.True(Esperar(() => C<Control>(ordem[i]).Focused, 2000), ordem[i]);
                if (ordem[i] == "comboBoxProprietarioId")
                {
                    // a space in the owner's name stays in the name
                    Chamar(form, "FormMovimentacao_KeyDown", form, new KeyEventArgs(Keys.Space));
                    Assert.True(C<Control>(ordem[i]).Focused);
                }
                var tecla = new KeyEventArgs(Keys.Return);
                // OnKeyDown raises the control's KeyDown handlers, the same path a real Enter
                // takes. SuppressKeyPress being set shows that a handler took the key.
                typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(C<Control>(ordem[i]), new object[] { tecla });
                Assert.True(tecla.SuppressKeyPress);
            }
            Assert.True(Esperar(() => C<Button>("buttonMovimento").Focused, 2000));

            // a letter typed outside the fields goes to the plate box
            Chamar(form, "FormMovimentacao_KeyPress", form, new KeyPressEventArgs('q'));
            Assert.True(Esperar(() => C<MaskedTextBox>("txbPlaca").Focused, 2000));

            // an owner that is not the first of the list is cleared too
            new PessoaRepositorio().Insert(new Pessoa { Nome = "Tec Um" });
            new PessoaRepositorio().Insert(new Pessoa { Nome = "Tec Dois" });
            Chamar(form, "ThreadGetCombos");
            // Waits for the owner list to reload so that index 1 exists.
            Assert.True(Esperar(() => C<Task>("tCombos").IsCompleted));
            C<ComboBox>("comboBoxProprietarioId").SelectedIndex = 1;
            Chamar(form, "FormMovimentacao_KeyDown", form, new KeyEventArgs(Keys.Escape));
            // The plate's mask can leave the hyphen and spaces in an empty box, so they are
            // stripped before comparing.
            Assert.Equal("", C<MaskedTextBox>("txbPlaca").Text.Replace("-", "").Trim());
            Assert.Equal(-1, C<ComboBox>("comboBoxProprietarioId").SelectedIndex);
        }
    }
}
