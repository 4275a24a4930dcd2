namespace MileLio.Commons.Utils
{
    public enum TipoReporte
    {
        Factura_Electronica_ITemas
    }
}
