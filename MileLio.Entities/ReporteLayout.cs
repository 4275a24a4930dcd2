using MileLio.Commons.Interfaces;
using MileLio.Commons.Utils;

namespace MileLio.Entities
{
    public class ReporteLayout : IReporteLayout
    {
        public string Nombre { get; set; }
        public TipoReporte TipoReporte { get; set; }
        /// <summary>
        /// The layout XML as the designer saves it; null until the report is first stored.
        /// </summary>
        public string Layout { get; set; }
    }
}
