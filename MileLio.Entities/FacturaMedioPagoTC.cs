using MileLio.Commons.Interfaces;
using MileLio.Commons.Utils;

namespace MileLio.Entities
{
    public class FacturaMedioPagoTC : IFacturaMedioPagoTC
    {
        public string TarjetaCreditoDevIVATexto { get; set; }
        public bool? TarjetaCreditoAutorizacionManual { get; set; }
        public bool? TarjetaCreditoLecturaManual { get; set; }
        public bool? TarjetaCreditoEsDevolucion { get; set; }
        public string TarjetaCreditoNombre { get; set; }
        public TipoTarjeta TarjetaCreditoTipoTarjeta { get; set; }
    }
}
