namespace MileLio.Entities
{
    public class Empleado
    {
        public string FullNombre { get; set; }
    }
}
