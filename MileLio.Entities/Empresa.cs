namespace MileLio.Entities
{
    public class Empresa
    {
    }
}
