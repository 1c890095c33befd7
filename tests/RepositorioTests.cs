/*
 * Exercises the repositories and the exit, query and ticket-printing code against the shared
 * "Banco" database, with Apoio helpers running SQL, creating entries and exits and reaching form
 * members by name. Records from earlier tests remain, so each test filters by its own plates or
 * codes, and every Empresa field a test changes stays changed on the shared object.
 */
using ParkControl.Classes;
using ParkControl.Repositorio;
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static ParkControl.Tests.Apoio;

namespace ParkControl.Tests
{
    [Collection("Banco")]
    public class RepositorioTests
    {
        readonly Empresa empresa;

        public RepositorioTests(BancoNovo banco)
        {
            empresa = banco.Empresa;
            // Changes the fixture's own Empresa object, so the value persists for every test that
            // uses it.
            empresa.ValorHora = 10;
        }

        [Fact]
        public void Conversoes_BoolEnumTextoVazioENulo()
        {
            var gravada = new EmpresaRepositorio().Select(empresa.Codigo);
            gravada.BarCode = true;
            gravada.TamanhoFonte = 9.5m;
            new EmpresaRepositorio().Update(gravada);
            var lida = new EmpresaRepositorio().Select(empresa.Codigo);
            Assert.True(lida.BarCode);
            Assert.Equal(9.5m, lida.TamanhoFonte);
            Assert.Equal(1, Convert.ToInt32(Escalar("select barcode from empresa")));

            var moto = new MovimentoRepositorio().Insert(new Movimento { Placa = "CNV-0001", TipoVeiculo = ETipoVeiculo.Moto, Pessoa = "", MovimentoAnterior = "" });
            Assert.Equal(ETipoVeiculo.Moto, new MovimentoRepositorio().Select(moto.Codigo).TipoVeiculo);
            // Empty Pessoa and MovimentoAnterior strings are expected to be written as NULL.
            Assert.Equal(1, Convert.ToInt32(Escalar("select count(*) from movimento where codigo = " + moto.Codigo + " and pessoa is null and movimento_ant is null")));

            // A row with only a name reads back with DateTime.MinValue for the missing birth date
            // and null for the contact.
            Escalar("insert into pessoas (nome) values ('Sem Dados')");
            var pessoa = new PessoaRepositorio().SelectAll().Single(p => p.Nome == "Sem Dados");
            Assert.Equal(DateTime.MinValue, pessoa.Nascimento);
            Assert.Null(pessoa.Contato);
        }

        [Fact]
        public void Pessoas_TemChaveAutomatica_QueVoltaNaEntidade()
        {
            var primeira = new PessoaRepositorio().Insert(new Pessoa { Nome = "Auto Um" });
            var segunda = new PessoaRepositorio().Insert(new Pessoa { Nome = "Auto Dois" });
            Assert.True(primeira.Codigo > 0);
            // Consecutive inserts get consecutive keys, and the generated key is set on the
            // returned entity.
            Assert.Equal(primeira.Codigo + 1, segunda.Codigo);
            Assert.Equal("Auto Dois", new PessoaRepositorio().Select(segunda.Codigo).Nome);
        }

        [Fact]
        public void EmpresaUpdate_TrocaATabelaDePrecos_ENoErroODesfazTudo()
        {
            empresa.Precos = new BindingList<Preco>
            {
                new Preco { Tempo = 120, Valor = 9, TipoVeiculo = ETipoVeiculo.Moto },
                new Preco { Tempo = 60, Valor = 5 },
                new Preco { Tempo = 60, Valor = 4, TipoVeiculo = ETipoVeiculo.Moto },
                new Preco { Tempo = 0, Valor = 1 }
            };
            new EmpresaRepositorio().Update(empresa);
            // Of the four prices, the zero-time one is expected to be dropped and the rest to read
            // back as 60, 60, 120.
            Assert.Equal(new[] { 60, 60, 120 }, new PrecoRepositorio().SelectAll().Select(p => p.Tempo));

            var nome = empresa.Nome;
            empresa.Nome = "Outro Nome";
            // Two prices with the same time and default vehicle type make Update throw; the checks
            // below expect the old name and old prices back, so the whole update is undone.
            empresa.Precos = new BindingList<Preco> { new Preco { Tempo = 30, Valor = 1 }, new Preco { Tempo = 30, Valor = 2 } };
            Assert.ThrowsAny<Exception>(() => new EmpresaRepositorio().Update(empresa));

            Assert.Equal(nome, new EmpresaRepositorio().Select(empresa.Codigo).Nome);
            Assert.Equal(new[] { 60, 60, 120 }, new PrecoRepositorio().SelectAll().Select(p => p.Tempo));
            // Restores the name on the shared object for later tests.
            empresa.Nome = nome;
        }

