/*
 * Records one vehicle movement with plate, vehicle and owner details, rate, tolerance and
 * discount; whether it is an entry or an exit is derived from its link to an earlier record.
 */
using System;

namespace ParkControl.Classes
{
    public class Movimento
    {

        public int Codigo { get; set; }


        public String Placa { get; set; }


        public DateTime Data { get; set; }

        
        public string Marca { get; set; }


        public string Modelo { get; set; }


        public string Cor { get; set; }


        public string Proprietario { get; set; }


        public double ValorHora { get; set; }


        public int Tolerancia { get; set; }


        public string MovimentoAnterior { get; set; }


        public double Desconto { get; set; }


        public string Empresa { get; set; }
        public string Descricao
        {
            get
            {
                // Joins plate, make, model, colour and owner with "/", with null parts as empty
                // text; exits append "/Desc." and the discount formatted as two-decimal currency
                // in the current culture.
                return this.Placa + "/" + this.Marca + "/" + this.Modelo + "/" + this.Cor + "/" + this.Proprietario + (!Entrada ? "/Desc." + Desconto.ToString("C2") : "");
            }
        }
        public string Tipo { get { return Entrada ? "Entrada" : "Saída"; } }
        /// <summary>
        /// No MovimentoAnterior means an entry; any non-empty value makes this an exit, which also
        /// switches Tipo and the discount suffix in Descricao.
        /// </summary>
        public bool Entrada
        {
            get { return String.IsNullOrEmpty(MovimentoAnterior); }
            
        }
        public int Ordem { get; set; }
        public String Pessoa { get; set; }
        public String PessoaNome { get; set; }
        public ETipoVeiculo TipoVeiculo { get; set; }

        public double ValorDesconto { get; set; }
 
       
        public Int32 MinDesconto { get; set; }
    }
}
