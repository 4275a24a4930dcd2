namespace MileLio.Entities
{
    public class SucursalSelectionData
    {
    }
}
