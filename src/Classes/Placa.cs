/*
 * Holds vehicle data for a plate, cleaning make, colour and model on every read so that
 * placeholder values come back as empty text. Setters store the raw text in private fields, each
 * getter passes it through ValidarValores, and Modelo also removes the make from the model text.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace ParkControl.Classes
{
    public class Placa
    {
        public String Id { get; set; }
        public string UF { get; set; }
        public string Cidade { get; set; }
        

        /// <summary>
        /// Raw values as set; only the getters clean them.
        /// </summary>
        private string cor;
        private string marca;
        private string modelo;

        public string Cor
        {
            get
            {
                return ValidarValores(cor);
            }
            set
            {
                cor = value;
            }
        }
        public string Marca
        {
            get
            {
                return ValidarValores(marca);
            }
            set
            {
                marca = value;
            }
        }
        public string Modelo
        {
            get
            {
                // Removes "HYUNDA" and then the cleaned make wherever it occurs, so with Marca
                // "FIAT" the value "FIAT UNO" becomes " UNO", leading space kept.
                var modelo = ValidarValores(this.modelo).Replace("HYUNDA", "");
                if (!String.IsNullOrEmpty(Marca))
                {
                    modelo = modelo.Replace(Marca, "");
                }
                return modelo;
            }
            set
            {
                this.modelo = value;
            }
        }
        public String ModeloCurto { get {  return this.Modelo.Split(' ')[0].Trim(); } }
        public String AnoFab { get; set; }
        public String AnoMod { get; set; }
        public String Range { get; set; }
        public String Combustivel { get; set; }
        public String Chassis { get; set; }
        public String Especie { get; set; }
        public String Procedencia { get; set; }
        public int Prioridade { get; set; }
        public DateTime Data { get; set; }
        public Boolean Verificado { get; set; }

        /// <summary>
        /// Letras and Numeros cut Id by position, the first three characters and the next four, so
        /// an Id shorter than seven characters makes Substring throw.
        /// </summary>
        public String Letras { get
            {
                return Id.Substring(0, 3);
            }
        }
        public String Numeros { get {
                return Id.Substring(3, 4);
            }
        }


        /// <summary>
        /// Returns "" for null, empty or a listed placeholder, and otherwise the value exactly as
        /// given, untrimmed; matching is on the whole value, not a part of it.
        /// </summary>
        public String ValidarValores(String valor)
        {
            if (String.IsNullOrEmpty(valor)) return "";
            List<String> naoIdentificado = new List<string>();

            naoIdentificado.Add("NÃO LOCALIZADO");
            naoIdentificado.Add("NÃ£o localizado".ToUpper());
            naoIdentificado.Add("OUTROS OU DESCONHECIDO");
            naoIdentificado.Add("I RENAULT");
            naoIdentificado.Add("NÃO IDENTIFICADO 0");
            naoIdentificado.Add("NÃƒO IDENTIFICADO 0");
            naoIdentificado.Add("IDENTIFICADO 0");
            naoIdentificado.Add("NOIDENTIFICADO0");
            naoIdentificado.Add("HYUNDA");
            naoIdentificado.Add("NAO INFORMADO");
            


            // Each value is tried twice, trimmed and upper-cased, and again with every run of
            // characters outside ASCII letters and digits removed, so "NÃO IDENTIFICADO 0" also
            // matches as "NOIDENTIFICADO0".
            string nVal = Regex.Replace(valor, "[^0-9a-zA-Z]+", "");
            if (naoIdentificado.Contains(valor.ToUpper().Trim()) || naoIdentificado.Contains(nVal.ToUpper().Trim()))
                return "";
            return valor;
        }
    }
}
