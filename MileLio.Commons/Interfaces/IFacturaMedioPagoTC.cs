using MileLio.Commons.Utils;

namespace MileLio.Commons.Interfaces
{
    public interface IFacturaMedioPagoTC
    {
        /// <summary>
        /// Tax-refund text as stored, with '|' between its lines.
        /// </summary>
        string TarjetaCreditoDevIVATexto { get; }
        bool? TarjetaCreditoAutorizacionManual { get; }
        bool? TarjetaCreditoLecturaManual { get; }
        bool? TarjetaCreditoEsDevolucion { get; }
        string TarjetaCreditoNombre { get; }
        TipoTarjeta TarjetaCreditoTipoTarjeta { get; }
    }
}
