namespace MileLio.Entities
{
    public class MonedaCotizacion
    {
        public long IDMoneda { get; set; }
        public Moneda Moneda { get; set; }
        public decimal Compra { get; set; }
        public decimal Venta { get; set; }
    }
}
