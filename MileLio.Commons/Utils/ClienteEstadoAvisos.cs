namespace MileLio.Commons.Utils
{
    public enum ClienteEstadoAvisos
    {
        SinAvisos,
        PrimerAviso,
        SegundoAviso,
        AvisoFinal
    }
}
