/*
 * Carries one shipping label for a report: web order number, customer, document ID, origin branch
 * and site, order type, address and notes, plus the label as a URL, as HTML and as PDF bytes,
 * whichever a caller fills.
 */
namespace MileLio.Reports.ListadosOperativos.Adapters
{
    public class EtiquetaEnvio
    {
        public EtiquetaEnvio() { }

        public string UrlEtiqueta { get; set; }


        public long NumeroOrdenWeb { get; set; }
        public string Cliente { get; set; }
        public long ID_Documento { get; set; }
        public string Observaciones { get; set; }
        public string SucursalOrigen { get; set; }
        public string TipoPedido { get; set; }
        public string WebOrigen { get; set; }
        public string DireccionEnvio { get; set; }

        public string HtmlContent { get; set; }
        public byte[] PdfContent { get; set; }
    }
}
