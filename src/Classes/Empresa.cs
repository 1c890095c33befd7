/*
 * Holds one company's parking settings: hourly rate, tolerance, receipt header and footer, printer
 * and print mode, discount values and its price list.
 */
using System;
using System.ComponentModel;

namespace ParkControl.Classes
{
    public class Empresa
    {
        public int Codigo { get; set; }


        public string Nome { get; set; }


        public string Telefone { get; set; }


        public double ValorHora { get; set; }

        
        public int Tolerancia { get; set; }


        public String Cabecalho { get; set; }


        public String Rodape { get; set; }


        public String Impressora { get; set; }


        /// <summary>
        /// Print mode code read by the four flags below: 0 spool, 1 text, 2 no printing, 3
        /// DarumaFrameWork; any other value leaves all four false.
        /// </summary>
        public Int32 Impressao { get; set; }
        public Boolean ImpressaoSpool { get { return Impressao == 0; } }
        public Boolean ImpressaoTexto { get { return Impressao == 1; } }
        public Boolean NaoImprimir { get { return Impressao == 2; } }
        public Boolean DarumaFrameWork { get { return Impressao == 3; } }


        public Boolean BarCode { get; set; }


        public Double ValorDesconto { get; set; }


        public Int32 MinDesconto { get; set; }

        public Int32 LarguraImpressao { get; set; }
        
        public decimal TamanhoFonte { get; set; }


        /// <summary>
        /// A public field rather than a property, starting as an empty list with each new instance.
        /// </summary>
        public BindingList<Preco> Precos = new BindingList<Preco>();
    }
}
