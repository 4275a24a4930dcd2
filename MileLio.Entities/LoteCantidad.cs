namespace MileLio.Entities
{
    public class LoteCantidad
    {
        public string Lote { get; set; }
        public decimal Cantidad { get; set; }
    }
}
