namespace MileLio.Entities
{
    public class RemitoSelectionData
    {
    }
}
