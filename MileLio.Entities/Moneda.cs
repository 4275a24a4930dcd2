namespace MileLio.Entities
{
    public class Moneda
    {
        public long ID { get; set; }
        public string Simbolo { get; set; }
        public string Nombre { get; set; }
    }
}
