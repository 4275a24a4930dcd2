namespace MileLio.Entities
{
    public class Caja
    {
        public string Nombre { get; set; }
        public Sucursal Sucursal { get; set; }

        public override string ToString()
        {
            return this.Nombre;
        }
    }
}
