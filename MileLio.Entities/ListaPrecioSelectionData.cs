namespace MileLio.Entities
{
    public class ListaPrecioSelectionData
    {
    }
}
