using MileLio.Commons.Utils;

namespace MileLio.Commons.Interfaces
{
    public interface IReporteLayout
    {
        string Nombre { get; }
        TipoReporte TipoReporte { get; }
    }
}
