namespace MileLio.Commons.Interfaces
{
    public interface IFactura
    {
    }
}
