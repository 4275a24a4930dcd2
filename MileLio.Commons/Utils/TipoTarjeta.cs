namespace MileLio.Commons.Utils
{
    public enum TipoTarjeta
    {
        Credito,
        Debito
    }
}
