/*
 * A person's code, name, birth date and contact text.
 */
using System;

namespace ParkControl.Classes
{
    public class Pessoa
    {
        public int Codigo { get; set; }


        public string Nome { get; set; }


        public DateTime Nascimento { get; set; }


        public String Contato { get; set; }
    }
}
