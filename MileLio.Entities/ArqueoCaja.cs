using MileLio.Commons.Utils;
using System;

namespace MileLio.Entities
{
    public class ArqueoCaja
    {
        public long ID { get; set; }
        public TipoArqueo TipoArqueo { get; set; }
        public string Comentarios { get; set; }
        public long? NumeroInterno { get; set; }
        public string SerieYNroInterno { get; set; }
        public DateTime Fecha { get; set; }
        public Caja Caja { get; set; }
        public Usuario Usuario { get; set; }
    }
}
