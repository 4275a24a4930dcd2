namespace MileLio.Entities
{
    public class Sucursal
    {
        public string Nombre { get; set; }
    }
}
