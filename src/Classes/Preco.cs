/*
 * Price for one time step and vehicle type, plus the vehicle type codes.
 */
namespace ParkControl.Classes
{
    public class Preco
    {
        public int Tempo { get; set; }
        public decimal Valor { get; set; }
        public ETipoVeiculo TipoVeiculo { get; set; }
    }

    public enum ETipoVeiculo : int
    {
        Carro = 0,
        Moto = 1
    }
}
