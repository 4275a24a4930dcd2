namespace MileLio.Entities
{
    public class VW_Movimientos_Caja
    {
    }
}
