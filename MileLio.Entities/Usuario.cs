namespace MileLio.Entities
{
    public class Usuario
    {
        public Empleado Empleado { get; set; }
    }
}
