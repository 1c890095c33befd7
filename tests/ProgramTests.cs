/*
 * Checks Program.Iniciar on the shared database of the "Banco" collection: that the tables and one
 * company exist, that a second start reuses that company, and that an owner name left on an old
 * movement becomes a linked person.
 */
using ParkControl.Repositorio;
using System;
using System.Linq;
using Xunit;

namespace ParkControl.Tests
{
    [Collection("Banco")]
    public class ProgramTests
    {
        readonly BancoNovo banco;

        /// <summary>
        /// xUnit injects the collection's single BancoNovo, so every class in "Banco" shares one
        /// database and the classes run one at a time.
        /// </summary>
        public ProgramTests(BancoNovo banco)
        {
            this.banco = banco;
        }

        [Fact]
        public void Iniciar_EmBancoVazio_CriaAsTabelasEAEmpresa_ESegundaVezPassa()
        {
            foreach (var tabela in new[] { "EMPRESA", "PESSOAS", "MOVIMENTO", "PRECOS", "CAIXA" })
                Assert.NotNull(Apoio.Escalar("select count(*) from " + tabela));
            Assert.Equal("ParkControl", banco.Empresa.Nome);
            Assert.True(banco.Empresa.Codigo > 0);

            var outra = Program.Iniciar();
            Assert.Equal(banco.Empresa.Codigo, outra.Codigo);
            Assert.True(outra.NaoImprimir);
            Assert.Equal(1, Convert.ToInt32(Apoio.Escalar("select count(*) from empresa")));
        }

        [Fact]
        public void Iniciar_TransformaProprietariosDeMovimentosAntigosEmPessoas()
        {
            var entrada = Apoio.Entrada(banco.Empresa, "OLD-1111");
            // These three statements rebuild the old layout: no person link, no persons, and the
            // name held only in proprietario.
            Apoio.Escalar("update movimento set pessoa = null");
            Apoio.Escalar("delete from pessoas");
            Apoio.Escalar("update movimento set proprietario = 'jose antigo' where codigo = " + entrada.Codigo);

            Program.Iniciar();

            var pessoa = new PessoaRepositorio().SelectAll().Single(p => p.Nome == "JOSE ANTIGO");
            Assert.Equal(pessoa.Codigo.ToString(), new MovimentoRepositorio().Select(entrada.Codigo).Pessoa);
        }
    }
}
