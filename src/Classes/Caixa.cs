/*
 * Holds one cash-register entry (amount, balances before and after, company, kind code) and
 * derives a label and one flag per kind from that code.
 */
using System;

namespace ParkControl.Classes
{
    public class Caixa
    {
        public int Codigo { get; set; }
        public DateTime Data { get; set; }
        public Double Valor { get; set; }
        public string TipoDescricao {
            get {
                // Codes 0, 1 and 2 get their own labels, and any other value reads as "Retirada",
                // while the Retirada flag below is true only for 3.
                return this.Tipo == 0 ? "Troco" : this.Tipo == 1 ? "Crédito" : this.Tipo == 2 ? "Débito" : "Retirada";
            }
            
        }
        public Double SaldoAnterior { get; set; }
        public Double SaldoAtual { get; set; }
        public String Movimento { get; set; }
        public string Descricao { get; set; }
        public int Empresa { get; set; }
        public int Tipo { get; set; }
        public bool Troco { get { return this.Tipo == 0; } }
        public bool Credito { get { return this.Tipo == 1; } }
        public bool Debito { get { return this.Tipo == 2; } }
        public bool Retirada { get { return this.Tipo == 3; } }
    }
}
