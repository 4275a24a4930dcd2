namespace MileLio.Entities
{
    public class Direccion
    {
    }
}
