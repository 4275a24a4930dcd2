/*
 * Declares settable report parameters: a via number, a maximum line count per page and via text.
 */
namespace MileLio.Reports.Documentos
{
    public interface IDocumentoReport
    {
        int ParamNroVia { get; set; }
        int ParamMaxLineasPorPagina { get; set; }
        string ParamTextoVia { get; set; }
    }
}
