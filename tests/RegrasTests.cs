/*
 * Pure-calculation tests that need no database: plate validation over sample strings, and the
 * parking charge from GetTotal and GetSubTotal for an entry at 08:00 at 10 per hour with an exit
 * some minutes later.
 */
using ParkControl.Classes;
using ParkControl.Repositorio;
using System;
using Xunit;

namespace ParkControl.Tests
{
    public class RegrasTests
    {
        /// <summary>
        /// Old ABC-1234 and Mercosul ABC1D23 forms pass in either case; a missing digit, a digit
        /// among the letters or an empty string fail.
        /// </summary>
        [Theory]
        [InlineData("ABC-1234", true)]
        [InlineData("ABC1D23", true)]
        [InlineData("abc-1d23", true)]
        [InlineData("ABC-123", false)]
        [InlineData("AB1-1234", false)]
        [InlineData("", false)]
        public void IsPlacaVeiculo_AceitaPlacaAntigaEMercosul_ERecusaIncompleta(string placa, bool valida)
        {
            Assert.Equal(valida, Funcoes.IsPlacaVeiculo(placa));
        }

        static double Total(int minutos, int tolerancia = 0, int minDesconto = 0, double valorDesconto = 0)
        {
            var entrada = new Movimento
            {
                Data = new DateTime(2026, 1, 1, 8, 0, 0), ValorHora = 10, Tolerancia = tolerancia,
                MinDesconto = minDesconto, ValorDesconto = valorDesconto
            };
            return MovimentoRepositorio.GetTotal(entrada, new Movimento { Data = entrada.Data.AddMinutes(minutos) });
        }

        [Fact]
        public void GetTotal_ArredondaHorasParaCima_DescontaTolerancia_EDescontoAbaixoDoMinimo_NuncaNegativo()
        {
            // 135 minutes is three started hours, 3 × 10 = 30; with 10 minutes of tolerance 125
            // counts as 115, two hours, 20; 80 minutes expects 20 less the 4 while 100 minutes
            // keeps 20; a 50 discount on 10 stops at 0.
            Assert.Equal(30, Total(135));
            Assert.Equal(20, Total(125, tolerancia: 10));
            Assert.Equal(0, Total(5, tolerancia: 10));
            Assert.Equal(16, Total(80, minDesconto: 30, valorDesconto: 4));
            Assert.Equal(20, Total(100, minDesconto: 30, valorDesconto: 4));
            Assert.Equal(0, Total(20, minDesconto: 30, valorDesconto: 50));
        }

        [Fact]
        public void GetSubTotal_TiraODescontoDaSaida_ENuncaFicaNegativo()
        {
            var entrada = new Movimento { Data = new DateTime(2026, 1, 1, 8, 0, 0), ValorHora = 10 };
            Assert.Equal(7, MovimentoRepositorio.GetSubTotal(entrada, new Movimento { Data = entrada.Data.AddMinutes(30), Desconto = 3 }));
            Assert.Equal(0, MovimentoRepositorio.GetSubTotal(entrada, new Movimento { Data = entrada.Data.AddMinutes(30), Desconto = 30 }));
        }
    }
}