        [Fact]
        public void FormSaida_ComAutoConfirma_GravaASaidaComODesconto_QueFechaAEntrada()
        {
            var moto = new MovimentoRepositorio().Insert(new Movimento
            {
                Placa = "SAI-0001", TipoVeiculo = ETipoVeiculo.Moto, Empresa = empresa.Codigo.ToString(), ValorHora = 10
            });
            var aberto = new MovimentoRepositorio().GetEmAberto("").Single(m => m.Codigo == moto.Codigo);
            // AutoConfirma lets ShowDialog finish with OK without a user, saving the exit with the
            // discount set just before.
            using (var form = new FormSaida(aberto, empresa) { AutoConfirma = true })
            {
                Campo<NumericUpDown>(form, "numericUpDownDesconto").Value = 1.5m;
                Assert.Equal(DialogResult.OK, form.ShowDialog());
            }

            Assert.DoesNotContain(new MovimentoRepositorio().GetEmAberto(""), m => m.Codigo == moto.Codigo);
            var saida = new MovimentoRepositorio().GetUltimo("SAI-0001");
            // The exit is linked to its entry through MovimentoAnterior and copies the discount,
            // hourly value and vehicle type.
            Assert.Equal(moto.Codigo.ToString(), saida.MovimentoAnterior);
            Assert.Equal(1.5, saida.Desconto);
            Assert.Equal(10, saida.ValorHora);
            Assert.Equal(ETipoVeiculo.Moto, saida.TipoVeiculo);
        }

        [Fact]
        public void FormSaida_ErroAoGravar_ChegaAQuemAbriu_ENadaEGravado()
        {
            var entrada = Entrada(empresa, "ERR-0001");
            using (var form = new FormSaida(entrada, empresa) { AutoConfirma = true })
            {
                // An oversized plate on the pending exit makes the save fail; the exception must
                // leave ShowDialog and the entry must stay open.
                Campo<Movimento>(form, "saida").Placa = "PLACA-LONGA-DEMAIS";
                Assert.ThrowsAny<Exception>(() => form.ShowDialog());
            }
            Assert.Contains(new MovimentoRepositorio().GetEmAberto(""), m => m.Codigo == entrada.Codigo);
        }

        [Fact]
        public void ConsultaMovimentacao_ListaPeriodoTextoETipo_ComOValorCobradoNasSaidas()
        {
            // QRY-0001 gets an entry and an exit with discount 2, QRY-0002 stays open, QRY-0003 is
            // moved out of the period and OUT-0004 fails the text filter.
            Saida(Entrada(empresa, "QRY-0001"), desconto: 2);
            Entrada(empresa, "QRY-0002");
            var antiga = Entrada(empresa, "QRY-0003");
            Escalar("update movimento set data = data - 2 where codigo = " + antiga.Codigo);
            Entrada(empresa, "OUT-0004");

            using (var form = new FormConsultaMovimentacao(empresa))
            {
                var grade = Campo<DataGridView>(form, "dataGridViewMovimentos");
                Campo<TextBox>(form, "textBoxDescricao").Text = "qry";
                // With "qry" matching the upper-case plates, all types give three rows, entries
                // two and exits one; only the exit carries a charge, 10 less the 2 discount, 8.
                foreach (var caso in new[] { new { Tipo = 0, Linhas = 3 }, new { Tipo = 1, Linhas = 2 }, new { Tipo = 2, Linhas = 1 } })
                {
                    Campo<ComboBox>(form, "comboBoxTipo").SelectedIndex = caso.Tipo;
                    Chamar(form, "Pesquisar");
                    Assert.Equal(caso.Linhas, grade.Rows.Count);
                    Assert.Equal("Total: " + (caso.Tipo == 1 ? 0.0 : 8.0).ToString("C2"), Campo<Label>(form, "labelTotal").Text);
                }
                // The exit is the first row, with its type in column 1 and the charge in column 3.
                Assert.Equal(8.0, grade.Rows[0].Cells[3].Value);
                Assert.Equal("Saída", grade.Rows[0].Cells[1].Value);
            }
        }

        [Fact]
        public void PrintEntrada_Modo2NaoImprime_EModo1CabeNaLarguraDaImpressao()
        {
            var arquivo = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            var entrada = Entrada(empresa, "TKT-0001");
            var config = new Empresa { Impressao = 2, Impressora = arquivo, LarguraImpressao = 12, Cabecalho = "Estacionamento Central", Rodape = "Obrigado" };
            // Mode 2 writes nothing to the file named in Impressora.
            Funcoes.PrintEntrada(entrada.Codigo, config);
            Assert.False(File.Exists(arquivo));

            config.Impressao = 1;
            Funcoes.PrintEntrada(entrada.Codigo, config);
            var linhas = File.ReadAllLines(arquivo);
            File.Delete(arquivo);
            Assert.All(linhas, l => Assert.True(l.Length <= 12, l));
            // Lines are cut at exactly 12 characters, not at spaces: the 22-character header
            // splits into 12 and 10, and "Placa: TKT-0001" keeps only "Placa: TKT-0".
            Assert.Equal(new[] { "Estacionamen", "to Central" }, linhas.Take(2));
            Assert.Equal("Obrigado", linhas.Last());
            Assert.Contains("Placa: TKT-0", linhas);
        }
    }
}
